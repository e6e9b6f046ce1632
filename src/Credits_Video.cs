/*
 * Keeps the assigned movie texture looping, and calls Play on it again every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Credits_Video : MonoBehaviour
{
	public MovieTexture movTexture;

	public virtual void Update()
	{
		movTexture.loop = true;
		movTexture.Play();
	}

	public virtual void Main()
	{
	}
}
