using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// How the ship follows the finger: Non (not steered, e.g. after game over) or Relative.
/// </summary>
public enum ShipControlType
{
    Non,
    Relative,
}

/// <summary>
/// The player's ship. Instance and Player point at it from its Start until it is destroyed. The
/// statics are the level's shared input and special-ability state: ButtonDown (a HUD button is
/// held), BonusUsed (a special is running) and the orbs gathered for each special colour.
/// </summary>
public class ShipContol : MonoBehaviour
{
    public static ShipContol Instance;
    public static GameObject Player;

    public static bool ButtonDown;
    public static bool BonusUsed;

    public static int GreenActive;
    public static int YellowActive;
    public static int RedActive;

    public ShipControlType ControlType = ShipControlType.Relative;

    public int Health = 100;
    public int _health;

    public Sprite MainPic;

    public ModSlot[] Slots = new ModSlot[0];

    public Turret[] OriginalTurrets = new Turret[0];

    public List<GameObject> FxLst = new List<GameObject>();

    void Start()
    {
        Instance = this;
        Player = gameObject;
        _health = Health;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
            Player = null;
        }
    }

    public void DeActivateTurrets()
    {
        foreach (Turret t in OriginalTurrets)
        {
            t.enabled = false;
        }
    }

    /// <summary>
    /// Applies the mods' percent bonuses to a turret, as FireFly does for SuperPowerFireFly:
    /// rofAdd shortens its Time, dmgAdd raises its Damage. Returns the new values.
    /// </summary>
    public static void AddModsTurrets(float rofAdd, float dmgAdd, Turret turret, out float time, out float damage)
    {
        turret.Time -= turret.Time * rofAdd / 100;
        turret.Damage += turret.Damage * dmgAdd / 100;

        time = turret.Time;
        damage = turret.Damage;
    }

    /// <summary>
    /// Shows each colour's "ready" mark on the HUD while that colour has orbs left.
    /// </summary>
    public void OrbReady()
    {
        GameGUI gui = GameGUI.Instance;
        if (!gui)
            return;

        if (gui.OrbGreenReady)
            gui.OrbGreenReady.SetActive(GreenActive > 0);
        if (gui.OrbYelowReady)
            gui.OrbYelowReady.SetActive(YellowActive > 0);
        if (gui.OrbRedReady)
            gui.OrbRedReady.SetActive(RedActive > 0);
    }
}
