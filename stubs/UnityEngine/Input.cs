// Stands in for Unity's input: the host presses the mouse button at a screen point for one frame;
// there are no touches.
namespace UnityEngine
{
    public static class Input
    {
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return 0; } }

        // The host's handle: the button is down at this screen point during the next frame
        public static void Press(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            mouseDown = true;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static Touch GetTouch(int index)
        {
            return new Touch();
        }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
}
