using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FadeUI : MonoBehaviour
{
	private bool showLabel;
	private Color colorLabel;
	private Rect rectLabel;
	private string text;

	public FadeUI ()
	{
	}

	public virtual void Start ()
	{
		// Placed just right of screen centre with its top 10 px above it; computed once when the
		// component starts (the engine allows no Screen query in a constructor).
		rectLabel = new Rect(Screen.width/2 + 20,Screen.height/2 - 10,200,120);
	}

	public virtual void OnGUI ()
	{
		if (showLabel)
		{
			GUI.color = colorLabel;
			GUI.Label(rectLabel, text);
		}
	}

	/// <summary>
	/// Fades the label in from transparent over about one second of frame time; it stays shown
	/// until HideObjectLabel is called.
	/// </summary>
	public virtual IEnumerator ShowObjectLabel ( string ptext  ) {
		showLabel = true;
		this.text = ptext;
		this.colorLabel = Color.white;
		this.colorLabel.a = 0;
		while (this.colorLabel.a < 1)
		{
			this.colorLabel.a = this.colorLabel.a + Time.deltaTime;
			yield return null;
		}
	}

	public virtual void HideObjectLabel (  ) {
		showLabel = false;
		this.text = string.Empty;
	}

	public virtual void Update ()
	{

	}

	public virtual void Main ()
	{

	}

}
