/*
 * Exposes Spawner.Destroy, a static call that hands the object to UnityEngine.Object.Destroy.
 */
using UnityEngine;

[System.Serializable]
public class Spawner : MonoBehaviour
{
	public static void Destroy(GameObject objectToDestroy)
	{
		UnityEngine.Object.Destroy(objectToDestroy);
	}
}
