using UnityEngine;

/// <summary>
/// Mission-complete panel of the HUD (GameGUI.MissionComplete); nothing in the game's code calls into it.
/// </summary>
public class UI_Pnl_MissionComplete : MonoBehaviour
{
}
