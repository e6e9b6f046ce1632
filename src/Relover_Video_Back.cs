/*
 * Draws one back button at a position set in the inspector. It returns to the options scene on
 * Escape, on Return, or on a left click released over it. While it is hovered, or while cont is 1,
 * it blinks between two textures on a 0.7 s / 1.4 s cycle restarted through timeCont.
 */
using UnityEngine;

public class Relover_Video_Back : MonoBehaviour {
	public Texture2D back1; public Texture2D back2;
	public float startHeight; public float startWidth;
	
	public float pocisionX; public float pocisionY;
	
	[HideInInspector] public int cont = 1; [HideInInspector] public int time; [HideInInspector] public bool timeCont;
	Vector2 correctedMousePosition;

		
	void OnGUI(){
		if (timeCont == true) {
			time = (int)Time.realtimeSinceStartup;
			timeCont = false;
		}
		Event e = Event.current; if (e.keyCode == KeyCode.Escape) Application.LoadLevel("MenuGF_Options");
		
		correctedMousePosition = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		// The startHeight field is used as the rect width and startWidth as its height. Because
		// cont starts at 1, the blink branch runs even without hover.
		if (new Rect (pocisionX, pocisionY, startHeight, startWidth).Contains (correctedMousePosition) || cont == 1) {
			if(time + 0.7f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (pocisionX, pocisionY, startHeight, startWidth), back2);
			else if(time + 1.4f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (pocisionX, pocisionY, startHeight, startWidth), back1);
			else{
				GUI.DrawTexture (new Rect (pocisionX, pocisionY, startHeight, startWidth), back2);
				timeCont = true;
			}if (Input.GetMouseButtonUp (0) && new Rect (pocisionX, pocisionY, startHeight, startWidth).Contains (correctedMousePosition) ||
			    e.keyCode == (KeyCode.Return) && Event.current.type == EventType.keyDown)
				Application.LoadLevel("MenuGF_Options");
		}else
			GUI.DrawTexture (new Rect (pocisionX, pocisionY, startHeight, startWidth), back1);
	}
}
