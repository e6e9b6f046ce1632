using UnityEngine;

[System.Serializable]
public class Click_Menu_Options : MonoBehaviour {
	
	 private Vector2 correctedMousePosition;
	 
	public void OnGUI ()
	{
		// This is to fix the correct position of the Mouse with the GUI
		correctedMousePosition = new Vector2(Input.mousePosition.x , Screen.height - Input.mousePosition.y);
		// These rects are 162 wide, while the options screen draws 188-wide buttons, so the click
		// sound only covers the left part of each button.
		if(new Rect(320, 245, 162, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(320, 285, 162, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(320, 325, 162, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(320, 480, 162, 32).Contains(correctedMousePosition))
			PressClick();
	}
	
	
	public void PressClick ()
	{
		
		// Gurantees that the mouse button is up
		if(Input.GetMouseButtonUp(0))
		audio.Play();
	}
	
	
}
