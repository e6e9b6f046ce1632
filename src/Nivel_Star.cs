/*
 * Each frame it looks for an object tagged Loading. If one exists, this object removes itself.
 * Otherwise it sets timeScale to 1, plays every enabled AudioSource in the scene and then removes
 * itself.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Nivel_Star : MonoBehaviour {

    public GameObject loading;
    public bool flag;
    public virtual void Update()
    {
        loading = GameObject.FindWithTag("Loading");
        if (loading != null)
            DestroyObject(gameObject);
        else
            Star();
    }
    public virtual void Star()
    {
        Time.timeScale = 1;
        AudioSource[] sound = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
        foreach (AudioSource a in sound)
        {
            if (a.enabled)
            {
                a.Play();
            }
        }
        DestroyObject(gameObject);

    }

    public virtual void Main()
    {
    }
}
