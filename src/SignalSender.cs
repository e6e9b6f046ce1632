using System;
using UnityEngine;

/// <summary>
/// Sends OnSignal to every receiver object.
/// </summary>
[Serializable]
public class SignalSender
{
	public GameObject[] receivers;

	public virtual void SendSignals(MonoBehaviour sender)
	{
		foreach (GameObject receiver in receivers)
		{
			if (receiver)
				receiver.SendMessage("OnSignal", sender, SendMessageOptions.DontRequireReceiver);
		}
	}
}
