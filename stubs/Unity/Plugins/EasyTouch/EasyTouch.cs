// Stand-in for the EasyTouch plug-in (EasyTouch): only the members the game's scripts call.
// The player gives no touch gestures, so the events are kept but never raised.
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
}
