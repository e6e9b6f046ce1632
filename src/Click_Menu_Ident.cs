/*
 * Plays the attached audio source when the left mouse button is released over any of four fixed
 * screen rectangles. Three are button slots at y 370, and the fourth is a wider strip at y 330.
 */
using System;
using UnityEngine;

[Serializable]
public class Click_Menu_Ident : MonoBehaviour
{
	private Vector2 correctedMousePosition;

	public virtual void OnGUI()
	{
		// Mouse y is flipped into GUI coordinates, where y grows downward.
		correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (new Rect(145f, 370f, 188f, 32f).Contains(correctedMousePosition))
		{
			PressClick();
		}
		else if (new Rect(312f, 370f, 188f, 32f).Contains(correctedMousePosition))
		{
			PressClick();
		}
		else if (new Rect(488f, 370f, 188f, 32f).Contains(correctedMousePosition))
		{
			PressClick();
		}
		else if (new Rect(216f, 330f, 370f, 30f).Contains(correctedMousePosition))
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
