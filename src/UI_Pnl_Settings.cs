using UnityEngine;

/// <summary>
/// Settings panel: Instance is set while the panel exists.
/// </summary>
public class UI_Pnl_Settings : MonoBehaviour
{
    static public UI_Pnl_Settings Instance = null;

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
