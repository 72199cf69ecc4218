using UnityEngine;

/// <summary>
/// Lab window: Instance is set while the window exists (tutorials wait while it is open).
/// </summary>
public class UI_Wnd_Lab : MonoBehaviour
{
    static public UI_Wnd_Lab Instance = null;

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
