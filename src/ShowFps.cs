/*
 * Counts frames and, once more than updateInterval seconds of real time have passed, writes the
 * average frame time in milliseconds and the FPS into a GUIText. The GUIText sits on a hidden
 * object created at the first report. It runs in the editor too, and OnDisable destroys that
 * object.
 */
using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ShowFps : MonoBehaviour
{
    private GUIText gui;
    private float updateInterval;
    private double lastInterval;
    private int frames;

    public ShowFps()
    {
        updateInterval = 1f;
    }

    public virtual void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    public virtual void OnDisable()
    {
        if (gui) DestroyImmediate(gui.gameObject);
    }

    public virtual void Update()
    {
        frames++;
        var time = Time.realtimeSinceStartup;
        if (time > lastInterval + updateInterval)
        {
            if (!gui)
            {
                var go = new GameObject("FPS Display", new Type[] {typeof(GUIText)});
                // HideAndDontSave keeps the object out of the hierarchy and out of saved scenes,
                // which is why OnDisable has to destroy it explicitly.
                go.hideFlags = HideFlags.HideAndDontSave;
                go.transform.position = new Vector3(0f, 0f, 0f);
                gui = go.guiText;
                gui.pixelOffset = new Vector2(100f, 300f);
            }

            // Example: 120 frames over 2.0 s gives 60.00 FPS, and 1000 / 60 gives 16.7 ms.
            var fps = (float) (frames / (time - lastInterval));
            // The divisor is clamped to at least 0.00001 so the division stays finite.
            var ms = 1000.0F / Mathf.Max(fps, 0.00001F);
            gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";
            frames = 0;
            lastInterval = time;
        }
    }

    public virtual void Main()
    {
    }
}
