/*
 * Rotates about the local z axis at speed degrees per second, so the default 4 takes 90 s for a
 * full turn. The visibility callbacks turn Update off while no camera renders the object.
 */
using UnityEngine;

[System.Serializable]
public class SimpleRotate : MonoBehaviour
{
    public float speed;

    public SimpleRotate()
    {
        speed = 4f;
    }

    public virtual void OnBecameVisible()
    {
        enabled = true;
    }

    public virtual void OnBecameInvisible()
    {
        enabled = false;
    }

    public virtual void Update()
    {
        transform.Rotate(0f, 0f, Time.deltaTime*speed);
    }

    public virtual void Main()
    {
    }
}
