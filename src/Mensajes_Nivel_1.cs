/*
 * Shows a full-screen message once the player comes within 5 units of this object, and freezes
 * time until Return is pressed. Return then restores time and destroys this game object. Update
 * measures the distance, and OnGUI draws the message, pauses, and listens for the key.
 */
using System;
using UnityEngine;

[Serializable]
public class Mensajes_Nivel_1 : MonoBehaviour
{
	[HideInInspector]
	public Transform centerObject;

	[HideInInspector]
	public float dist;

	[HideInInspector]
	public object playerPos;

	[HideInInspector]
	public object centerObjectPos;

	[HideInInspector]
	public GameObject player;

	public Texture2D menssage;

	[HideInInspector]
	public bool see;

	[HideInInspector]
	public static float timeScale;

	[HideInInspector]
	public bool paused;

	public Mensajes_Nivel_1()
	{
		see = true;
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
			dist = Vector3.Distance((Vector3)centerObjectPos, (Vector3)playerPos);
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
			if (paused)
			{
				Event current = Event.current;
				if (current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown)
				{
					paused = false;
					Pause(paused);
				}
			}
			// dist > 0 rules out the zero that dist holds before Update first measures it, as well
			// as a player standing exactly at the center. see blocks any redraw after dismissal.
			if (dist <= 5f && dist > 0f && see)
			{
				Debug.Log(dist);
				GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), menssage);
				if (!paused)
				{
					// Marking paused first keeps later OnGUI passes from calling Pause(true) again
					// on every frame.
					paused = true;
					Pause(paused);
				}
			}
		}
	}

	/// <summary>
	/// Pause(false) is the only path here that unfreezes time, and it also removes this object.
	/// </summary>
	public virtual void Pause(bool paused)
	{
		if (paused)
		{
			Time.timeScale = 0f;
			return;
		}
		Time.timeScale = 1f;
		see = false;
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
