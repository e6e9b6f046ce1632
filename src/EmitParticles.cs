/*
 * Turns on emission of this object's legacy particle emitter when OnSignal arrives.
 */
using UnityEngine;

[System.Serializable]
public class EmitParticles : MonoBehaviour
{
    public virtual void OnSignal()
    {
        particleEmitter.emit = true;
    }

    public virtual void Main()
    {
    }
}
