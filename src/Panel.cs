/*
 * Draws an objectives list in the top-right corner, toggled by Tab while the game is not paused.
 * The first objective is always listed. Each later one appears when it is marked visible or when
 * the one before it is done. Secondary objectives are indented, and each row shows the enable or
 * disable icon for its cumplido state.
 */
using System;
using UnityEngine;

[Serializable]
public class Panel : MonoBehaviour
{
	public Texture2D background;
	public Texture2D enable;
	public Texture2D disable;
	public GUISkin mySkin;
	[HideInInspector]
	public int id;
	[HideInInspector]
	public bool see;
	public Objetivo[] objetivos;

	public Panel ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void OnGUI ()
	{
		// A timeScale of 0 means paused, as on the loading screen, so nothing is drawn then.
		if (Time.timeScale != 0) {
			Event e = Event.current;
			if (e.keyCode == KeyCode.Tab && Event.current.type == EventType.KeyDown)
			if (!see) {
				see = true;
			}
			else {
				see = false;
			}
			if (see == true) {
				GUI.DrawTexture(new Rect(563, 0, 237, 200), background);
				int l = objetivos.Length;
				float des;
				des = 0;
				// Rows step 23 px down from y 40, so row 2 sits at y 86, and a secondary row
				// shifts 15 px right.
				for (int i = 0; i < l; i++) {
					if (objetivos[i].secundario == true && i > 0) {
						des = 15;
					}
					else {
						des = 0;
					}
					if (i == 0) {
						if (!(objetivos[i].cumplido)) GUI.DrawTexture(new Rect(570 + des, 40 + i * 23, 16, 16), disable);
						else GUI.DrawTexture(new Rect(570 + des, 40 + i * 23, 16, 16), enable);
						GUI.skin = mySkin;
						GUI.Label(new Rect(590 + des, 38 + i * 23, 210, 20), objetivos[i].description);
					}
					else {
						if (objetivos[i].visibilidad == true || objetivos[i - 1].cumplido == true) {
							if (!(objetivos[i].cumplido)) GUI.DrawTexture(new Rect(570 + des, 40 + i * 23, 16, 16), disable);
							else GUI.DrawTexture(new Rect(570 + des, 40 + i * 23, 16, 16), enable);
							GUI.skin = mySkin;
							GUI.Label(new Rect(590 + des, 38 + i * 23, 210, 20), objetivos[i].description);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// id arrives through SendMessage and must be a valid index into objetivos.
	/// </summary>
	public virtual void Objetivo_Cumplido ( int id  ) {
		objetivos[id].cumplido = true;
	}

	public virtual void Main ()
	{

	}
}
