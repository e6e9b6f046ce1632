/*
 * Draws a back button on the credits screen. It blinks between back2 and back1 while hovered, or
 * while cont is 1 as the constructor sets it. Escape, Return, or a left-button release over the
 * button loads the MenuGF scene. startHeight fills the rect's width slot and startWidth fills its
 * height slot.
 */
using System;
using UnityEngine;

[Serializable]
public class Relover_Credits_Back : MonoBehaviour
{
	public Texture2D back1;

	public Texture2D back2;

	public float startHeight;

	public float startWidth;

	public float pocisionX;

	public float pocisionY;

	[HideInInspector]
	public int cont;

	[HideInInspector]
	public int time;

	[HideInInspector]
	public bool timeCont;

	private Vector2 correctedMousePosition;

	public Relover_Credits_Back()
	{
		cont = 1;
	}

	public virtual void OnGUI()
	{
		if (timeCont)
		{
			// The start of a blink cycle is stored as a whole second of real time, so the blink
			// keeps running while timeScale is 0.
			time = (int)Time.realtimeSinceStartup;
			timeCont = false;
		}
		Event current = Event.current;
		if (current.keyCode == KeyCode.Escape)
		{
			Application.LoadLevel("MenuGF");
		}
		correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (new Rect(pocisionX, pocisionY, startHeight, startWidth).Contains(correctedMousePosition) || cont == 1)
		{
			// One cycle lasts 1.4 s: back2 until 0.7 s, back1 until 1.4 s, then back2 while
			// timeCont resets time on the next pass. For example, with time 12 at 13.0 s, back1 is
			// drawn.
			if (time + 0.7f >= Time.realtimeSinceStartup)
			{
				GUI.DrawTexture(new Rect(pocisionX, pocisionY, startHeight, startWidth), back2);
			}
			else if (time + 1.4f >= Time.realtimeSinceStartup)
			{
				GUI.DrawTexture(new Rect(pocisionX, pocisionY, startHeight, startWidth), back1);
			}
			else
			{
				GUI.DrawTexture(new Rect(pocisionX, pocisionY, startHeight, startWidth), back2);
				timeCont = true;
			}
			// && binds tighter than ||, so a Return key-down loads the menu without any mouse
			// test.
			if (Input.GetMouseButtonUp(0) && new Rect(pocisionX, pocisionY, startHeight, startWidth).Contains(correctedMousePosition) || (current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
			{
				Application.LoadLevel("MenuGF");
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(pocisionX, pocisionY, startHeight, startWidth), back1);
		}
	}

	public virtual void Main()
	{
	}
}
