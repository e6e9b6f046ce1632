// Stand-in for the Unity engine's built-in components and assets (UnityEngine): audio, camera,
// animation, particles, GUI text, textures and skins. Audio and movies only keep their state
// and report what starts; nothing is heard or rendered.
using System;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Nothing is heard: Play only sets isPlaying and records a "sound:" happening, where
            // Unity plays the clip.
            isPlaying = true;
            Engine.Happen("sound: " + name);
        }

        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);

        public static Camera mainCamera => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Animation : Behaviour
    {
        private string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name) => playing == name;
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
    }

    public class Rigidbody : Component { }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class MovieTexture : Texture
    {
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class GUISkin : Object { }

    public enum QualityLevel { Fastest = 0, Fast = 1, Simple = 2, Good = 3, Beautiful = 4, Fantastic = 5 }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Good;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 800 by 600 here, where Unity reports the actual screen or window
        /// size.
        /// </summary>
        public static int width => 800;
        public static int height => 600;
        public static bool showCursor = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Happen("log: " + message);
        public static void LogError(object message) => Engine.Happen("error: " + message);
    }
}
