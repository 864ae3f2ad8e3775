// Stand-in for the engine's input system: the host sets the current keyboard and presses Enter
// for one frame.
namespace UnityEngine.InputSystem
{
    public class Keyboard
    {
        public static Keyboard current { get; set; }

        public KeyControl enterKey { get; } = new KeyControl();
    }

    public class KeyControl
    {
        public bool wasPressedThisFrame { get; set; }
    }
}
