// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.GUI): controls react to the
// current event, and what the Repaint pass draws is kept in Engine.Drawn in place of a renderer.
using System;

namespace UnityEngine
{
    public struct Drawn
    {
        public string What;   // texture name, or label text
        public Rect Rect;     // on screen, after GUI.matrix
        public Color Color;
        public override string ToString() => $"{What} {Rect}" + (Color.a < 1f ? $" alpha {Color.a:F2}" : "");
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static GUISkin skin;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static int depth;

        // Each OnGUI call starts from the default state, as in Unity.
        internal static void Begin()
        {
            color = Color.white;
            skin = null;
            matrix = Matrix4x4.identity;
        }

        private static bool Repainting => Event.current != null && Event.current.type == EventType.Repaint;

        private static void Draw(string what, Rect rect)
        {
            if (!Repainting) return;
            Vector3 corner = matrix.MultiplyPoint(new Vector3(rect.x, rect.y, 0f));
            Engine.Drawn.Add(new Drawn { What = what, Rect = new Rect(corner.x, corner.y, rect.width, rect.height), Color = color });
        }

        public static void DrawTexture(Rect position, Texture image) => Draw(image ? image.name : "(no texture)", position);
        public static void Label(Rect position, string text) => Draw(text, position);
        public static void Label(Rect position, Texture image) => Draw(image ? image.name : "(no texture)", position);

        public static void SetNextControlName(string name) { }
        public static void FocusControl(string name) { }

        // A key press with a printable character adds it; Backspace takes the last one away.
        public static string TextField(Rect position, string text)
        {
            Event e = Event.current;
            if (e != null && e.type == EventType.KeyDown)
            {
                if (e.keyCode == KeyCode.Backspace && text.Length > 0) text = text.Substring(0, text.Length - 1);
                else if (e.character >= ' ' && !char.IsControl(e.character)) text += e.character;
            }
            Draw(text, position);
            return text;
        }

        // A press or drag inside the bar puts the value under the pointer, within the range less the thumb.
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
        {
            Event e = Event.current;
            if (e != null && (e.type == EventType.MouseDown || e.type == EventType.MouseDrag) && position.Contains(e.mousePosition))
            {
                float v = leftValue + (e.mousePosition.x - position.x) / position.width * (rightValue - leftValue);
                value = Math.Clamp(v, Math.Min(leftValue, rightValue - size), Math.Max(leftValue, rightValue - size));
            }
            Draw($"scrollbar {value:0.##}", position);
            return value;
        }
    }
}
