/*
 * Each frame sets isNear when the first Player-tagged object is closer than nearDistance; Radar
 * reads it when checkSupplyScript is set.
 */
using System;
using UnityEngine;

[Serializable]
public class SupplySc : MonoBehaviour
{
	public bool isNear;
	public float nearDistance = 30f;

	public void Start()
	{
	}

	public void Update()
	{
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		GameObject player = players[0];
		float distance = Vector3.Distance(player.transform.position, transform.position);
		isNear = distance < nearDistance;
	}
}
