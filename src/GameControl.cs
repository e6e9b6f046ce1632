/*
 * Holds game state on an object kept across level loads: the selected player number, a pending
 * load target, and flags raised by the loading screen. A loading screen registers itself through
 * UpdateLoadLevel and later sets one level flag; Update then clears that flag, destroys the
 * loading object and fades the camera in. LoadLevel fades out, waits one second, removes the
 * player and switches scenes. Some getters fill a caller-supplied array so values can come back
 * through SendMessage.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GameControl : MonoBehaviour
{
	[HideInInspector]
	public gameState myState;
	[HideInInspector]
	public bool level1;
	[HideInInspector]
	public bool back_level1;
	[HideInInspector]
	public bool level2;
	[HideInInspector]
	public bool back_level2;
	[HideInInspector]
	public bool level3;
	[HideInInspector]
	public bool level4;
	[HideInInspector]
	public bool level5;
	[HideInInspector] 
	public Loading_Nivel myLoad;
	[HideInInspector]
	public bool destroyPlayer;
	public int select;
	private GameObject selected_player;
	private GameObject menu;
	[HideInInspector]
	public string loadTo;

	public GameControl ()
	{
		myState = gameState.runing;
		destroyPlayer = true;
		select = 1;
		this.loadTo = string.Empty;
	}

	public virtual void Start ()
	{
		// Kept across scene loads so the fields set here survive into later levels.
		DontDestroyOnLoad(gameObject);
	}

	public virtual void StartFade (  ) {
		float[] par = new float[2];
		par[0] = 2;
		par[1] = 0;
		Camera.mainCamera.SendMessage("FadeIn",par);
	}

	public virtual void RegisterMenuPause (  GameObject pause ) {
		menu = pause;
	}

	public virtual IEnumerator LoadLevel (  string myScene ) {
		// Destroys the pause menu registered through RegisterMenuPause before the fade starts.
		Destroy(menu);
		float[] par = new float[2];
		par[0] = 1;
		par[1] = 1;
		Camera.mainCamera.SendMessage("FadeOut", par);
		// The player is looked up before the wait and destroyed after it, so it stays in the scene
		// during the one-second fade.
		GameObject player = GameObject.FindWithTag("Player");
		yield return new WaitForSeconds(1);
		Destroy(player);
		Application.LoadLevel(myScene);
	}

	/// <summary>
	/// Goes through the level's loading screen, e.g. Nivel1 -> Loading_Nivel1.
	/// </summary>
	public virtual void RestartLevel ( string level ) {
		StartCoroutine(LoadLevel("Loading_" + level));
	}

	public virtual int GetSelected (  ) {
		return select;
	}

	/// <summary>
	/// Returns the value through a one-element array so SendMessage callers can read it; result
	/// needs at least one slot.
	/// </summary>
	public virtual void GetSelected2 ( int[] result ) {
		result[0] = this.select;
	}

	public virtual void SetLoadTo ( string nombre ) {
		this.loadTo = nombre;
	}

	/// <summary>
	/// Like GetSelected2, this writes into result[0], so result needs at least one slot.
	/// </summary>
	public virtual void GetLoadTo ( string[] result ) {
		result[0] = this.loadTo;
	}

	public virtual void SetPlayer ( GameObject player1 ) {
		selected_player = player1;
	}

	public virtual void UpdateLoadLevel ( Loading_Nivel pload ) {
		myLoad = pload;
	}

	public virtual void UpdateDestroyPlayer ( bool destroy ) {
		this.destroyPlayer = destroy;
	}

	public virtual bool IsDestroyPlayer (  ) {
		return this.destroyPlayer;
	}

	public virtual void PlayerDie (  ) {
		GameObject player = GameObject.FindWithTag("Player");
		Destroy(player);
	}

	public virtual void Update ()
	{
		// Each flag is a one-shot request from Loading_Nivel, and handling it needs myLoad to have
		// been registered through UpdateLoadLevel.
		if (level1)
		{
			level1 = false;
			Destroy(myLoad.gameObject);
			StartFade();
		}
		if (level2)
		{
			level2 = false;
			Destroy(myLoad.gameObject);
			StartFade();
		}
		if (level3)
		{
			level3 = false;
			Destroy(myLoad.gameObject);
			StartFade();
		}
		if (level4)
		{
			level4 = false;
			Destroy(myLoad.gameObject);
			StartFade();
		}
		if (level5)
		{
			level5 = false;
			Destroy(myLoad.gameObject);
			StartFade();
		}
	}

	public virtual void CanPlayer ( int numberPlayer ) {
		select = numberPlayer;
	}

	/// <summary>
	/// Moves the player stored by SetPlayer onto obj's position and rotation, so SetPlayer must run
	/// first.
	/// </summary>
	public virtual void ChargePlayer ( GameObject obj ) {
		selected_player.transform.position = obj.transform.position;
		selected_player.transform.rotation = obj.transform.rotation;
	}

	public virtual void Main ()
	{

	}

}
