/*
 * Plays this object's audio when the MenuGF scene is active and stops it in any scene outside the
 * listed menu scenes. The static acti flag makes Play run once per entry into the menu rather than
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_Sound : MonoBehaviour
{
	public static string loadedLevelName;
	public static bool acti = true;

	public Menu_Sound ()
	{
	}

	public virtual void Update ()
	{
		// Called every frame, this keeps the object and its music alive between menu scenes.
		DontDestroyOnLoad(gameObject);
		if (acti == true && Application.loadedLevelName == "MenuGF") {
			audio.Play();
			acti = false;
			Debug.Log("se activo");
		}
		if (Application.loadedLevelName != "MenuGF" && Application.loadedLevelName != "MenuGF_Credits" && Application.loadedLevelName != "MenuGF_Identification" && Application.loadedLevelName != "MenuGF_Load" && Application.loadedLevelName != "MenuGF_Options" && Application.loadedLevelName != "MenuGF_Options_Controler" && Application.loadedLevelName != "MenuGF_Options_Sound" && Application.loadedLevelName != "MenuGF_Options_Video" && Application.loadedLevelName != "MenuGF_Perfil") {
			audio.Stop();
			acti = true;
			Debug.Log("Entroooooooo");
		}
	}

	public virtual void Main ()
	{

	}
}
