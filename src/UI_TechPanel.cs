using UnityEngine;

/// <summary>
/// Tech panel of the main menu (MainGUI.tp); MainGUI.Tech only shows its object.
/// </summary>
public class UI_TechPanel : MonoBehaviour
{
}
