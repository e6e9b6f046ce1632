/*
 * Starts locked; the first OnSignal unlocks it and sends unlockedSignal, and later signals do
 * nothing. LockedThing reads the locked flag.
 */
using UnityEngine;

[System.Serializable]
public class Lock : MonoBehaviour
{
    public bool locked;
    public SignalSender unlockedSignal;

    public Lock()
    {
        locked = true;
    }

    public virtual void OnSignal()
    {
        if (locked)
        {
            locked = false;
            unlockedSignal.SendSignals(this);
        }
    }

    public virtual void Main()
    {
    }
}
