/*
 * Shows a loading screen while levelToLoad loads asynchronously with game time paused. Awake
 * registers this component with the GameControl object; Start keeps it alive across the load, sets
 * timeScale to 0 and starts the async load. While loading, OnGUI draws a background and three dots
 * that light up in turn. Once the load is done, it shows a second background and waits for Return.
 * Return plays enabled audio sources, restores time and sets the matching GameControl level flag,
 * so GameControl destroys this object and fades in.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Loading_Nivel : MonoBehaviour
{
	public Texture2D background;
	public Texture2D background2;
	public Texture2D point1;
	public Texture2D point1a;
	public Texture2D point2;
	public Texture2D point2a;
	public Texture2D point3;
	public Texture2D point3a;
	public AsyncOperation async;
	[HideInInspector] 
	public int count;
	[HideInInspector]
	public int count1;
	[HideInInspector]
	public bool destroy;
	[HideInInspector]
	public float time;
	[HideInInspector]
	public bool timeCont;
	public GUISkin mySkin;
	[HideInInspector]
	public bool isDone;
	[HideInInspector]
	public GameControl myGame;
	public string levelToLoad;

	public Loading_Nivel ()
	{
		levelToLoad = string.Empty;
	}

	public virtual void Awake ()
	{
		GameObject gameControl = GameObject.FindWithTag("GameControl");
		myGame = (GameControl)gameControl.GetComponent("GameControl");
		myGame.UpdateLoadLevel(this);
	}

	public virtual IEnumerator Start ()
	{
		DontDestroyOnLoad(gameObject);
		// Game time is stopped, so the dot animation uses realtimeSinceStartup, which keeps
		// running at timeScale 0.
		Time.timeScale = 0;
		async = Application.LoadLevelAsync(levelToLoad);
		yield return async;
	}

	public virtual void OnGUI ()
	{
		// timeCont restarts a 2.1-second cycle: every 0.7 s the next dot shows its alternate
		// texture, then all dots go plain and the start time is reset on the next pass.
		if (timeCont == true) {
			time = Time.realtimeSinceStartup;
			timeCont = false;
		}
		if (!(async.isDone)) {
			GUI.DrawTexture(new Rect(0, 0, 800, 600), background);
			if (count1 == 0) {
				if (time + 0.7f >= Time.realtimeSinceStartup) {
					GUI.DrawTexture(new Rect(455, 510, 9, 9), point1a);
					GUI.DrawTexture(new Rect(464, 510, 9, 9), point2);
					GUI.DrawTexture(new Rect(473, 510, 9, 9), point3);
				}
				else {
					if (time + 1.4f >= Time.realtimeSinceStartup) {
						GUI.DrawTexture(new Rect(455, 510, 9, 9), point1);
						GUI.DrawTexture(new Rect(464, 510, 9, 9), point2a);
						GUI.DrawTexture(new Rect(473, 510, 9, 9), point3);
					}
					else {
						if (time + 2.1f >= Time.realtimeSinceStartup) {
							GUI.DrawTexture(new Rect(455, 510, 9, 9), point1);
							GUI.DrawTexture(new Rect(464, 510, 9, 9), point2);
							GUI.DrawTexture(new Rect(473, 510, 9, 9), point3a);
						}
						else {
							timeCont = true;
							GUI.DrawTexture(new Rect(455, 510, 9, 9), point1);
							GUI.DrawTexture(new Rect(464, 510, 9, 9), point2);
							GUI.DrawTexture(new Rect(473, 510, 9, 9), point3);
						}
					}
				}
			}
		}
		else {
			GUI.DrawTexture(new Rect(0, 0, 800, 600), background2);
			Event e = Event.current;
			if (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown) {
				AudioSource[] sources = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
				for (int i = 0; i < sources.Length; i++) {
					if (sources[i].enabled) {
						sources[i].Play();
					}
				}
				Time.timeScale = 1;
				// Only these five scene names set a flag; for any other levelToLoad this object
				// stays alive after Return.
				switch (levelToLoad) {
				case "Nivel1":
					myGame.level1 = true;
					break;
				case "Cinematic_Nivel2":
					myGame.level2 = true;
					break;
				case "Cinematic_Nivel3":
					myGame.level3 = true;
					break;
				case "Nivel4":
					myGame.level4 = true;
					break;
				case "Nivel5_1":
					myGame.level5 = true;
					break;
				}
			}
		}
	}

	public virtual void Main ()
	{

	}

}
