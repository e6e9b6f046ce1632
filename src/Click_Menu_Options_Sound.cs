using UnityEngine;

[System.Serializable]
public class Click_Menu_Options_Sound : MonoBehaviour {
	
	 private Vector2 correctedMousePosition;
	 
	public void OnGUI ()
	{
		// This is to fix the correct position of the Mouse with the GUI
		correctedMousePosition = new Vector2(Input.mousePosition.x , Screen.height - Input.mousePosition.y);
		// Only the back button sits in this region; a release inside it plays the click.
		if(new Rect(320, 485, 162, 32).Contains(correctedMousePosition))
			PressClick();
	}
	
	
	public void PressClick ()
	{
		
		// Gurantees that the mouse button is up
		if(Input.GetMouseButtonUp(0))
		audio.Play();
	}
	
	
}
