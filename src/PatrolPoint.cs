/*
 * Records the object's world position once, at Awake, in position.
 */
using System;
using UnityEngine;

[Serializable]
public class PatrolPoint : MonoBehaviour
{
	public Vector3  position;

	public void Awake()
	{
		position = transform.position;
	}
}
