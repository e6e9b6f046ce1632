/*
 * Plays the attached audio source when the left mouse button is released over one fixed screen
 * rectangle.
 */
using UnityEngine;

public class Click_Menu_Options_Video : MonoBehaviour {
	Vector2 correctedMousePosition;
	void OnGUI(){
		correctedMousePosition = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if(new Rect(320, 485, 162, 32).Contains (correctedMousePosition))
			PressClick();
	}
	public virtual void PressClick(){
		if(Input.GetMouseButtonUp(0))
			audio.Play ();
	}
}
