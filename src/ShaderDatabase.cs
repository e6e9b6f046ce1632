using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// The camera's fades: a full-screen cover over the camera's view, behind the game's other GUI.
/// FadeIn and FadeOut take par[0] seconds to bring the black cover to opacity par[1]; WhiteIn
/// clears a white one.
/// </summary>
[Serializable]
public class ShaderDatabase : MonoBehaviour
{
	public Texture2D cover;
	private Color coverColor = Color.clear;
	private float from;
	private float to;
	private float length;
	private float elapsed;

	public virtual void FadeIn(float[] par)
	{
		Fade(Color.black, 1, par[1], par[0]);
	}

	public virtual void FadeOut(float[] par)
	{
		Fade(Color.black, coverColor.a, par[1], par[0]);
	}

	public virtual IEnumerator WhiteIn()
	{
		Fade(Color.white, 1, 0, 1);
		while (coverColor.a > 0)
			yield return null;
	}

	private void Fade(Color color, float start, float target, float seconds)
	{
		coverColor = color;
		coverColor.a = start;
		from = start;
		to = target;
		length = seconds;
		elapsed = 0;
	}

	public virtual void Update()
	{
		if (coverColor.a == to)
			return;
		elapsed += Time.deltaTime;
		coverColor.a = elapsed >= length ? to : from + (to - from) * elapsed / length;
	}

	public virtual void OnGUI()
	{
		if (coverColor.a <= 0)
			return;
		GUI.depth = 100;
		GUI.color = coverColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), cover);
	}
}
