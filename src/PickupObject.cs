/*
 * Holds a pickup's type and amount; Interaction displays type on aim.
 */
using System;
using UnityEngine;

[Serializable]
public class PickupObject : MonoBehaviour
{
	public string type = string.Empty;
	public int amount;

	public void Update()
	{
	}
}
