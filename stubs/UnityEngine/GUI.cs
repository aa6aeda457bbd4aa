// Stand-in for the Unity engine: the immediate GUI. Buttons answer the click of the click pass; the draw
// pass records each texture and button in Engine.Drawn, since there is no screen to draw on.
namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class Event
    {
        public static Event current { get; } = new Event();

        /// <summary>GUI point, y from the top.</summary>
        public Vector2 mousePosition;
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>True in the click pass when the click falls inside the rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Draw(style.name, position);
            return Engine.clicking && position.Contains(Event.current.mousePosition);
        }

        public static void DrawTexture(Rect position, Texture image) => Engine.Draw(image.name, position);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Engine.Draw(image.name, position);
    }

    public static class GUIUtility
    {
        /// <summary>Turns what this OnGUI draws next; all pivots here are the screen's centre.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => Engine.guiAngle += angle;
    }
}
