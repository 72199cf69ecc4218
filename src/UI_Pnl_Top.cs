using UnityEngine;

/// <summary>
/// Top bar of the main menu (MainGUI's Top, TopCoCr, TopCoCrEn); the game's code only toggles its object.
/// </summary>
public class UI_Pnl_Top : MonoBehaviour
{
}
