/*
 * Runs a name-entry screen with a text field, an Accept button at x 220 and a Cancel button at x
 * 400. contVer holds the selection: 1 is the text field, 2 is Accept and 3 is Cancel. Update
 * reports whether the mouse stood still. When it moved, hovering picks the selection; when it
 * stayed still, the arrow keys do. Accept loads Video_Campanna only if the text is non-empty.
 * Cancel, or Escape at any time, loads MenuGF. The text starts as one space, so leng is 1 and
 * Accept is enabled before anything is typed.
 */
using System;
using UnityEngine;

[Serializable]
public class Relover_Ident : MonoBehaviour
{
	public Texture2D acept1;

	public Texture2D acept2;

	public Texture2D aceptBlock;

	public Texture2D cancel1;

	public Texture2D cancel2;

	[HideInInspector]
	public string textFieldString;

	public GUISkin mySkin;

	[HideInInspector]
	public bool press;

	[HideInInspector]
	public bool press1;

	[HideInInspector]
	public int leng;

	[HideInInspector]
	public int contVer;

	[HideInInspector]
	public float posX;

	[HideInInspector]
	public float posY;

	[HideInInspector]
	public bool mouseORtecl;

	[HideInInspector]
	public int time;

	[HideInInspector]
	public bool timeCont;

	public static bool eatKeyPressOnTextFieldFocus;

	private Vector2 correctedMousePosition;

	public Relover_Ident()
	{
		textFieldString = " ";
		press1 = true;
		contVer = 1;
	}

	public virtual void Update()
	{
		// Comparing against last frame's position sets mouseORtecl to true only for frames with no
		// mouse movement. OnGUI uses that flag to switch from hover selection to keyboard
		// selection.
		if (posX == Input.mousePosition.x && posY == Input.mousePosition.y)
		{
			mouseORtecl = true;
			return;
		}
		posX = Input.mousePosition.x;
		posY = Input.mousePosition.y;
		mouseORtecl = false;
	}

	public virtual void OnGUI()
	{
		if (timeCont)
		{
			time = (int)Time.realtimeSinceStartup;
			timeCont = false;
		}
		Event current = Event.current;
		if (current.keyCode == KeyCode.Escape)
		{
			Application.LoadLevel("MenuGF");
		}
		GUI.SetNextControlName("TextField");
		// Focus is reclaimed by the text field on every pass, so typed characters keep going into
		// it whichever button is selected.
		GUI.FocusControl("TextField");
		correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		// Hovering Accept while the text is empty selects Cancel instead, because Accept cannot be
		// chosen without a name.
		if (!mouseORtecl && new Rect(220f, 370f, 188f, 32f).Contains(correctedMousePosition))
		{
			if (leng == 0)
			{
				contVer = 3;
			}
			else
			{
				contVer = 2;
				GUI.SetNextControlName("Acept");
				GUI.FocusControl("Acept");
			}
		}
		else if (!mouseORtecl && new Rect(400f, 370f, 188f, 32f).Contains(correctedMousePosition))
		{
			contVer = 3;
			GUI.SetNextControlName("cancel");
			GUI.FocusControl("cancel");
		}
		if (mouseORtecl)
		{
			// press1 latches arrow handling so that one key press moves the selection once. Only a
			// KeyUp event re-arms it. Up and Down act the same way: they go from the field to
			// Accept, or to Cancel when the text is empty, and from either button back to the
			// field.
			if (current.keyCode == KeyCode.UpArrow && press1)
			{
				if (contVer == 1)
				{
					if (leng == 0)
					{
						contVer = 3;
						press1 = false;
					}
					else
					{
						contVer = 2;
						press1 = false;
					}
				}
				else if (contVer == 2)
				{
					contVer = 1;
					press1 = false;
				}
				else if (contVer == 3)
				{
					contVer = 1;
					press1 = false;
				}
			}
			else if (current.keyCode == KeyCode.DownArrow && press1)
			{
				if (contVer == 1)
				{
					if (leng == 0)
					{
						contVer = 3;
						press1 = false;
					}
					else
					{
						contVer = 2;
						press1 = false;
					}
				}
				else if (contVer == 2)
				{
					contVer = 1;
					press1 = false;
				}
				else if (contVer == 3)
				{
					contVer = 1;
					press1 = false;
				}
			}
			else if (current.keyCode == KeyCode.LeftArrow && press1)
			{
				// Left and Right are ignored on the text field. Left moves from Accept to Cancel,
				// and from Cancel to Accept when the text is non-empty.
				if (contVer != 1)
				{
					if (contVer == 2)
					{
						contVer = 3;
						press1 = false;
					}
					else if (leng == 0)
					{
						contVer = 3;
						press1 = false;
					}
					else
					{
						contVer = 2;
						press1 = false;
					}
				}
			}
			else if (current.keyCode == KeyCode.RightArrow && press1)
			{
				if (contVer != 1)
				{
					if (contVer == 3)
					{
						if (leng == 0)
						{
							contVer = 3;
							press1 = false;
						}
						else
						{
							contVer = 2;
							press1 = false;
						}
					}
					else if (press1)
					{
						// On the Accept slot, this increment turns 2 into 3, so Right from Accept
						// selects Cancel.
						contVer++;
						press1 = false;
					}
				}
			}
			else if (Event.current.type == EventType.KeyUp)
			{
				press1 = true;
			}
		}
		GUI.skin = mySkin;
		leng = textFieldString.Length;
		// The field stays freely editable up to 30 characters. Typing at 30 still reaches 31, and
		// past that point only Backspace edits are kept. For example, at 31 characters a typed
		// letter is drawn and then discarded, while Backspace brings the text back to 30.
		if (leng <= 30)
		{
			textFieldString = GUI.TextField(new Rect(216f, 330f, 368f, 30f), textFieldString);
			leng = textFieldString.Length;
		}
		else if (leng > 30)
		{
			KeyPress();
			if (press)
			{
				textFieldString = GUI.TextField(new Rect(216f, 330f, 368f, 30f), textFieldString);
				leng = textFieldString.Length;
				KeyPress();
			}
			else
			{
				// This draws the field without storing its result, so edits made on this pass are
				// dropped.
				GUI.TextField(new Rect(216f, 330f, 368f, 30f), textFieldString);
			}
		}
		if (contVer == 2)
		{
			if (leng > 0)
			{
				// Accept blinks with the same 1.4 s cycle as Cancel: acept2 until 0.7 s past time,
				// acept1 until 1.4 s, then a reset.
				if (time + 0.7f >= Time.realtimeSinceStartup)
				{
					GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), acept2);
				}
				else if (time + 1.4f >= Time.realtimeSinceStartup)
				{
					GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), acept1);
				}
				else
				{
					GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), acept2);
					timeCont = true;
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), aceptBlock);
			}
			GUI.DrawTexture(new Rect(400f, 370f, 188f, 32f), cancel1);
			// Return is matched on any event type carrying that key code, not only KeyDown. An
			// empty name blocks both Return and the click.
			if (leng != 0 && ((Input.GetMouseButtonUp(0) && new Rect(220f, 370f, 188f, 32f).Contains(correctedMousePosition)) || current.keyCode == KeyCode.Return))
			{
				Application.LoadLevel("Video_Campanna");
			}
		}
		else if (contVer == 3)
		{
			if (time + 0.7f >= Time.realtimeSinceStartup)
			{
				GUI.DrawTexture(new Rect(400f, 370f, 188f, 32f), cancel2);
			}
			else if (time + 1.4f >= Time.realtimeSinceStartup)
			{
				GUI.DrawTexture(new Rect(400f, 370f, 188f, 32f), cancel1);
			}
			else
			{
				GUI.DrawTexture(new Rect(400f, 370f, 188f, 32f), cancel2);
				timeCont = true;
			}
			if (leng > 0)
			{
				GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), acept1);
			}
			else
			{
				GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), aceptBlock);
			}
			// Cancel needs no text, so a Return or a release over its rect always goes back to
			// MenuGF.
			if ((Input.GetMouseButtonUp(0) && new Rect(400f, 370f, 188f, 32f).Contains(correctedMousePosition)) || current.keyCode == KeyCode.Return)
			{
				Application.LoadLevel("MenuGF");
			}
		}
		else
		{
			if (leng > 0)
			{
				GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), acept1);
			}
			else
			{
				GUI.DrawTexture(new Rect(220f, 370f, 188f, 32f), aceptBlock);
			}
			GUI.DrawTexture(new Rect(400f, 370f, 188f, 32f), cancel1);
		}
	}

	public virtual void KeyPress()
	{
		Event current = Event.current;
		// press is set only for a function-key event whose key is Backspace. Every other event,
		// including plain characters, clears it.
		if (current.functionKey)
		{
			if (current.keyCode == KeyCode.Backspace)
			{
				press = true;
			}
			else
			{
				press = false;
			}
		}
		else
		{
			press = false;
		}
	}

	public virtual void Focus()
	{
	}

	public virtual void Main()
	{
	}
}
