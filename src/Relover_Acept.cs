/*
 * Runs a profile picker with four focusable buttons: accept, cancel, and a back/next pair that
 * cycles through three profile images. Update decides each frame whether the mouse or the keyboard
 * drives focus. OnGUI then moves focus by hover or arrow keys, draws each button with a blink on
 * the focused one, and acts on a click or Return. Accepting hands the shown profile number to the
 * GameControl found in Awake and loads the identification scene, while cancel or Escape loads the
 * main menu.
 */
using UnityEngine;

public class Relover_Acept : MonoBehaviour {
	public Texture2D acept1; public Texture2D acept2; public Texture2D back1; public Texture2D back2; 
	public Texture2D next1; public Texture2D next2; public Texture2D cancel1; public Texture2D cancel2;
	public Texture2D perfil1; public Texture2D perfil2; public Texture2D perfil3;
	/// <summary>
	/// The press field latches arrow keys: it is cleared after each focus move and set again only
	/// on a key-up event, so a held key moves focus once.
	/// </summary>
	[HideInInspector] public GameControl myGame; [HideInInspector] public bool press = true;
	/// <summary>
	/// The cont field is the shown profile, 1 to 3 with wraparound. The contVer field is the
	/// focused button: 1 is accept, 2 is cancel, 3 is the next button at x 713 and 4 is the back
	/// button at x 753.
	/// </summary>
	[HideInInspector] public int cont = 1; [HideInInspector] public int contHor = 1; [HideInInspector] public int contVer = 1;
	[HideInInspector] public float posX; [HideInInspector] public float posY; 
	[HideInInspector] public bool mouseORtecl;
	/// <summary>
	/// The time field holds the whole-second start of the current blink cycle, and timeCont asks
	/// the next OnGUI to restart the cycle.
	/// </summary>
	[HideInInspector] public int time; [HideInInspector] public bool timeCont;
	[HideInInspector] Vector2 correctedMousePosition;

	public virtual void Awake (){
		// The scene must hold an object tagged GameControl that carries a GameControl component.
		GameObject go = GameObject.FindWithTag ("GameControl");
		myGame = (GameControl)go.GetComponent( "GameControl"); 
	}
	public virtual void Update (){
		// An unmoved mouse switches to keyboard mode, so hover stops overriding arrow-key focus
		// until the mouse moves again.
		if(posX == Input.mousePosition.x)
			 if(posY == Input.mousePosition.y){
				mouseORtecl = true;
				return;
			}
		posX = Input.mousePosition.x;
		posY = Input.mousePosition.y;
		mouseORtecl = false; 
	}
	public virtual void OnGUI(){
		if (timeCont == true) {
			// Truncating to int shortens the first phase: a restart at 12.6 s gives time 12, so
			// the highlight lasts until 12.7 s and the plain texture until 13.4 s.
			time = (int)Time.realtimeSinceStartup;
			timeCont = false;
		}
		
		Event e = Event.current; 
		if (e.keyCode == KeyCode.Escape) 
		    Application.LoadLevel("MenuGF");
		    			
		correctedMousePosition = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (mouseORtecl == false)
			if(new Rect(648, 173, 188, 32).Contains (correctedMousePosition)) 
			    contVer = 1;
			else if(new Rect(648, 214, 188, 32).Contains (correctedMousePosition)) 
			    contVer = 2;
			else if(new Rect(753, 263, 30, 35).Contains (correctedMousePosition)) 
			    contVer = 4;
			else if(new Rect(713, 263, 30, 35).Contains (correctedMousePosition)) 
			    contVer = 3;
		if (mouseORtecl == true)
			if (e.keyCode == KeyCode.UpArrow && press == true) { //arriba
				if (contVer == 1){
					contVer = 3; 
					press = false;
				}else if (contVer == 4){
					contVer = 2;
					press = false;
				}else if(press == true){
					contVer--;
					press = false;
				}
			}else if(e.keyCode == KeyCode.DownArrow && press == true){ //abajo
				// Down from either arrow button wraps to accept. Otherwise focus moves one step
				// down, from accept to cancel or from cancel to next.
				if (contVer == 3 || contVer == 4){
					contVer = 1; 
					press = false;
				}else if(press == true){
					contVer++;
					press = false;
				}
			}else if(e.keyCode == KeyCode.LeftArrow && press == true){
				// Left and Right both only toggle between the two arrow buttons, and they do
				// nothing while accept or cancel has focus.
				if(contVer == 3){
					contVer = 4;
					press = false;
				}else if(contVer == 4){
					contVer = 3;
					press = false;
				}
			}else if(e.keyCode == KeyCode.RightArrow && press == true){
				if(contVer == 3){
					contVer = 4;
					press = false;
				}else if(contVer == 4){
					contVer = 3;
					press = false;
				}
			}else if(Event.current.type == EventType.keyUp) 
				press = true;
		
		if (contVer == 1) {
			// The blink shows the highlighted texture up to 0.7 s after time and the plain one up
			// to 1.4 s. After that it shows the highlighted texture again, and timeCont restarts
			// the cycle.
			if(time + 0.7f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (648, 173, 188, 32), acept2);
			else if(time + 1.4f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (648, 173, 188, 32), acept1);
			else{
				GUI.DrawTexture (new Rect (648, 173, 188, 32), acept2);
				timeCont = true;
			}
			GUI.DrawTexture (new Rect (648, 214, 188, 32), cancel1);
			
			if (cont == 1) 
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
			else if (cont == 2)
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
			else
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
			
			// Because && binds tighter than ||, Return on key-down accepts even when the mouse is
			// elsewhere.
			if (Input.GetMouseButtonUp (0) && new Rect (648, 173, 188, 32).Contains (correctedMousePosition) || e.keyCode == (KeyCode.Return) && Event.current.type == EventType.keyDown) {
				myGame.CanPlayer(cont);
				Application.LoadLevel("MenuGF_Identification");
			}
		}else if (contVer == 2) {
			if(time + 0.7f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (648, 214, 188, 32), cancel2);
			else if(time + 1.4f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (648, 214, 188, 32), cancel1);
			else{
				GUI.DrawTexture (new Rect (648, 214, 188, 32), cancel2);
				timeCont = true;
			}
			GUI.DrawTexture (new Rect (648, 173, 188, 32), acept1);
			
			if (cont == 1) 
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
			else if (cont == 2)
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
			else
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
			
			if (Input.GetMouseButtonUp (0) && new Rect (648, 214, 188, 32).Contains (correctedMousePosition) || e.keyCode == (KeyCode.Return) && Event.current.type == EventType.keyDown) 
				Application.LoadLevel("MenuGF");
		}else{
			GUI.DrawTexture (new Rect (648, 173, 188, 32), acept1);
			GUI.DrawTexture (new Rect (648, 214, 188, 32), cancel1);
		}
		
		// This chain is separate from the accept/cancel one, so the profile image and the arrow
		// buttons are drawn in every pass whatever has focus.
		if (contVer == 4) {	
			if(time + 0.7f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (753, 263, 30, 35), back2);
			else if(time + 1.4f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (753, 263, 30, 35), back1);
			else{
				GUI.DrawTexture (new Rect (753, 263, 30, 35), back2);
				timeCont = true;
			}
			GUI.DrawTexture (new Rect (713, 263, 30, 35), next1);
			
			if (cont == 1) 
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
			else if (cont == 2)
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
			else
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
			
			// Back steps the profile down with wraparound from 1 to 3. The image is redrawn at
			// once so the new profile shows in the same pass.
			if (e.type == EventType.MouseUp && new Rect (753, 263, 30, 35).Contains (correctedMousePosition) || e.keyCode == (KeyCode.Return) && Event.current.type == EventType.keyDown) {
				if (cont == 1)
					cont = 3;
				else
					cont--;
				if (cont == 1) 
					GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
				else if (cont == 2)
					GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
				else
					GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
			}
		}else if (contVer == 3) {
			if(time + 0.7f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (713, 263, 30, 35), next2);
			else if(time + 1.4f >= Time.realtimeSinceStartup)
				GUI.DrawTexture (new Rect (713, 263, 30, 35), next1);
			else{
				GUI.DrawTexture (new Rect (713, 263, 30, 35), next2);
				timeCont = true;
			}
			GUI.DrawTexture (new Rect (753, 263, 30, 35), back1);
			
			if (cont == 1) 
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
			else if (cont == 2)
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
			else
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
			
			if (e.type == EventType.MouseUp && new Rect (713, 263, 30, 35).Contains (correctedMousePosition) || e.keyCode == (KeyCode.Return) && Event.current.type == EventType.keyDown) {
				// Next steps the profile up with wraparound from 3 back to 1.
				if (cont == 3)
					cont = 1;
				else
					cont++;
				if (cont == 1) 
					GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
				else if (cont == 2)
					GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
				else
					GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
			}
		}else{
			if (cont == 1) 
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil1);
			else if (cont == 2)
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil2);
			else
				GUI.DrawTexture (new Rect (220, 131, 400, 398), perfil3);
				
			GUI.DrawTexture (new Rect (753, 263, 30, 35), back1);
			GUI.DrawTexture (new Rect (713, 263, 30, 35), next1);
		}
	}
}
