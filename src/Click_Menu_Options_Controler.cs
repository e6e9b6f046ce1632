using UnityEngine;

[System.Serializable]
public class Click_Menu_Options_Controler : MonoBehaviour {
	
	 private Vector2 correctedMousePosition;
	 
	public void OnGUI ()
	{
		// This is to fix the correct position of the Mouse with the GUI
		correctedMousePosition = new Vector2(Input.mousePosition.x , Screen.height - Input.mousePosition.y);
		// These are the five control-screen rows, four panel entries and back, laid out the same
		// as Relover_Control_Back.
		if(new Rect(15, 197, 188, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(15, 247, 188, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(15, 297, 188, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(15, 347, 188, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(15, 440, 188, 32).Contains(correctedMousePosition))
			PressClick();
	}
	
	
	/// <summary>
	/// Like the other menus, the sound plays only on the release frame of the left button.
	/// </summary>
	public void PressClick ()
	{
		
		// Gurantees that the mouse button is up
		if(Input.GetMouseButtonUp(0))
		audio.Play();
	}
	
	
}
