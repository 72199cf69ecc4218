/*
 * Runs the ship's three special abilities, started by the green, yellow and red GUI buttons or, in
 * Update, once a charge counter reaches 2. Each Special method checks its counter and the shared
 * ShipContol.BonusUsed flag, spends one charge and starts a coroutine. BonusUsed stays true until
 * that coroutine ends or OnDisable resets it, so only one special runs at a time. Green heals the
 * ship in steps. Yellow and red switch off the ship's original turrets and show a replacement
 * turret set for a fixed time. Start wires the buttons, hides both replacement sets and applies
 * the installed module bonuses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FireFly : MonoBehaviour
{
    public Animator SuperAnim;

    public int HealthRegen = 50;
    public float RegenTimer = 1.0f;
    public int RegenCount = 3;

    public Animator HealAnim;

    public float DelayTimeHealOf = 0.2f;

    public GameObject GoTurrets2;
    public float Time2;

    public GameObject GoTurrets3;
    public float Time3;

    public PlaySound SoundSuper1;
    public PlaySound SoundSuper2;
    public PlaySound SoundSuper3;

    /// <summary>
    /// Cached in Start so OnDestroy can detach the listeners from the same buttons.
    /// </summary>
    Button GreenB, YellowB, RedB;
    UnityEngine.Events.UnityAction S1, S2, S3;

    /// <summary>
    /// Sums of the Rate and Damage bonuses of every installed module, used as percentages.
    /// </summary>
    float rofAdd = 0;
    float dmgAdd = 0;


    void Start ()
    {
        GreenB = GameGUI.Instance.GreenB;
        YellowB = GameGUI.Instance.YellowB;
        RedB = GameGUI.Instance.RedB;

        S1 = new UnityEngine.Events.UnityAction(Special1);
        S2 = new UnityEngine.Events.UnityAction(Special2);
        S3 = new UnityEngine.Events.UnityAction(Special3);

        GreenB.onClick.AddListener(S1);
        YellowB.onClick.AddListener(S2);
        RedB.onClick.AddListener(S3);

        GoTurrets2.SetActive(false);
        GoTurrets3.SetActive(false);

        foreach (ModSlot slot in ShipContol.Instance.Slots)
        {
            if (slot.Mod == null)
                continue;

            // Grade is indexed with CurrentGrade - 1, so grades count from 1; empty slots add
            // nothing.
            rofAdd += slot.Mod.Grade[slot.Mod.CurrentGrade - 1].Rate;
            dmgAdd += slot.Mod.Grade[slot.Mod.CurrentGrade - 1].Damage;
        }

        float tm, dmg;
        Turret[] turrets = GoTurrets2.GetComponents<Turret>();
        foreach (Turret t in turrets)
        {
            ShipContol.AddModsTurrets(rofAdd, dmgAdd, t, out tm, out dmg);
        }

        SuperPowerFireFly SPR3 = GoTurrets3.GetComponent<SuperPowerFireFly>();
		// Rate shortens the red special's Time and damage raises its Damage, both by percent: with
		// rofAdd 20 and Time 5, Time becomes 5 - 5*20/100 = 4; with dmgAdd 10 and Damage 30,
		// Damage becomes 33.
		SPR3.Time-= SPR3.Time * rofAdd / 100;
        SPR3.Damage += SPR3.Damage * dmgAdd / 100;
    }

    void Update()
    {
        // When a counter reaches 2 the special fires without a click and drops the counter to 1.
        // If BonusUsed blocks it, the call returns and is tried again on the next frame.
        if(ShipContol.GreenActive == 2)
        {
            Special1();
        }
        if (ShipContol.YellowActive == 2)
        {
            Special2();
        }
        if (ShipContol.RedActive == 2)
        {
            Special3();
        }
    }


    void OnDestroy()
    {
        // Unity's null check skips buttons that were destroyed first. RemoveAllListeners clears
        // every listener on the button, not only this component's.
        if (GreenB)
        {
            GreenB.onClick.RemoveAllListeners();
        }
        if (YellowB)
        {
            YellowB.onClick.RemoveAllListeners();
        }
        if (RedB)
        {
            RedB.onClick.RemoveAllListeners();
        }
    }

    public void OnDisable()
    {
        if (SoundSuper1) SoundSuper1.Stop();
        if (SoundSuper2) SoundSuper2.Stop();
        if (SoundSuper3) SoundSuper3.Stop();

        // Stopping the coroutines skips their cleanup, so the shared flag, the turrets, the
        // effects, the animator flags and the special buttons are reset here.
        ShipContol.BonusUsed = false;
        StopAllCoroutines();
        Activate(ShipContol.Instance.OriginalTurrets);
        GoTurrets2.SetActive(false);
        GoTurrets3.SetActive(false);
        HealAnim.gameObject.SetActive(false);
        SuperAnim.SetBool("stateG", false);
        SuperAnim.SetBool("stateY", false);
        SuperAnim.SetBool("stateR", false);
        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.OnEnable();
        if (ShipContol.Instance.FxLst != null)
        {
            foreach (GameObject g in ShipContol.Instance.FxLst)
            {
                g.SetActive(false);
            }
        }
    }

    public void Special1()
    {
        // The counter must be above zero and no other special may be running.
        if (ShipContol.GreenActive == 0 || ShipContol.BonusUsed == true)
        {
            return;
        }
        ShipContol.GreenActive--;
        ShipContol.Instance.OrbReady();

        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.DisableSpecial();

        ShipContol.BonusUsed = true;
        StartCoroutine(RegenHealth());
    }

    IEnumerator RegenHealth()
    {
        if (SoundSuper1) SoundSuper1.Play();

        SuperAnim.SetBool("stateG", true);

        HealAnim.gameObject.SetActive(true);
        HealAnim.SetBool("on", true);

        // Heals HealthRegen points RegenCount times, RegenTimer seconds apart, and never above the
        // ship's maximum Health. With 50, 3 and 1 s, a ship at 80 of 100 reaches 100 on the first
        // step.
        for (int i = 0; i < RegenCount; i++)
        {
            ShipContol.Instance._health += HealthRegen;
            ShipContol.Instance._health = Mathf.Min(ShipContol.Instance._health, ShipContol.Instance.Health);
            yield return new WaitForSeconds(RegenTimer);
        }

        HealAnim.SetBool("on", false);

        SuperAnim.SetBool("stateG", false);

        // Waiting here lets the heal animation play its off state before its object is hidden.
        yield return new WaitForSeconds(DelayTimeHealOf);

        HealAnim.gameObject.SetActive(false);

        if (SoundSuper1) SoundSuper1.Stop();

        ShipContol.BonusUsed = false;

        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.OnEnable();
    }

    public void Special2()
    {
        if (ShipContol.YellowActive == 0 || ShipContol.BonusUsed == true)
        {
            return;
        }
        ShipContol.YellowActive--;
        ShipContol.Instance.OrbReady();

        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.DisableSpecial();

        ShipContol.BonusUsed = true;
        StartCoroutine(Turret2());
    }

    IEnumerator Turret2()
    {
        if (SoundSuper2) SoundSuper2.Play();

        SuperAnim.SetBool("stateY", true);

        // Only the Turret components are disabled, so the original turrets stay visible while
        // GoTurrets2 fires in their place for Time2 seconds.
        DeActivate(ShipContol.Instance.OriginalTurrets);
        GoTurrets2.SetActive(true);
        yield return new WaitForSeconds(Time2);

        SuperAnim.SetBool("stateY", false);

        Activate(ShipContol.Instance.OriginalTurrets);
        GoTurrets2.SetActive(false);

        if (SoundSuper2) SoundSuper2.Stop();

        ShipContol.BonusUsed = false;

        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.OnEnable();
    }
    public void Special3()
    {
        if (ShipContol.RedActive == 0 || ShipContol.BonusUsed == true)
        {
            return;
        }
        ShipContol.RedActive--;
        ShipContol.Instance.OrbReady();

        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.DisableSpecial();

        ShipContol.BonusUsed = true;
        StartCoroutine(Turret3());
    }
    IEnumerator Turret3()
    {
        if (SoundSuper3) SoundSuper3.Play();

        SuperAnim.SetBool("stateR", true);

        DeActivate(ShipContol.Instance.OriginalTurrets);
        GoTurrets3.SetActive(true);
        yield return new WaitForSeconds(Time3);

        SuperAnim.SetBool("stateR", false);

        Activate(ShipContol.Instance.OriginalTurrets);
        GoTurrets3.SetActive(false);

        if (SoundSuper3) SoundSuper3.Stop();

        ShipContol.BonusUsed = false;

        if (UI_Pnl_Pointer.Instance)
            UI_Pnl_Pointer.Instance.OnEnable();
    }

    /// <summary>
    /// Toggles only the enabled flag of each Turret component; their game objects stay active.
    /// </summary>
    void DeActivate(Turret[] ta)
    {
        foreach (Turret t in ta)
        {
            t.enabled = false;
        }
    }
    void Activate(Turret[] ta)
    {
        foreach (Turret t in ta)
        {
            t.enabled = true;
        }
    }
}
