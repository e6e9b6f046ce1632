/*
 * Plays the attached audio source when the left mouse button is released over one fixed screen
 * rectangle.
 */
using System;
using UnityEngine;

[Serializable]
public class Click_Menu_Credits : MonoBehaviour
{
	private Vector2 correctedMousePosition;

	public virtual void OnGUI()
	{
		// Input counts y from the bottom and GUI rects count it from the top, so y is flipped.
		correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (new Rect(310f, 534f, 188f, 32f).Contains(correctedMousePosition))
		{
			PressClick();
		}
	}

	public virtual void PressClick()
	{
		if (Input.GetMouseButtonUp(0))
		{
			audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
