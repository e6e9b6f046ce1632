using UnityEngine;

[System.Serializable]
public class Click_Menu_Load : MonoBehaviour {
	
	 private Vector2 correctedMousePosition;
	 
	public void OnGUI ()
	{
		// This is to fix the correct position of the Mouse with the GUI
		correctedMousePosition = new Vector2(Input.mousePosition.x , Screen.height - Input.mousePosition.y);
		// The two regions are the load-screen buttons; a release inside either plays the click.
		if(new Rect(137.5f, 490, 188, 32).Contains(correctedMousePosition))
			PressClick();
		else if(new Rect(497.5f, 490, 188, 32).Contains(correctedMousePosition))
			PressClick();
	}
	
	
	/// <summary>
	/// Plays the attached AudioSource only on the frame the left button is released, so holding the
	/// button over a region gives one click, not a stream of them.
	/// </summary>
	public void PressClick ()
	{
		
		// Gurantees that the mouse button is up
		if(Input.GetMouseButtonUp(0))
		audio.Play();
	}
	
	
}
