// Stand-in for Unity's engine (UnityEngine): enums Space, ForceMode, KeyCode, RuntimePlatform, with Unity's values.
namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    public enum KeyCode
    {
        Space = 32,
        Mouse0 = 323,
        Mouse6 = 329
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11
    }
}
