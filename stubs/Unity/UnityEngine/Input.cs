// Stand-in for the Unity engine (UnityEngine.Input): only the members the game's scripts call. The device's
// keys are the ones the host presses (EngineHost.PressKey).
namespace UnityEngine
{
    public static class Input
    {
        // True during the one frame after the key was pressed.
        public static bool GetKeyDown(KeyCode key)
        {
            return key == EngineHost.pressedKey && Time.frameCount == EngineHost.pressedFrame;
        }
    }
}
