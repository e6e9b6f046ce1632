/*
 * Each frame casts a 5-unit ray forward. When it hits an object tagged _tag that carries
 * PickupObject, a label shows that object's type, and any other hit or a miss hides the label.
 */
using System;
using UnityEngine;

[Serializable]
public class Interaction : MonoBehaviour
{
	public Transform centerObject;
	public string _tag = "Pickup";
	public bool checkscript = true;
	public GameObject[] items;
	public MessageManager messager = new MessageManager();

	public void Update()
	{
		Vector3 direction = transform.TransformDirection(Vector3.forward);
		RaycastHit hit;
		if (Physics.Raycast(transform.position, direction, out hit, 5f))
		{
			if (hit.transform.tag == _tag)
			{
				// Checking labelObject first means the text is set only once while the label is
				// showing.
				if (!messager.labelObject)
				{
					PickupObject pickup = hit.transform.GetComponent<PickupObject>();
					messager.statictext = "Objeto: " + pickup.type;
					messager.ActiveLabelObject();
				}
			}
			else if (messager.labelObject)
			{
				messager.DeactivateLabelObject();
			}
		}
		else if (messager.labelObject)
		{
			messager.DeactivateLabelObject();
		}
	}

	public void OnGUI()
	{
	}
}
