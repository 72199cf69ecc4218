using UnityEngine;

/// <summary>
/// Player info window: Instance is set while the window exists.
/// </summary>
public class UI_Wnd_PlayerInfo : MonoBehaviour
{
    static public UI_Wnd_PlayerInfo Instance = null;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(Instance, this))
            Instance = null;
    }
}
