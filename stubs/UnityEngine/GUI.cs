// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn: each call is answered
// from the mouse and kept in GUI.drawn for the frame, so a host can see what a script drew.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle button = new GUIStyle();
        public GUIStyle window = new GUIStyle();
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        /// One element drawn during the frame's GUI pass.
        public class Drawn
        {
            public string kind;
            public Rect rect;
            public string text;
            public GUIStyle style;
        }

        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static GUISkin skin = new GUISkin();

        static Vector2 origin;
        static bool dragRequested;
        static int? draggedWindow;

        internal static void BeginFrame()
        {
            drawn.Clear();
        }

        // GUI y runs down from the top of the screen, and inside a window from its corner.
        static Vector2 Mouse(Vector3 screen)
        {
            return new Vector2(screen.x, Screen.height - screen.y) - origin;
        }

        static void Record(string kind, Rect rect, string text, GUIStyle style)
        {
            drawn.Add(new Drawn { kind = kind, rect = new Rect(rect.x + origin.x, rect.y + origin.y, rect.width, rect.height), text = text, style = style });
        }

        /// True on the frame the left button is released inside the rect.
        public static bool Button(Rect position, GUIContent content)
        {
            Record("Button", position, content.text, skin.button);
            return Input.GetMouseButtonUp(0) && position.Contains(Mouse(Input.mousePosition));
        }

        public static bool Button(Rect position, string text)
        {
            return Button(position, new GUIContent(text));
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            Record("Box", position, text, style);
        }

        public static string TextArea(Rect position, string text)
        {
            Record("TextArea", position, text, null);
            return text;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content)
        {
            return Window(id, clientRect, func, content, skin.window);
        }

        /// Calls the window's function; while the window is dragged (DragWindow) it follows the mouse.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content, GUIStyle style)
        {
            Record("Window", clientRect, content.text, style);
            Vector2 outer = origin;
            origin = outer + clientRect.position;
            dragRequested = false;
            func(id);
            origin = outer;
            if (dragRequested && Input.GetMouseButtonDown(0) && clientRect.Contains(Mouse(Input.mousePosition)))
                draggedWindow = id;
            else if (draggedWindow == id)
            {
                if (Input.GetMouseButton(0))
                    clientRect.position += Mouse(Input.mousePosition) - Mouse(Input.mousePositionBefore);
                else
                    draggedWindow = null;
            }
            return clientRect;
        }

        public static void DragWindow()
        {
            dragRequested = true;
        }
    }
}
