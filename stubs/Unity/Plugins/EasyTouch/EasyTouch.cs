// Stand-in for the EasyTouch plug-in (EasyTouch): only the members the game's scripts call, and the host's
// touches (Touch, stand-in only), which raise the gesture events as the plug-in does for a finger.
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
    public delegate void TouchStartHandler(Gesture gesture);
    public delegate void TouchDownHandler(Gesture gesture);
    public delegate void TouchUpHandler(Gesture gesture);
    public delegate void DragStartHandler(Gesture gesture);
    public delegate void DragEndHandler(Gesture gesture);
    public delegate void PinchInHandler(Gesture gesture);
    public delegate void PinchOutHandler(Gesture gesture);

    public static event TouchStartHandler On_TouchStart;
    public static event TouchDownHandler On_TouchDown;
    public static event TouchUpHandler On_TouchUp;
    public static event DragStartHandler On_DragStart;
    public static event DragEndHandler On_DragEnd;
    public static event PinchInHandler On_PinchIn;
    public static event PinchOutHandler On_PinchOut;

    public static EasyTouch instance;

    private static bool sEnabled = true;

    private void Awake() { instance = this; }

    public static void SetEnabled(bool enable) { sEnabled = enable; }

    public static bool GetEnabled() { return sEnabled; }

    public static int GetTouchCount() { return 0; }

    /// <summary>
    /// Stand-in only: one finger on the object, at its place (the screen is the world's plane here), moved by
    /// delta screen pixels (a drag when it moves: it starts at the first tenth of the way; the finger, still down,
    /// is then at the end of it) and lifted.
    /// </summary>
    public static void Touch(GameObject pickObject, Vector2 delta)
    {
        if (!sEnabled)
            return;
        Vector2 at = pickObject.transform.position;
        On_TouchStart?.Invoke(new Gesture { pickObject = pickObject, position = at, startPosition = at, touchCount = 1 });
        if (delta.x != 0f || delta.y != 0f)
        {
            On_DragStart?.Invoke(new Gesture { pickObject = pickObject, position = at + delta * 0.1f, startPosition = at, touchCount = 1 });
            On_TouchDown?.Invoke(new Gesture { pickObject = pickObject, position = at + delta, startPosition = at, touchCount = 1 });
            On_DragEnd?.Invoke(new Gesture { pickObject = pickObject, position = at + delta, startPosition = at, touchCount = 1 });
        }
        On_TouchUp?.Invoke(new Gesture { pickObject = pickObject, position = at + delta, startPosition = at, touchCount = 1 });
    }
}
