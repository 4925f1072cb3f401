// Stand-in for the Unity engine's small enums (UnityEngine.RuntimePlatform, WrapMode, ...): only the values the game's scripts use.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public enum Space
    {
        World = 0,
        Self = 1
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2
    }

    public enum TextureWrapMode
    {
        Clamp = 1
    }

    public enum FilterMode
    {
        Bilinear = 1
    }

    public enum CameraClearFlags
    {
        Depth = 3
    }
}
