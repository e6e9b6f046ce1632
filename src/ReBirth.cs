using System;
using UnityEngine;

[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.Camera))]
public class ReBirth : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.AudioListener audio = null;
        audio = camera.gameObject.GetComponent<UnityEngine.AudioListener>();
        // AudioListener.volume is global; it is reset to full only when this camera has a
        // listener.
        if (((UnityEngine.Object) audio)) AudioListener.volume = 1f;
        var shaderDatabase = GetComponent<ShaderDatabase>();
        shaderDatabase.StartCoroutine(shaderDatabase.WhiteIn());
        camera.backgroundColor = UnityEngine.Color.white;
    }

    public virtual void Main()
    {
    }
}
