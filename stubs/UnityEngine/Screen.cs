// Part of the stand-in for the Unity engine: the screen (nothing is drawn) and input (no device: only
// the keys and mouse buttons that the host presses, stubs/Player's `key` and `mouse`).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum KeyCode
    {
        None = 0,
        A = 97, B = 98, F = 102, I = 105, J = 106, K = 107, L = 108, O = 111, U = 117, Y = 121,
        F1 = 282,
        Mouse0 = 323
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }

        public static Touch GetTouch(int index)
        {
            throw new System.ArgumentException("Index out of bounds.");
        }

        // A key or mouse button pressed by the host is down during the next frame only, as a quick
        // press on a desktop: pressed and released before the frame after.
        static int pressFrame = -1;
        static KeyCode pressedKey;
        static int pressedButton = -1;

        public static void PressKey(KeyCode key)
        {
            pressFrame = Time.frameCount;
            pressedKey = key;
            pressedButton = -1;
        }

        public static void PressMouseButton(int button)
        {
            pressFrame = Time.frameCount;
            pressedKey = KeyCode.None;
            pressedButton = button;
        }

        public static bool GetKey(KeyCode key) { return GetKeyDown(key); }
        public static bool GetKeyDown(KeyCode key) { return pressFrame == Time.frameCount && key != KeyCode.None && key == pressedKey; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return GetMouseButtonDown(button); }
        public static bool GetMouseButtonDown(int button) { return pressFrame == Time.frameCount && button == pressedButton; }
        public static float GetAxis(string axisName) { return 0f; }
    }

    public static class SystemInfo
    {
        public static int systemMemorySize { get { return (int)(System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }
}
