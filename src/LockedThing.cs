using System;
using UnityEngine;

[System.Serializable]
public class LockedThing : MonoBehaviour
{
    public Lock[] locks;
    public SignalSender conditionalSignal;

    /// <summary>
    /// Sends conditionalSignal only when every lock is open; with an empty locks array it always
    /// sends.
    /// </summary>
    public virtual void OnSignal()
    {
        var anyLock = false;
        var lockList = locks;
        for (int i = 0, count = lockList.Length; i < count; ++i)
        {
            var currentLock = lockList[i];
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
