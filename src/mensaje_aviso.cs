/*
 * Shows a blinking alert banner while the player is past a z threshold relative to this object.
 * When the player enters this object's trigger, it freezes time and shows a failure screen, once
 * only. Return then restores time and reloads the current level. aumenta chooses the direction of
 * the threshold. Update stores both positions each frame, and OnGUI reads them.
 */
using System;
using UnityEngine;

[Serializable]
public class mensaje_aviso : MonoBehaviour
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

	public bool oneTime;

	public mensaje_aviso()
	{
		nivel = string.Empty;
		e = Event.current;
		trueRam = true;
		oneTime = true;
	}

	public virtual void Start()
	{
		player = GameObject.FindWithTag("Player");
		centerObject = transform;
	}

	public virtual void Update()
	{
		if (player == null)
		{
			player = GameObject.FindWithTag("Player");
		}
		else
		{
			playerPos = player.transform.position;
			centerObjectPos = centerObject.position;
			if (paused && Input.GetKeyDown("return"))
			{
				nivel = Application.loadedLevelName;
				Time.timeScale = 1f;
				Application.LoadLevel(nivel);
			}
		}
	}

	public virtual void OnGUI()
	{
		if (player != null)
		{
			// The alert runs only while time is moving, so it stops once the failure has frozen
			// time.
			if (Time.timeScale != 0f)
			{
				if (timeCont)
				{
					time = (int)Time.realtimeSinceStartup;
					timeCont = false;
				}
				if (aumenta)
				{
					// For example, with center z 100 and radio 10, aumenta warns once player z
					// passes 90. Without aumenta, the warning shows while player z is below 110.
					if (!failed && ((Vector3)playerPos).z > ((Vector3)centerObjectPos).z - radio)
					{
						if (time + 0.7f >= Time.realtimeSinceStartup)
						{
							GUI.DrawTexture(new Rect(0f, 40f, 800f, 49f), menssage_Alert);
						}
						else if (time + 1.4f < Time.realtimeSinceStartup)
						{
							timeCont = true;
						}
					}
				}
				else if (!failed && ((Vector3)playerPos).z < ((Vector3)centerObjectPos).z + radio)
				{
					if (time + 0.7f >= Time.realtimeSinceStartup)
					{
						GUI.DrawTexture(new Rect(0f, 40f, 800f, 49f), menssage_Alert);
					}
					else if (time + 1.4f < Time.realtimeSinceStartup)
					{
						timeCont = true;
					}
				}
			}
			if (failed)
			{
				GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), mision_Failed1);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// oneTime stops a second trigger entry from setting the failure state again before the
		// reload.
		if (other.tag == "Player" && oneTime)
		{
			Time.timeScale = 0f;
			failed = true;
			oneTime = false;
			paused = true;
		}
	}

	public virtual void Main()
	{
	}
}
