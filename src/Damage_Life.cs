/*
 * Applies area damage around this object at intervals. Every time seconds it checks a sphere of
 * explosionRadius, and each collider found gets damage that falls off linearly with distance,
 * delivered upwards as an Apply_Damage message.
 */
using System;
using UnityEngine;

[Serializable]
public class Damage_Life : MonoBehaviour
{
	public float explosionRadius;
	public float explosionPower;
	public float explosionDamage;
	public float explosionTimeout;
	public float time;
	[HideInInspector]
	public float time_since;
	[HideInInspector]
	public bool danno;

	public Damage_Life ()
	{
		explosionRadius = 5f;
		explosionPower = 10f;
		explosionDamage = 100f;
		explosionTimeout = 2f;
	}

	public virtual void Update ()
	{
		if (Time.timeSinceLevelLoad > time_since + time) {
			time_since = Time.timeSinceLevelLoad;
			danno = true;
		}
		if (danno == true) {
			Vector3 explosionPos = transform.position;
			Collider[] colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
			foreach (Collider hit in colliders) {
				Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPos);
				float distance = Vector3.Distance(closestPoint, explosionPos);
				// Example: with radius 5, a nearest bound point 2 away gives 1 - 0.4 = 0.6, times
				// damage 100 = 60; at or beyond the radius the damage is 0.
				float hurtAmount = 1f - Mathf.Clamp01(distance / explosionRadius);
				hurtAmount *= explosionDamage;
				hit.SendMessageUpwards("Apply_Damage", hurtAmount, SendMessageOptions.DontRequireReceiver);
				danno = false;
			}
		}
	}

	public virtual void Main ()
	{

	}

}
