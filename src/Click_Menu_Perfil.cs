/*
 * Plays the attached audio source when the left mouse button is released over any of four fixed
 * screen rectangles.
 */
using UnityEngine;

public class Click_Menu_Perfil : MonoBehaviour {
	Vector2 correctedMousePosition;

	void OnGUI(){
		// GUI rects count y from the top of the screen but Input.mousePosition counts from the
		// bottom, so y is flipped.
		correctedMousePosition = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if(new Rect(665, 214, 165, 32).Contains (correctedMousePosition))
			PressClick();
		else if(new Rect(668, 173, 160, 32).Contains (correctedMousePosition))
			PressClick();
		else if(new Rect(753, 263, 30, 35).Contains (correctedMousePosition))
			PressClick();
		else if(new Rect(713, 263, 30, 35).Contains (correctedMousePosition))
			PressClick();
	}
	public virtual void PressClick(){
		if(Input.GetMouseButtonUp(0))
			audio.Play ();
	}
}
