using UnityEngine;

/// <summary>
/// Revive panel of the HUD (GameGUI.Revive); nothing in the game's code calls into it.
/// </summary>
public class UI_Pnl_Revive : MonoBehaviour
{
}
