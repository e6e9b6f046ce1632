/*
 * Runs a timed scene switch. The clock starts at the first Update, the main camera fades out two
 * seconds before time_sec elapses, and then scene loads and this object is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class Scene_Change : MonoBehaviour
{
	[HideInInspector]
	public bool ss;
	[HideInInspector]
	public bool flag;
	public float time_sec;
	[HideInInspector] 
	public float time;
	public string scene;
	[HideInInspector]
	public GameControl myGame;

	public Scene_Change ()
	{
		ss = true;
		scene = string.Empty;
	}

	public virtual void Awake ()
	{
		GameObject gameControl = GameObject.FindWithTag("GameControl");
		// Fetches the GameControl component from the object tagged GameControl, so that object
		// must exist when this component wakes.
		myGame = (GameControl)gameControl.GetComponent("GameControl");
	}

	public virtual void Update ()
	{
		if (ss == true) {
			time = Time.timeSinceLevelLoad;
			ss = false;
		}
	}

	public virtual void OnGUI ()
	{
		if (Time.timeSinceLevelLoad > time + time_sec - 2 && !flag) {
			flag = true;
			float[] par = new float[2];
			par[0] = 2;
			par[1] = 1;
			Camera.mainCamera.SendMessage("FadeOut", par);
		}
		if (Time.timeSinceLevelLoad > time + time_sec) {
			Application.LoadLevel(scene);
			Destroy(this.gameObject);
		}
	}

	public virtual void Main ()
	{

	}

}
