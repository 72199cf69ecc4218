using UnityEngine;

/// <summary>
/// The lab's forge. ActiveMod is the mod placed in it (null while empty); Processed is set while a
/// lab process runs (MainGUI sets it when a mod's EndTime is pending).
/// </summary>
public class UI_Forge : MonoBehaviour
{
    static public UI_Mod ActiveMod = null;
    static public bool Processed = false;

    void OnDestroy()
    {
        // The mod belongs to this forge, so it leaves with the window.
        ActiveMod = null;
    }
}
