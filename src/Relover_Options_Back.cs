/*
 * Drives the four-button options menu: sound, video and control each load their own scene, and
 * back returns to MenuGF, as Escape does. Update sets mouseORtecl from whether the mouse moved
 * this frame. OnGUI lets either the arrow keys or hover set contVer, blinks the selected button,
 * and loads that button's scene on a left-button release over it or on Return.
 */
using UnityEngine;
[System.Serializable]
public class Relover_Options_Back : MonoBehaviour {
	[HideInInspector]
	public int contVer;
	
	public Texture2D back1;
	public Texture2D back2;
	public Texture2D sound1;
	public Texture2D sound2;
	public Texture2D video1;
	public Texture2D video2;
	public Texture2D control1;
	public Texture2D control2;
	
	[HideInInspector]
	public bool press;
	
	/// <summary>
	/// mouseORtecl becomes true when the cursor is where it was last frame, giving the arrow keys
	/// control; moving the mouse stores the new position and gives hover control.
	/// </summary>
	public void Update(){
		if(posX == Input.mousePosition.x)
			if(posY == Input.mousePosition.y)
		{
			 mouseORtecl = true;
			 return;
		}
	
		posX = Input.mousePosition.x;
		posY = Input.mousePosition.y;
		
	mouseORtecl = false;
	}
	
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
	
	/// <summary>
	/// Starts on the sound button with arrow-key input accepted.
	/// </summary>
	public Relover_Options_Back() {
			contVer =  1;
		press = true;
	}
	
	
		
	
	[HideInInspector]
	 private Vector2 correctedMousePosition;
	public void OnGUI ()
	{
		// Because the restamp happens here, a new cycle begins at the first OnGUI call after the
		// old one ended.
		if(timeCont)
		{
			time = (int)Time.realtimeSinceStartup;
			timeCont=false;
		}
	
		Event e = Event.current;
		
		if(e.keyCode==KeyCode.Escape && Event.current.type == EventType.KeyDown)
				{
				Application.LoadLevel("MenuGF");
		}
		
		if(mouseORtecl){
		// press blocks repeats until a KeyUp, so one press moves the selection one step.
		if(e.keyCode == KeyCode.UpArrow && press)
		{
			// Up from the first button wraps to back, and down from back wraps to the first.
			if(contVer ==1)
			{
			contVer =4;
			press = false;
			}else if(press)
			{
				contVer = contVer-1;
				press=false;
			}
		}else if(e.keyCode == KeyCode.DownArrow && press)
		{
			if(contVer ==4)
			{
			contVer =1;
			press = false;
			}else if(press)
			{
				contVer = contVer +1;
				press=false;
			}
		}
		else if(Event.current.type == EventType.KeyUp)
		{
			press =true;
		}
		}
		
		// This is to fix the correct position of the Mouse with the GUI
		correctedMousePosition = new Vector2(Input.mousePosition.x , Screen.height - Input.mousePosition.y);
		
		// The hover rects do not overlap, so the order of the tests does not change the result;
		// outside all of them the selection stays.
		if(!mouseORtecl){
		if(new Rect(320, 485, 188, 32).Contains(correctedMousePosition))
			contVer = 4;
		else if(new Rect(320, 285, 188, 32).Contains(correctedMousePosition))
			contVer = 2;
		else if(new Rect(320, 245, 188, 32).Contains(correctedMousePosition))
			contVer = 1;
		else if(new Rect(320, 325, 188, 32).Contains(correctedMousePosition))
			contVer = 3;
		}
		
		if(contVer == 4)
		{
		// Example with time = 5: back2 shows until 5.7 s, back1 until 6.4 s, then back2 with
		// timeCont set, so the cycle restarts from 6.
		if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back1);
		else{
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back2);
			timeCont=true;
		}
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video1);
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound1);
			GUI.DrawTexture(new Rect(320, 325, 188, 32),control1);
			// && binds tighter than ||: this is a left-button release inside this rect, or a
			// Return KeyDown regardless of mouse position or input mode.
			if(Input.GetMouseButtonUp(0) && new Rect(320, 485, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				Application.LoadLevel("MenuGF");
		}else if(contVer == 2)
		{
		if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video1);
		else{
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video2);
			timeCont=true;
		}
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back1);
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound1);
			GUI.DrawTexture(new Rect(320, 325, 188, 32),control1);
			if(Input.GetMouseButtonUp(0) && new Rect(320, 285, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				Application.LoadLevel("MenuGF_Options_Video");
		}else if(contVer == 1)
		{
		if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound1);
		else{
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound2);
			timeCont=true;
		}
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back1);
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video1);
			GUI.DrawTexture(new Rect(320, 325, 188, 32),control1);
			if(Input.GetMouseButtonUp(0) && new Rect(320, 245, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				Application.LoadLevel("MenuGF_Options_Sound");
		}else if(contVer == 3)
		{
			if (time+0.7f >= Time.realtimeSinceStartup)
					GUI.DrawTexture(new Rect(320, 325, 188, 32),control2);
					else if (time+ 1.4f >= Time.realtimeSinceStartup)
						GUI.DrawTexture(new Rect(320, 325, 188, 32),control1);
						else{
							GUI.DrawTexture(new Rect(320, 325, 188, 32),control2);
							timeCont=true;
						}
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back1);
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video1);
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound1);
			if(Input.GetMouseButtonUp(0) && new Rect(320, 325, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				Application.LoadLevel("MenuGF_Options_Controler");
		}else{
			GUI.DrawTexture(new Rect(320, 485, 188, 32),back1);
			GUI.DrawTexture(new Rect(320, 285, 188, 32),video1);
			GUI.DrawTexture(new Rect(320, 245, 188, 32),sound1);
			GUI.DrawTexture(new Rect(320, 325, 188, 32),control1);
			
		}
	}
	
	
	
}
