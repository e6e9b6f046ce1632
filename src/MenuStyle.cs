/*
 * Component with no behavior of its own; its Main method is empty.
 */
using UnityEngine;

[System.Serializable]
public class MenuStyle : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
