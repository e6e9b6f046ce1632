using System;
using UnityEngine;

[Serializable]
public class EnemyAI : MonoBehaviour
{
	public bool isChasing;
	public float chaseDistance = 30f;

	public void Update()
	{
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		GameObject player = players[0];
		float distance = Vector3.Distance(player.transform.position, transform.position);
		// Chasing means strictly closer than chaseDistance, like ObjectiveSc and SupplySc.
		isChasing = distance < chaseDistance;
	}
}
