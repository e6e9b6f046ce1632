/*
 * Keeps this object at the offset from target measured in Awake. Reapplying it in LateUpdate
 * follows the target after its own Update has moved it; rotation is not copied.
 */
using UnityEngine;

[System.Serializable]
public class StaticFollower : MonoBehaviour
{
    public Transform target;
    private Vector3 relativePos;

    public StaticFollower()
    {
    }

    public virtual void Awake()
    {
        // target must already be assigned when Awake runs, since the offset is read only once
        // here.
        relativePos = transform.position - target.position;
    }

    public virtual void LateUpdate()
    {
        transform.position = target.position + relativePos;
    }

    public virtual void Main()
    {
    }
}
