/*
 * Draws a single back button whose rect comes from public fields, blinks it and loads
 * MenuGF_Options on a click, Return or Escape.
 */
using UnityEngine;
[System.Serializable]
public class Relover_Sound_Back : MonoBehaviour {
	[HideInInspector]
	public int cont;
	
	
	public Texture2D back1;
	public Texture2D back2;
	
	/// <summary>
	/// startHeight is passed as the Rect width and startWidth as its height.
	/// </summary>
	public float startHeight;
	public float startWidth;
	
	public float pocisionX;
	public float pocisionY;
	
	[HideInInspector]
	public int time;
	[HideInInspector]
	public bool timeCont;
	
	public Relover_Sound_Back() {
			cont =  1;
	}
	
	
	 private Vector2 correctedMousePosition;
	public void OnGUI ()
	{
		if(timeCont)
		{
			time = (int)Time.realtimeSinceStartup;
			timeCont=false;
		}
	
		Event e = Event.current;
		
		if(e.keyCode==KeyCode.Escape && Event.current.type == EventType.KeyDown)
				{
				Application.LoadLevel("MenuGF_Options");
			}
		
		// This is to fix the correct position of the Mouse with the GUI
		correctedMousePosition = new Vector2(Input.mousePosition.x , Screen.height - Input.mousePosition.y);
		// While cont keeps its starting value of 1, this test is always true, so the button blinks
		// and Return works without hover.
		if(new Rect(pocisionX, pocisionY, startHeight, startWidth).Contains(correctedMousePosition) || cont == 1)
		{
			// This is the same blink cycle as the menus: back2 for 0.7 s after time, then back1
			// until 1.4 s, then a restamp.
			if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(pocisionX,pocisionY, startHeight,startWidth),back2);
			else if (time+ 1.4f >= Time.realtimeSinceStartup)
				GUI.DrawTexture(new Rect(pocisionX, pocisionY, startHeight, startWidth),back1);
			else{
				GUI.DrawTexture(new Rect(pocisionX,pocisionY, startHeight,startWidth),back2);
				timeCont=true;
			}
		
			if(Input.GetMouseButtonUp(0) && new Rect(pocisionX, pocisionY, startHeight, startWidth).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				Application.LoadLevel("MenuGF_Options");
		
		}else
		
		{
			GUI.DrawTexture(new Rect(pocisionX, pocisionY, startHeight, startWidth),back1);

	}
	
	}
}
