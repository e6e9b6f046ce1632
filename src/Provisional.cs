/*
 * Loads the MenuGF scene whenever a GUI event carries the Escape key code, whatever the event
 * type.
 */
using UnityEngine;


[System.Serializable]
public class Provisional : MonoBehaviour {

    public virtual void OnGUI()
    {
        Event thisEvent = Event.current;

        if (thisEvent.keyCode == KeyCode.Escape)
        {
            Application.LoadLevel("MenuGF");
        }
    }

    public virtual void Main()
    {
    }
}
