/*
 * Exercises the level's runtime scripts against the Engine test clock. The scripts cover touch
 * control and time scale, the three orb specials, game over, the coin fountain, distance boost and
 * its timeline trimming, the stage six reveal, the final crate and fog blending. The helpers fill
 * in only the fields each script reads. Level adds a tagged camera and a tap control on top of
 * HudAndShip, and Specials wires a FireFly with its turret sets. Several scripts share static
 * state such as Time.timeScale, GameEnvironment, StageEnviroment and the ShipContol flags, which
 * tests set before building objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : World
{
    /// <summary>
    /// Both fields are assigned only by HudAndShip, so only tests that call it, directly or through
    /// Level or Specials, may read them.
    /// </summary>
    GameGUI hud;
    ShipContol ship;

    /// <summary>
    /// UI components need a RectTransform, so the object is created with one before the component
    /// is added.
    /// </summary>
    static T Ui<T>(string n) where T : Component
    {
        return new GameObject(n, typeof(RectTransform)).AddComponent<T>();
    }

    static RectTransform Rt(string n)
    {
        return (RectTransform)new GameObject(n, typeof(RectTransform)).transform;
    }

    /// <summary>
    /// Adds one T to the prefab so its clones can be found by component type.
    /// </summary>
    static GameObject Prefab<T>(string n) where T : Component
    {
        GameObject p = Engine.MakePrefab(n);
        p.AddComponent<T>();
        return p;
    }

    /// <summary>
    /// Parents without keeping the world position, then sets the world z, so objects land at exact
    /// distances.
    /// </summary>
    static GameObject Child(Transform parent, string n, float z)
    {
        GameObject g = new GameObject(n);
        g.transform.SetParent(parent, false);
        g.transform.position = new Vector3(0, 0, z);
        return g;
    }

    // The level's HUD with the fields the level scripts use, and the ship with one turret.
    void HudAndShip()
    {
        hud = new GameObject("HUD").AddComponent<GameGUI>();
        hud.UI_HP = Ui<Image>("HP");
        hud.UI_HPShild = Ui<Image>("Shield");
        hud.UI_Scores = Ui<Text>("Scores");
        hud.UI_Coins = Ui<Text>("Coins");
        hud.ALisner = hud.gameObject.AddComponent<AudioListener>();
        hud.BoostButtons = (RectTransform)Ui<Animator>("BoostButtons").transform;
        hud.TouchPointer = (RectTransform)Ui<Animator>("TouchPointer").transform;
        hud.BoostPointer = Rt("BoostPointer");
        hud.GreenB = Ui<Button>("Green");
        hud.YellowB = Ui<Button>("Yellow");
        hud.RedB = Ui<Button>("Red");
        hud.OrbGreenReady = new GameObject("GreenReady");
        hud.OrbYelowReady = new GameObject("YellowReady");
        hud.OrbRedReady = new GameObject("RedReady");
        hud.FinalStat = new GameObject("FinalStat");
        hud.FinalStat.SetActive(false);
        hud.HideOnFinal = new List<GameObject> { new GameObject("Top") };
        ship = new GameObject("Ship").AddComponent<ShipContol>();
        ship.OriginalTurrets = new[] { ship.gameObject.AddComponent<Turret>() };
    }

    TapControl Level()
    {
        GameObject cam = new GameObject("Camera");
        // The MainCamera tag makes the object reachable through Camera.main.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraSlider>();
        HudAndShip();
        TapControl tap = new GameObject("Tap").AddComponent<TapControl>();
        tap.Screen = Rt("Screen");
        tap.Screen.sizeDelta = new Vector2(1024, 768);
        tap.PauseButton = new GameObject("PauseButton");
        return tap;
    }

    [Fact]
    public void LiftingTheFingerSlowsThenStopsTimeAndTouchRestoresIt()
    {
        TapControl tap = Level();
        GameObject buttons = hud.BoostButtons.gameObject;
        Engine.SetMouse(new Vector3(732, 500, 0));
        Engine.Frame();
        // Before any StartLevel exists, the touch pointer is expected to be held at y 10000.
        Assert.Equal(10000f, hud.TouchPointer.localPosition.y);
        new GameObject("StartLevel").AddComponent<StartLevel>();
        Engine.Frame();
        // On the 1024 by 768 screen, a mouse x of 732 maps to 732 − 512 = 220 in local space.
        Assert.Equal(220f, hud.TouchPointer.localPosition.x, 3);
        Assert.Equal(1f, Time.timeScale);
        Engine.SetMouseButton(0, true);
        Engine.Frame();
        Assert.True(tap.TouchAnim.GetBool("show"));
        Engine.SetMouseButton(0, false);
        Engine.Frame();
        // Lifting the finger is expected to halve time scale, hide the boost buttons, show the
        // pause button and turn the boost pointer and red button to 45 and 315 degrees.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(buttons.activeSelf);
        Assert.True(tap.PauseButton.activeSelf);
        Assert.Equal(45f, hud.BoostPointer.localEulerAngles.z, 2);
        Assert.Equal(315f, hud.RedB.transform.localEulerAngles.z, 2);
        Engine.Run(0.3f);
        Assert.True(buttons.activeSelf && buttons.GetComponent<Animator>().GetBool("show"));
        Engine.Run(4f);
        // About four more seconds without a touch is expected to stop time completely.
        Assert.Equal(0f, Time.timeScale);
        // Touching while Space is held must not resume time. Releasing Space on the next frame
        // does resume it, restoring scale 1 and hiding the pause button.
        Engine.SetKey(KeyCode.Space, true);
        Engine.SetMouseButton(0, true);
        Engine.Frame();
        Assert.Equal(0f, Time.timeScale);
        Engine.SetKey(KeyCode.Space, false);
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(tap.PauseButton.activeSelf);
        Engine.Run(0.3f);
        Assert.False(buttons.activeSelf);
        Engine.SetMouseButton(0, false);
        // With the static pause flag set, time scale is expected to be 0 within 1.1 seconds of
        // releasing the finger.
        GameGUI.isPaused = true;
        Engine.Run(1.1f);
        Assert.Equal(0f, Time.timeScale);
    }

    /// <summary>
    /// The ship's first slot holds a mod at CurrentGrade 2 over two grades, the second with Rate 20
    /// and Damage 50. Both turret sets start at time 1 and damage 10, and all three orb charges are
    /// set to 1. The closing frame lets the scripts start before the tests read them.
    /// </summary>
    FireFly Specials()
    {
        HudAndShip();
        new GameObject("Pointer").AddComponent<UI_Pnl_Pointer>();
        ModGrade[] grades = { new ModGrade(), new ModGrade { Rate = 20, Damage = 50 } };
        ship.Slots = new[] { new ModSlot { Mod = new Modificator { CurrentGrade = 2, Grade = grades } }, new ModSlot() };
        ship.FxLst.Add(new GameObject("Fx"));
        FireFly f = new GameObject("FireFly").AddComponent<FireFly>();
        f.SuperAnim = f.gameObject.AddComponent<Animator>();
        f.HealAnim = new GameObject("Heal").AddComponent<Animator>();
        f.GoTurrets2 = new GameObject("Turrets2");
        Turret t = f.GoTurrets2.AddComponent<Turret>();
        t.Time = 1;
        t.Damage = 10;
        f.GoTurrets3 = new GameObject("Turrets3");
        SuperPowerFireFly s = f.GoTurrets3.AddComponent<SuperPowerFireFly>();
        s.Time = 1;
        s.Damage = 10;
        f.Time2 = f.Time3 = 1;
        ShipContol.GreenActive = ShipContol.YellowActive = ShipContol.RedActive = 1;
        Engine.Frame();
        return f;
    }

    [Fact]
    public void GreenOrbHealsAndYellowFromCodeSwapsTheTurrets()
    {
        FireFly f = Specials();
        Turret t2 = f.GoTurrets2.GetComponent<Turret>();
        SuperPowerFireFly s3 = f.GoTurrets3.GetComponent<SuperPowerFireFly>();
        // Both sets are expected to scale by the grade: time 1 down by 20 % to 0.8, and damage 10
        // up by 50 % to 15.
        Assert.Equal(new[] { 0.8f, 15f, 0.8f, 15f }, new[] { t2.Time, t2.Damage, s3.Time, s3.Damage });
        ship._health = 20;
        // Green is expected to heal from 20 to 70 at once and to 100 within about a second. It
        // also spends its charge and blocks yellow while it runs, even though yellow's orb shows
        // ready.
        hud.GreenB.onClick.Invoke();
        Assert.Equal(70, ship._health);
        Assert.Equal(0, ShipContol.GreenActive);
        Assert.False(hud.OrbGreenReady.activeSelf);
        Assert.True(hud.OrbYelowReady.activeSelf);
        Assert.False(hud.YellowB.interactable);
        Engine.Run(1.05f);
        Assert.Equal(100, ship._health);
        // Once the heal ends, yellow is usable again, while green stays unusable because its
        // charge is spent.
        Engine.Run(2.2f);
        Assert.False(f.HealAnim.gameObject.activeSelf);
        Assert.True(hud.YellowB.interactable);
        Assert.False(hud.GreenB.interactable);
        // Raising YellowActive to 2 from code triggers yellow on the next frame, consuming one
        // charge. It also swaps the ship's own turret for the second set for about a second.
        ShipContol.YellowActive = 2;
        Engine.Frame();
        Assert.Equal(1, ShipContol.YellowActive);
        Assert.True(f.GoTurrets2.activeSelf);
        Assert.False(ship.OriginalTurrets[0].enabled);
        Engine.Run(1.05f);
        Assert.False(f.GoTurrets2.activeSelf);
        Assert.True(ship.OriginalTurrets[0].enabled);
    }

    [Fact]
    public void OnlyOneSpecialRunsAtATimeAndDisablingResetsThem()
    {
        FireFly f = Specials();
        // Yellow, pressed first, takes the slot. The green and red presses made while it runs are
        // ignored and keep their charges.
        hud.YellowB.onClick.Invoke();
        hud.GreenB.onClick.Invoke();
        hud.RedB.onClick.Invoke();
        Assert.Equal(new[] { 1, 0, 1 }, new[] { ShipContol.GreenActive, ShipContol.YellowActive, ShipContol.RedActive });
        Engine.Run(1.05f);
        hud.RedB.onClick.Invoke();
        Assert.Equal(0, ShipContol.RedActive);
        Assert.True(f.GoTurrets3.activeSelf);
        Assert.False(ship.OriginalTurrets[0].enabled);
        // Disabling the FireFly mid-special must hide the third set, re-enable the ship's turret,
        // deactivate its fx and clear BonusUsed.
        f.enabled = false;
        Assert.False(f.GoTurrets3.activeSelf);
        Assert.True(ship.OriginalTurrets[0].enabled);
        Assert.False(ship.FxLst[0].activeSelf);
        Assert.False(ShipContol.BonusUsed);
    }

    [Fact]
    public void GameOverWaitsThenEndsTheRunAndFliesTheShipOut()
    {
        TapControl tap = Level();
        // The 30 degree roll lets the test check that game over levels the ship back to 0.
        ship.transform.rotation = Quaternion.Euler(0, 0, 30);
        FinalCrate crate = new GameObject("Crate").AddComponent<FinalCrate>();
        crate.gameObject.AddComponent<BoxCollider>();
        GameOver g = new GameObject("GameOver").AddComponent<GameOver>();
        g.HyperExitPrefab = Engine.MakePrefab("Hyper");
        g.MovePrefab = Engine.MakePrefab("Move");
        // A tap and release puts the level into play, with the boost buttons shown after 0.5
        // seconds and relative control.
        Engine.Frame();
        Engine.SetMouseButton(0, true);
        Engine.Frame();
        Engine.SetMouseButton(0, false);
        Engine.Run(0.5f);
        Assert.True(hud.BoostButtons.gameObject.activeSelf);
        Assert.Equal(ShipControlType.Relative, ship.ControlType);
        // Dealing exactly the crate's health is expected to end the run on the next frame. Ending
        // the run hides the touch UI, disables the turret, removes control and flags the camera
        // slider.
        crate.DoDamage(new DmgPar { dmg = crate.Health });
        Engine.Frame();
        Assert.False(hud.BoostButtons.gameObject.activeSelf);
        Assert.False(tap.TouchAnim.GetBool("show"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(ship.OriginalTurrets[0].enabled);
        Assert.Equal(ShipControlType.Non, ship.ControlType);
        Assert.Equal(0f, ship.transform.eulerAngles.z, 3);
        Assert.True(CameraSlider.isGameOver);
        // After two seconds the final stats show and the hyper-exit clone replaces the ship. Two
        // seconds later that clone is gone and the move clone flies along z, destroyed within
        // another 0.6 seconds.
        Engine.Run(2.05f);
        Assert.True(hud.FinalStat.activeSelf);
        Assert.True(GameObject.Find("Hyper(Clone)"));
        Assert.False(ship.gameObject.activeSelf);
        Engine.Run(2f);
        Assert.False(GameObject.Find("Hyper(Clone)"));
        Transform move = GameObject.Find("Move(Clone)").transform;
        Engine.Run(0.5f);
        Assert.True(move.position.z > 1f);
        Engine.Run(0.6f);
        Assert.False(move);
    }

    /// <summary>
    /// The fountain streams from a source at z 20 with radius 1 to a destination at z 10 with
    /// radius 2. The coin and crystal prefabs both carry CoinBonus so their clones can be counted
    /// together.
    /// </summary>
    FontainOfCoins Fountain(int count, int crystals)
    {
        FontainOfCoins f = new GameObject("Fountain").AddComponent<FontainOfCoins>();
        f.Source = new GameObject("Source").transform;
        f.Source.position = new Vector3(0, 0, 20);
        f.Destination = new GameObject("Destination").transform;
        f.Destination.position = new Vector3(0, 0, 10);
        f.SourceRadius = 1;
        f.Radius = 2;
        f.SpeedUp = 2;
        f.TimeStream = 1;
        f.Count = count;
        f.CrystalAmound = crystals;
        f.CoinsAmound = 100;
        f.Coin = new[] { Prefab<CoinBonus>("Coin") };
        f.Crystal = new[] { Prefab<CoinBonus>("Crystal") };
        return f;
    }

    [Fact]
    public void FountainStreamsCoinsIntoTheShipAndCreditsTheReward()
    {
        new GameObject("Ship").AddComponent<ShipContol>();
        StageEnviroment.Coins = 7;
        StageEnviroment.Crystals = 3;
        FontainOfCoins f = Fountain(5, 2);
        f.IsWin = true;
        f.timeBerfoMagnit = 4;
        Engine.Frame();
        // After half a second, six pieces are expected, four of them still within the source
        // radius of 1.
        Assert.True(FontainOfCoins.isWork);
        Engine.Frame(0.5f);
        CoinBonus[] all = Object.FindObjectsOfType<CoinBonus>();
        Assert.Equal(6, all.Length);
        Assert.Equal(4, all.Count(c => (c.transform.position - f.Source.position).magnitude <= 1f));
        Engine.Run(3f);
        // Every piece is expected to end up within the destination radius of 2, plus a small
        // margin, with its script still enabled.
        Assert.All(all, c => Assert.True(c.enabled && (c.transform.position - f.Destination.position).magnitude < 2.1f));
        Engine.Run(4f);
        Assert.Empty(Object.FindObjectsOfType<CoinBonus>());
        Assert.False(f);
        // The rewards add CoinsAmound 100 to the 7 coins, making 107, and the 2 crystals to the 3,
        // making 5. The win flag is expected to be set, and the fountain to destroy itself.
        Assert.Equal(107, StageEnviroment.Coins);
        Assert.Equal(5, StageEnviroment.Crystals);
        Assert.True(StageEnviroment.Win);
        Assert.False(FontainOfCoins.isWork);
    }

    [Fact]
    public void FountainBoxIsSwappedWhenItsModIsEnabled()
    {
        // One Modificator sits in the list, matching the loot's Mod1. The first fountain runs with
        // it disabled and drops the plain box, and the second runs with it enabled and drops the
        // replacement.
        GameEnvironment.ModList = new List<Modificator> { new Modificator() };
        GameObject box = Prefab<CoinBonus>("Box");
        SpecialLoot s = box.AddComponent<SpecialLoot>();
        s.Mod = ModsType.Mod1;
        s.DropIfModEnabled = Prefab<CoinBonus>("ModBox");
        Fountain(1, 0).Box = box;
        Engine.Frame();
        GameEnvironment.ModList[0].Enabled = true;
        Fountain(1, 0).Box = box;
        Engine.Frame();
        string[] names = Object.FindObjectsOfType<CoinBonus>().Select(c => c.name).ToArray();
        Assert.Equal(1, names.Count(n => n == "Box(Clone)"));
        Assert.Equal(1, names.Count(n => n == "ModBox(Clone)"));
    }

    /// <summary>
    /// The object stays inactive while Time is set because Unity defers a component's Awake and
    /// OnEnable until SetActive(true). Those callbacks therefore see the configured time.
    /// </summary>
    static DistanceBoost Boost(float time)
    {
        GameObject go = new GameObject("Boost");
        go.SetActive(false);
        DistanceBoost b = go.AddComponent<DistanceBoost>();
        b.Time = time;
        go.SetActive(true);
        return b;
    }

    static SimpleMove Mover(bool world, float y)
    {
        SimpleMove m = new GameObject("Mover").AddComponent<SimpleMove>();
        m.Speed = 2;
        m.WorldSpace = world;
        m.transform.rotation = Quaternion.Euler(0, y, 0);
        return m;
    }

    [Fact]
    public void DistanceBoostFastForwardsTheStage()
    {
        // A 10 second boost is expected to be applied once at activation and to clear this pending
        // flag.
        GameEnvironment.DistanceBoost = true;
        StageEnviroment.Time = 5;
        DestroyDelayed keep = new GameObject("Keep").AddComponent<DestroyDelayed>();
        keep.DelayTime = 15;
        DestroyDelayed gone = new GameObject("Gone").AddComponent<DestroyDelayed>();
        gone.DelayTime = 8;
        SimpleMove world = Mover(true, 180), local = Mover(false, 180), off = Mover(true, 0);
        off.enabled = false;
        DistanceBoost b = Boost(10);
        Assert.False(GameEnvironment.DistanceBoost);
        Assert.Equal(1, StageEnviroment.DistanceBoostOnStage);
        // Expected results: stage time 5 + 10 = 15, and delayed destroys shortened by 10, so 15
        // becomes 5 and 8 has already expired. Enabled movers advance speed 2 × 10 = 20 units: the
        // world-space one ends at −20 and the local one at +20. The disabled mover stays put.
        Assert.Equal(15f, StageEnviroment.Time);
        Assert.Equal(5f, keep.DelayTime);
        Assert.False(gone);
        Assert.Equal(-20f, world.transform.position.z, 3);
        Assert.Equal(20f, local.transform.position.z, 3);
        Assert.Equal(0f, off.transform.position.z);
        Assert.Equal(10f, DistanceBoost.UsedBoostTime);
        // Re-enabling the boost with the flag already cleared applies nothing and resets
        // UsedBoostTime to 0.
        b.gameObject.SetActive(false);
        b.gameObject.SetActive(true);
        Assert.Equal(0f, DistanceBoost.UsedBoostTime);
        Assert.Equal(15f, StageEnviroment.Time);
    }

    /// <summary>
    /// Returns the timeline's own list rather than a copy, so trimming by the boost is visible to
    /// the caller.
    /// </summary>
    static List<GameEvent> Line(int start, params float[] timers)
    {
        TimeLine t = new GameObject("TimeLine").AddComponent<TimeLine>();
        t.DistanceBustStart = start;
        t.EventList = timers.Select(x => new GameEvent { timer = x }).ToList();
        return t.EventList;
    }

    [Fact]
    public void DistanceBoostTrimsTimelinesByCountOrByTime()
    {
        GameEnvironment.DistanceBoost = true;
        // With a 10 second boost, a start of 2 drops the first two events and a start of 0 leaves
        // its list as is. A start of −1 is expected to trim by time: 4, 3, 5 leaves 10 − 7 = 3 to
        // take from 5, giving 2, and 12, 3 becomes 12 − 10 = 2.
        List<GameEvent>[] lines = { Line(2, 1, 1, 7), Line(-1, 4, 3, 5), Line(-1, 12, 3), Line(-1, 1, 2), Line(0, 1) };
        Boost(10);
        float[][] left = { new[] { 7f }, new[] { 2f }, new[] { 2f, 3f }, new[] { 2f }, new[] { 1f } };
        for (int i = 0; i < lines.Length; i++)
            Assert.Equal(left[i], lines[i].Select(e => e.timer));
    }

    [Fact]
    public void StageSixShowsItsObjectsOneAFrameAsTheyNearTheScreen()
    {
        GameObject cam = new GameObject("Camera");
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 20, 0);
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        // Positions are given as offsets from the slider's upper screen border, so they stay valid
        // whatever its value is.
        float b = cam.AddComponent<CameraSlider>().ScreenBorderUp;
        Transform npc = new GameObject("NPC").transform;
        GameObject group = Child(npc, "Group", b + 14.15f);
        Child(group.transform, "Gun", b + 14.15f).AddComponent<Turret>().StartShootDistance = 5;
        GameObject bullet = Child(npc, "Bullet", b + 1.95f), crate = Child(npc, "Crate", b + 6.45f);
        GameObject enemy = Child(npc, "Enemy", b + 6.45f), far = Child(npc, "Far", b - 60);
        bullet.AddComponent<Bullet>();
        crate.AddComponent<CrateBonus>();
        enemy.AddComponent<NPCControl>();
        far.AddComponent<NPCControl>();
        S6TimeLine s6 = new GameObject("S6").AddComponent<S6TimeLine>();
        GameObject[] all = { bullet, group, crate, enemy, far };
        int[] shown = new int[22];
        for (int i = 0; i < 22; i++)
        {
            Engine.Frame(0.1f);
            shown[i] = all.Count(g => g.activeSelf);
        }
        // The counts after frames 5, 6, 11, 21 and 22 rise by one each time, so the objects appear
        // one at a time. The object at the border minus 60 stays hidden, and the S6 script removes
        // itself.
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, new[] { shown[4], shown[5], shown[10], shown[20], shown[21] });
        Assert.True(bullet.activeSelf && group.activeSelf && !far.activeSelf);
        Assert.False(s6);
    }

    [Fact]
    public void MirrorGetsThePlayerOnceItExists()
    {
        // The server is expected to keep running while no ShipContol exists. Once one exists, it
        // hands that object to the mirror as its target and destroys itself.
        S_06_serv s = new GameObject("Serv").AddComponent<S_06_serv>();
        MirrorMove mirror = s.mm = new GameObject("Mirror").AddComponent<MirrorMove>();
        Engine.Run(0.1f);
        Assert.True(s);
        GameObject player = new GameObject("Ship");
        player.AddComponent<ShipContol>();
        Engine.Frame();
        Assert.Same(player, mirror.Target);
        Assert.False(s);
    }

    [Fact]
    public void FinalCrateComesDownTakesHitsAndDropsItsLoot()
    {
        GameObject go = new GameObject("Crate");
        go.transform.position = new Vector3(0, 0, 15);
        BoxCollider col = go.AddComponent<BoxCollider>();
        MeshRenderer mr = Child(go.transform, "Mesh", 15).AddComponent<MeshRenderer>();
        Material skin = new Material(), flash = new Material();
        mr.sharedMaterials = new[] { skin };
        RandomRotation spin = go.AddComponent<RandomRotation>();
        go.AddComponent<Loot>().LootPrefab = Engine.MakePrefab("Coin");
        FinalCrate c = go.AddComponent<FinalCrate>();
        c.DmgMaterial = flash;
        c.ArtOfDie = Engine.MakePrefab("Die");
        // Spawning the crate sets GameOver.Wait and disables its collider while it descends. The
        // collider is back by 2.5 seconds, and the crate settles between z 2.9 and 3 and stays
        // there.
        Engine.Frame();
        Assert.True(GameOver.Wait);
        Assert.False(col.enabled);
        Engine.Run(2.5f);
        Assert.True(col.enabled);
        Engine.Run(4f);
        float z = go.transform.position.z;
        Assert.InRange(z, 2.9f, 3f);
        Engine.Run(0.5f);
        Assert.Equal(z, go.transform.position.z);
        // A hit is expected to append DmgMaterial to the renderer for less than 0.15 seconds. A
        // further 30 damage, after the first 20, kills the crate and clears Wait.
        c.DoDamage(new DmgPar { dmg = 20 });
        Assert.Equal(new[] { skin, flash }, mr.sharedMaterials);
        Engine.Run(0.15f);
        Assert.Equal(new[] { skin }, mr.sharedMaterials);
        c.DoDamage(new DmgPar { dmg = 30 });
        Assert.False(GameOver.Wait);
        Engine.Frame();
        Assert.False(go);
        // The death art is expected to copy the crate's rotation angle with randomness off, and
        // the loot to drop at the crate's resting z.
        RandomRotation art = GameObject.Find("Die(Clone)").GetComponent<RandomRotation>();
        Assert.True(art.Angle == spin.Angle && !art.UseRandom);
        Assert.Equal(z, GameObject.Find("Coin(Clone)").transform.position.z);
    }

    [Fact]
    public void FogBlendsToTheStageColourHoldsAndBlendsBack()
    {
        // Fog starts white at 10 to 100. With StartTime 1 and DTime 1, the blend is expected to
        // start after 1 second and be about halfway at 1.5, with the end distance between 70 and
        // 80. It then holds red at 0 to 50, blends back and destroys the script.
        RenderSettings.fogColor = Color.white;
        RenderSettings.fogStartDistance = 10;
        RenderSettings.fogEndDistance = 100;
        new GameObject("StartLevel").AddComponent<StartLevel>();
        FogColorTranslate f = new GameObject("Fog").AddComponent<FogColorTranslate>();
        f.Fog = Color.red;
        f.start = 0;
        f.end = 50;
        f.StartTime = 1;
        f.DTime = 1;
        f.TimeCount = 2;
        Engine.Run(0.95f);
        Assert.True(RenderSettings.fogColor == Color.white);
        Engine.Run(0.55f);
        Assert.InRange(RenderSettings.fogEndDistance, 70f, 80f);
        Engine.Run(2.3f);
        Assert.True(RenderSettings.fogColor == Color.red && RenderSettings.fogStartDistance == 0 && RenderSettings.fogEndDistance == 50);
        Engine.Run(0.7f);
        Assert.InRange(RenderSettings.fogStartDistance, 4f, 6f);
        Engine.Run(0.6f);
        Assert.True(RenderSettings.fogColor == Color.white && RenderSettings.fogEndDistance == 100);
        Assert.False(f);
    }

    [Fact]
    public void FogHoldIsShortenedByTheBoostOvershoot()
    {
        // A 3 second boost applied before the fog script exists is expected to shorten its
        // schedule, so that after 2 seconds the end distance is midway toward 50.
        RenderSettings.fogEndDistance = 100;
        GameEnvironment.DistanceBoost = true;
        Boost(3);
        FogColorTranslate f = new GameObject("Fog").AddComponent<FogColorTranslate>();
        f.end = 50;
        f.StartTime = 1;
        f.DTime = 1;
        f.TimeCount = 2.5f;
        Engine.Run(2f);
        Assert.InRange(RenderSettings.fogEndDistance, 70f, 80f);
    }
}
