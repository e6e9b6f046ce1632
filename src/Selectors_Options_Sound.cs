/*
 * Each GUI pass draws two 0–10 scrollbars; the first maps onto AudioListener.volume (0–1) and the
 * second only stores soundpc.
 */
using UnityEngine;
[System.Serializable]
public class Selectors_Options_Sound : MonoBehaviour {

	public float soundGame;
	public float soundpc;

	public static float volume;

	public float scala;

	public void OnGUI(){
		scala = GUI.HorizontalScrollbar (new Rect (195, 263, 415, 10), AudioListener.volume*10, 0.1f, 0.0f, 10.0f);

		AudioListener.volume = scala/10;

		soundpc = GUI.HorizontalScrollbar (new Rect (195, 380, 415, 10), soundpc, 0.1f, 0.0f, 10.0f);

		}
}
