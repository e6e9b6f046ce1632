/*
 * Passes the assigned objectToDestroy to Spawner.Destroy whenever OnSignal is received.
 */
using UnityEngine;

[System.Serializable]
public class DestroyObject : MonoBehaviour
{
    public GameObject objectToDestroy;

    public virtual void OnSignal()
    {
        Spawner.Destroy(objectToDestroy);
    }

    public virtual void Main()
    {
    }
}
