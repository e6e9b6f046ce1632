/*
 * On OnSignal, sends conditionalSignal only when no Lock in locks is still locked; with an empty
 * array it always sends.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LockedThing : MonoBehaviour
{
    public Lock[] locks;
    public SignalSender conditionalSignal;

    public virtual void OnSignal()
    {
        var anyLock = false;
        // The loop does not stop at the first locked entry, but the result is the same.
        for (int i = 0; i < locks.Length; ++i)
        {
            var currentLock = locks[i];
            if (currentLock.locked)
                anyLock = true;
        }

        if (!anyLock)
            conditionalSignal.SendSignals(this);
    }

    public virtual void Main()
    {
    }
}
