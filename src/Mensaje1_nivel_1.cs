/*
 * Shows a full-screen message once time_sec seconds of unpaused play have passed, and freezes time
 * while it is shown. Pressing Return restores time and destroys this game object.
 */
using System;
using UnityEngine;

[Serializable]
public class Mensaje1_nivel_1 : MonoBehaviour
{
	[HideInInspector]
	public bool ss;

	[HideInInspector]
	public bool paused;

	[HideInInspector]
	public float count;

	public Texture2D menssage;

	public float time_sec;

	public virtual void Update()
	{
		// Counting only at timeScale 1 keeps the delay from running while the game is paused.
		if (Time.timeScale == 1)
		{
			if (count >= time_sec)
			{
				ss = true;
			}
			else
			{
				count = count + Time.deltaTime;
			}
		}
	}

	public virtual void OnGUI()
	{
		if (paused)
		{
			Event current = Event.current;
			if (current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown)
			{
				paused = false;
				Pause(paused);
			}
		}
		if (ss)
		{
			GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), menssage);
			if (!paused)
			{
				// Setting paused before calling Pause stops later OnGUI passes from freezing time
				// again on every frame.
				paused = true;
				Pause(paused);
			}
		}
	}

	/// <summary>
	/// Pause(false) is the dismissal path. It resets time and removes this object, so the message
	/// cannot come back.
	/// </summary>
	public virtual void Pause(bool paused)
	{
		if (paused)
		{
			Time.timeScale = 0f;
			return;
		}
		Time.timeScale = 1f;
		ss = false;
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
