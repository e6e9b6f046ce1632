/*
 * Plays a movie texture and loads the MenuGF scene once seven seconds of real time have passed, or
 * when Escape is pressed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Present_Video : MonoBehaviour {
    public MovieTexture movTexture;
    [HideInInspector]
    public int count;
    [HideInInspector]
    public bool state=true;
    [HideInInspector]
    public float time;
    public virtual void Update()
    {
        movTexture.Play();
        if (state)
        {
            // The start is cut down to whole seconds, so time runs ahead of the true elapsed time.
            // Example: a start at 3.8 stores 3, and the scene loads at 10.0, 6.2 s later.
            count = (int)Time.realtimeSinceStartup;
            state = false;
        }
        time = Time.realtimeSinceStartup - count;
    }

    public virtual void OnGUI()
    {
        if ( time >= 7 )
            Application.LoadLevel("MenuGF");

        Event thisEvent = Event.current;

        if (thisEvent.keyCode == KeyCode.Escape && Event.current.type == EventType.KeyDown)
        {
            Application.LoadLevel("MenuGF");
        }
    }

    public virtual void Main()
    {
    }
}
