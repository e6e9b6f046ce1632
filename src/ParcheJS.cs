/*
 * StopSound pauses every enabled AudioSource in the scene and collects the paused ones in
 * audio_Source_Component.
 */
using System;
using UnityEngine;

[Serializable]
public class ParcheJS : MonoBehaviour
{
	public UnityScript.Lang.Array audio_Source_Component;

	public ParcheJS ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void StopSound ()
	{
		Debug.Log("Entro");
		AudioSource[] sources = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
		// The list is rebuilt on each call, so it holds only the sources paused by the latest
		// call.
		audio_Source_Component = new UnityScript.Lang.Array(new object[]{ typeof(AudioSource) });
		for (int i = 0; i < sources.Length; i++) {
			if (sources[i].enabled) {
				sources[i].Pause();
				audio_Source_Component.Add(sources[i]);
			}
		}
	}

	public virtual void Main ()
	{
	}
}
