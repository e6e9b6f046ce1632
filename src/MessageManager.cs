using System;
using UnityEngine;

/// <summary>
/// Shows statictext through a FadeUI on its own object while labelObject exists.
/// </summary>
[Serializable]
public class MessageManager
{
	public GameObject labelObject;
	public string statictext = string.Empty;

	public virtual void ActiveLabelObject()
	{
		labelObject = new GameObject("Label", typeof(FadeUI));
		FadeUI fade = labelObject.GetComponent<FadeUI>();
		fade.StartCoroutine(fade.ShowObjectLabel(statictext));
	}

	public virtual void DeactivateLabelObject()
	{
		labelObject.GetComponent<FadeUI>().HideObjectLabel();
		UnityEngine.Object.Destroy(labelObject);
		labelObject = null;
	}
}
