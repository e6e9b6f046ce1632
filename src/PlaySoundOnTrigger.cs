/*
 * Plays the required AudioSource whenever any collider enters this trigger. With onlyPlayOnce set,
 * as it is by default, only the first entry plays.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class PlaySoundOnTrigger : MonoBehaviour
{
    public bool onlyPlayOnce;
    private bool playedOnce;

    public PlaySoundOnTrigger()
    {
        onlyPlayOnce = true;
    }

    public virtual void OnTriggerEnter()
    {
        // playedOnce is set on every play, so clearing onlyPlayOnce later at once re-enables
        // playback.
        if (playedOnce && onlyPlayOnce) return;
        audio.Play();
        playedOnce = true;
    }

    public virtual void Main()
    {
    }
}
