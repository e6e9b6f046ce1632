/*
 * Deactivates its parent object while no Player-tagged collider is inside this trigger sphere.
 * Disable and Enable swap the parent-child link, so the trigger never sits inside the deactivated
 * hierarchy and keeps detecting.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(SphereCollider))]
public class DisableOutsideRadius : MonoBehaviour
{
	private GameObject target;
	private SphereCollider sphereCollider;
	private float activeRadius;

	public void Awake()
	{
		target = transform.parent.gameObject;
		sphereCollider = GetComponent<SphereCollider>();
		activeRadius = sphereCollider.radius;
		Disable();
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && target.transform.parent == transform)
		{
			Enable();
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			Disable();
		}
	}

	public void Disable()
	{
		transform.parent = target.transform.parent;
		target.transform.parent = transform;
		target.SetActiveRecursively(false);
		sphereCollider.radius = activeRadius;
	}

	public void Enable()
	{
		target.transform.parent = transform.parent;
		target.SetActiveRecursively(true);
		transform.parent = target.transform;
		// Growing the radius by 10% (for example from 10 to 11) makes the player move farther out
		// to disable than to enable.
		sphereCollider.radius = activeRadius * 1.1f;
	}
}
