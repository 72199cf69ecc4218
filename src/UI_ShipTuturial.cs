using UnityEngine;

/// <summary>
/// Ship control tutorial shown over a level. IsShow is true while it is shown, and TapControl
/// ignores touches meanwhile.
/// </summary>
public class UI_ShipTuturial : MonoBehaviour
{
    static public bool IsShow = false;

    void OnEnable()
    {
        IsShow = true;
    }

    void OnDisable()
    {
        IsShow = false;
    }
}
