// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine): only the members that src/ calls.
// Nothing is rendered: each call adds a line to the frame's screen (Engine.Drawn), and buttons answer
// the frame's click (Input.click) or held point (Input.held).

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;
        static Vector2 offset;
        internal static bool clickUsed;

        static Rect Place(Rect r, string what, string content)
        {
            r = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
            Engine.screen.Add(what + " " + r + " " + content);
            return r;
        }

        static string Name(Object o)
        {
            return o ? o.name : "null";
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Place(position, "DrawTexture", Name(image));
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            Place(position, "Box", text);
        }

        /// <summary>
        /// True when the frame's click lies in the rect and no earlier button took it.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect r = Place(position, "Button", Name(style.normal.background));
            if (clickUsed || Input.click == null || !r.Contains(Input.click.Value))
                return false;
            clickUsed = true;
            return true;
        }

        /// <summary>
        /// True while the held point lies in the rect.
        /// </summary>
        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            Rect r = Place(position, "RepeatButton", Name(style.normal.background));
            return Input.held != null && r.Contains(Input.held.Value);
        }

        public static void BeginGroup(Rect position)
        {
            offset = new Vector2(position.x, position.y);
        }

        public static void EndGroup()
        {
            offset = new Vector2(0, 0);
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
        public int fontSize;
        public TextAnchor alignment;
        public Font font;
        public FontStyle fontStyle;
    }

    public enum TextAnchor
    {
        MiddleCenter
    }

    public enum FontStyle
    {
        Bold
    }

    public class GUISkin : Object
    {
    }

    public class GUITexture : Behaviour
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }
}
