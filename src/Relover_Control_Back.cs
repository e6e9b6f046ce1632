/*
 * Runs a five-button menu with immediate-mode GUI: four buttons choose which 512x317 panel is
 * shown to their right, and the fifth returns to the MenuGF_Options scene, as Escape does. Update
 * decides each frame whether the mouse or the arrow keys drive the selection. OnGUI then updates
 * contVert from that input, blinks the selected button, sets menu on a click or Return, and draws
 * the chosen panel last.
 */
using UnityEngine;
[System.Serializable]
public class Relover_Control_Back : MonoBehaviour {
	[HideInInspector]
	public int cont;
	[HideInInspector]
	public int contVert;
	[HideInInspector]
	public int menu;
	
	/// <summary>
	/// While a button is selected, its 2 texture alternates with its 1 texture; unselected buttons
	/// always draw their 1 texture.
	/// </summary>
	public Texture2D back1;
	public Texture2D back2;
	public Texture2D mov1;
	public Texture2D mov2;
	public Texture2D see1;
	public Texture2D see2;
	public Texture2D atak1;
	public Texture2D atak2;
	public Texture2D others1;
	public Texture2D others2;
	
		
	/// <summary>
	/// Panel textures, one for each value of menu from 1 to 4.
	/// </summary>
	public Texture2D backMov;
	public Texture2D backSee;
	public Texture2D backatack;
	public Texture2D backOthers;
	/// <summary>
	/// Starts with the first button selected, its panel shown and arrow-key input accepted.
	/// </summary>
	public Relover_Control_Back() {
			cont =  1;
			contVert = 1;
			menu =1;
			press = true;
	}
	
	[HideInInspector]
	public bool press;
	
	/// <summary>
	/// mouseORtecl becomes true when the cursor is where it was last frame, handing control to the
	/// keys; any movement stores the new position and hands control to hover.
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
	public int time;
	[HideInInspector]
	public bool timeCont;
	
	[HideInInspector]
	public float posX;
	[HideInInspector]
	public float posY;
	
	[HideInInspector]
	public bool mouseORtecl;
	
	
	[HideInInspector]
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
		// Hover changes the selection only while the mouse moves; a cursor outside every button
		// rect keeps the current one.
		if(!mouseORtecl){
		if(new Rect(15, 197, 188, 32).Contains(correctedMousePosition))
			contVert = 1;
		else if(new Rect(15, 247, 188, 32).Contains(correctedMousePosition))
			contVert = 2;
		else if(new Rect(15, 297, 188, 32).Contains(correctedMousePosition))
			contVert = 3;
		else if(new Rect(15, 347, 188, 32).Contains(correctedMousePosition))
			contVert = 4;
		else if(new Rect(15, 440, 188, 32).Contains(correctedMousePosition))
			contVert = 5;
		}
		
		
		if(mouseORtecl){
		if(e.keyCode == KeyCode.UpArrow && press)
		{
			if(contVert ==1)
			{
			contVert =5;
			press = false;
			}else if(press)
			{
				contVert = contVert-1;
				press=false;
			}
		}else if(e.keyCode == KeyCode.DownArrow && press)
		{
			if(contVert ==5)
			{
			contVert =1;
			press = false;
			}else if(press)
			{
				contVert = contVert +1;
				press=false;
			}
		}
		else if(Event.current.type == EventType.KeyUp)
		{
			press =true;
		}
		}
		
		
		
		// Blink cycle, for example with time = 3: mov2 shows until 3.7 s, mov1 until 4.4 s, then
		// mov2 with timeCont set, so the next cycle starts from the current whole second.
		if(contVert == 1)
		{
						if (time+0.7f >= Time.realtimeSinceStartup)
								GUI.DrawTexture(new Rect(15, 197, 188, 32),mov2);
							else if (time+ 1.4f >= Time.realtimeSinceStartup)
								GUI.DrawTexture(new Rect(15, 197, 188, 32),mov1);
								else{
									GUI.DrawTexture(new Rect(15, 197, 188, 32),mov2);
									timeCont=true;
								}
			
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back1);
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see1);
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak1);
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others1);
			// && binds tighter than ||, so this is a left-button release inside this rect, or a
			// Return KeyDown wherever the mouse is and in either input mode.
			if(Input.GetMouseButtonUp(0) && new Rect(15, 197, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				menu = 1;
		}else if(contVert == 2)
		{
			
		if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see1);
			else{
				GUI.DrawTexture(new Rect(15, 247, 188, 32),see2);
				timeCont=true;
			}
					
		GUI.DrawTexture(new Rect(15, 197, 188, 32),mov1);
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back1);
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak1);
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others1);
			if(Input.GetMouseButtonUp(0) && new Rect(15, 247, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				menu = 2;
		}else if(contVert == 3)
		{
						
		if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak1);
			else{
				GUI.DrawTexture(new Rect(15, 297, 188, 32),atak2);
				timeCont=true;
			}
			
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see1);
			GUI.DrawTexture(new Rect(15, 197, 188, 32),mov1);
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back1);
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others1);
			if(Input.GetMouseButtonUp(0) && new Rect(15, 297, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				menu = 3;
		}else if(contVert == 4)
		{
						
			if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others1);
			else{
				GUI.DrawTexture(new Rect(15, 347, 188, 32),others2);
				timeCont=true;
			}
			
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak1);
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see1);
			GUI.DrawTexture(new Rect(15, 197, 188, 32),mov1);
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back1);
			if(Input.GetMouseButtonUp(0) && new Rect(15, 347, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				menu = 4;
		}else if(contVert == 5)
		{
						
		if (time+0.7f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back2);
		else if (time+ 1.4f >= Time.realtimeSinceStartup)
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back1);
			else{
				GUI.DrawTexture(new Rect(15, 440, 188, 32),back2);
				timeCont=true;
			}
			
			GUI.DrawTexture(new Rect(15, 197, 188, 32),mov1);
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see1);
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak1);
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others1);
			// The exit button loads the options scene instead of setting menu.
			if(Input.GetMouseButtonUp(0) && new Rect(15, 440, 188, 32).Contains(correctedMousePosition) || e.keyCode==KeyCode.Return && Event.current.type == EventType.KeyDown)
				Application.LoadLevel("MenuGF_Options");
		}else{
			GUI.DrawTexture(new Rect(15, 440, 188, 32),back1);
			GUI.DrawTexture(new Rect(15, 197, 188, 32),mov1);
			GUI.DrawTexture(new Rect(15, 247, 188, 32),see1);
			GUI.DrawTexture(new Rect(15, 297, 188, 32),atak1);
			GUI.DrawTexture(new Rect(15, 347, 188, 32),others1);
		}
		
		
		// A menu value outside 1 to 4 draws no panel.
		if(menu ==1)
			GUI.DrawTexture(new Rect(221, 171, 512, 317),backMov);
		else if(menu ==2)
			GUI.DrawTexture(new Rect(221, 171, 512, 317),backSee);
		else if(menu ==3)
			GUI.DrawTexture(new Rect(221, 171, 512, 317),backatack);
		else if(menu ==4)
			GUI.DrawTexture(new Rect(221, 171, 512, 317),backOthers);
	}
	
}
