/*
 * Counts time_sec seconds from the first Update after the scene loads. It asks the main camera to
 * fade out two seconds before the end, then loads scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Dead_Camera : MonoBehaviour
{
	[HideInInspector]
	public bool ss;
	[HideInInspector]
	public bool flag;
	public float time_sec;
	[HideInInspector] 
	public float time;
	public string scene;

	public Dead_Camera ()
	{
		ss = true;
		scene = string.Empty;
	}

	public virtual void Update ()
	{
		if (ss == true) {
			// The start time is captured in Update rather than in the constructor, so the count
			// begins when the component first runs.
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
		}
	}

	public virtual void Main ()
	{

	}

}
