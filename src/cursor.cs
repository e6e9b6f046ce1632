/*
 * Hides the system mouse cursor whenever Main is invoked.
 */
using System;
using UnityEngine;

[Serializable]
public class cursor : MonoBehaviour
{
	public virtual void Main ()
	{
		Screen.showCursor = false;
	}
}
