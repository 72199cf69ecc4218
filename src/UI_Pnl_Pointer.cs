using UnityEngine;

/// <summary>
/// HUD pointer panel with the three special buttons (GameGUI's GreenB, YellowB, RedB). While a
/// special runs they are off; afterwards each is on again while its colour has orbs left.
/// </summary>
public class UI_Pnl_Pointer : MonoBehaviour
{
    static public UI_Pnl_Pointer Instance = null;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(Instance, this))
            Instance = null;
    }

    public void DisableSpecial()
    {
        if (!GameGUI.Instance)
            return;

        GameGUI.Instance.GreenB.interactable = false;
        GameGUI.Instance.YellowB.interactable = false;
        GameGUI.Instance.RedB.interactable = false;
    }

    /// <summary>
    /// Also Unity's message: showing the panel turns the buttons on by the orb counts.
    /// </summary>
    public void OnEnable()
    {
        Instance = this;

        if (!GameGUI.Instance)
            return;

        GameGUI.Instance.GreenB.interactable = ShipContol.GreenActive > 0;
        GameGUI.Instance.YellowB.interactable = ShipContol.YellowActive > 0;
        GameGUI.Instance.RedB.interactable = ShipContol.RedActive > 0;
    }
}
