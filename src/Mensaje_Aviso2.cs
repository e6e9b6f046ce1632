/*
 * Warns the player when they come within radio of this object, and ends the mission when they
 * touch its trigger. Update keeps dist current. While the player is inside the radius, OnGUI
 * blinks an alert banner and pauses audio, then resumes the paused sources once the player leaves.
 * After failed is set, OnGUI draws a failure screen and freezes time, and Return in Update reloads
 * the current level.
 */
using System;
using UnityEngine;

[Serializable]
public class Mensaje_Aviso2 : MonoBehaviour
{
	public float radio;

	public bool aumenta;

	public Transform centerObject;

	[HideInInspector]
	public object playerPos;

	[HideInInspector]
	public object centerObjectPos;

	public GameObject player;

	public Texture2D menssage_Alert;

	public Texture2D mision_Failed1;

	public Texture2D mision_Failed2;

	public Texture2D mision_Failed3;

	[HideInInspector]
	public string nivel;

	[HideInInspector]
	public static float timeScale;

	[HideInInspector]
	public bool paused;

	[HideInInspector]
	public int time;

	[HideInInspector]
	public bool timeCont;

	[HideInInspector]
	public Event e;

	[HideInInspector]
	public bool failed;

	[HideInInspector]
	public static float value;

	[HideInInspector]
	public bool trueRam;

	[HideInInspector]
	public float ram;

	public float dist;

	private UnityScript.Lang.Array pausedSources = new UnityScript.Lang.Array();

	public Mensaje_Aviso2()
	{
		nivel = string.Empty;
		e = Event.current;
		trueRam = true;
	}

	public virtual void Start()
	{
		player = GameObject.FindWithTag("Player");
		centerObject = transform;
	}

	public virtual void Update()
	{
		if (player != null)
		{
			playerPos = player.transform.position;
			centerObjectPos = centerObject.position;
			// Both positions are stored boxed as object, so they are cast back to Vector3 here.
			dist = Vector3.Distance((Vector3)centerObjectPos, (Vector3)playerPos);
			if (paused && Input.GetKeyDown("return"))
			{
				nivel = Application.loadedLevelName;
				// Time.timeScale is static and stays at 0 across the reload unless it is reset to
				// 1.
				Application.LoadLevel(nivel);
				Time.timeScale = 1f;
				failed = false;
			}
		}
		else
		{
			player = GameObject.FindWithTag("Player");
		}
	}

	public virtual void OnGUI()
	{
		if (player != null)
		{
			if (timeCont)
			{
				time = (int)Time.realtimeSinceStartup;
				timeCont = false;
			}
			if (!failed && dist < radio)
			{
				// time holds the whole second at which a blink cycle began. The banner shows until
				// 0.7 s past it, stays hidden until 1.4 s, and then timeCont starts a new cycle.
				// Because time is truncated, a cycle started at 10.6 s stores 10, so its first
				// visible phase lasts only 0.1 s.
				if (time + 0.7f >= Time.realtimeSinceStartup)
				{
					GUI.DrawTexture(new Rect(0f, 40f, 800f, 49f), menssage_Alert);
				}
				else if (time + 1.4f < Time.realtimeSinceStartup)
				{
					timeCont = true;
				}
				// Every enabled AudioSource is paused on each GUI pass while the warning condition
				// holds; the ones that were playing are kept to be resumed.
				AudioSource[] sources = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
				for (int i = 0; i < sources.Length; i++)
				{
					if (sources[i].enabled)
					{
						if (sources[i].isPlaying)
						{
							// A source paused on an earlier pass is no longer playing, so each
							// source is added only on the pass where it is first found playing.
							pausedSources.Add(sources[i]);
						}
						sources[i].Pause();
					}
				}
			}
			else if (!failed && pausedSources.length > 0)
			{
				// Leaving the warning radius resumes the sources it paused.
				foreach (AudioSource source in pausedSources)
				{
					source.Play();
				}
				pausedSources = new UnityScript.Lang.Array();
			}
			if (failed)
			{
				GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), mision_Failed1);
				Time.timeScale = 0f;
				paused = true;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			failed = true;
		}
	}

	public virtual void Main()
	{
	}
}
