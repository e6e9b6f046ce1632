/*
 * On Start, resets the global listener volume to full if this camera's object has an
 * AudioListener. It then starts the ShaderDatabase WhiteIn coroutine on that component, so the
 * coroutine lives with that component, and sets the camera background to white.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Camera))]
public class ReBirth : MonoBehaviour
{
    public virtual void Start()
    {
        AudioListener listener = camera.gameObject.GetComponent<AudioListener>();
        if (listener) AudioListener.volume = 1f;
        var shaderDatabase = GetComponent<ShaderDatabase>();
        shaderDatabase.StartCoroutine(shaderDatabase.WhiteIn());
        camera.backgroundColor = Color.white;
    }

    public virtual void Main()
    {
    }
}
