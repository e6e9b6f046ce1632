/*
 * Hides the system cursor once at start and draws the assigned texture at the mouse position on
 * every GUI pass instead.
 */
using System;
using UnityEngine;

[Serializable]
public class Cursor_Menu : MonoBehaviour
{

	public Texture cursorImage;

	public Cursor_Menu ()
	{
	}

	public virtual void Start ()
	{
		Screen.showCursor = false;
	}

	public virtual void OnGUI ()
	{
		Vector3 mousePosition = Input.mousePosition;
		// Mouse y counts up from the bottom but GUI y counts down from the top, so y is flipped
		// against Screen.height.
		Rect myRect = new Rect(mousePosition.x, Screen.height - mousePosition.y, cursorImage.width, cursorImage.height);
		GUI.Label(myRect, cursorImage);
	}

	public virtual void Main ()
	{

	}

}
