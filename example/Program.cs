/*
 * Runs the game without scene files. It resets the engine, names three levels, marks the menu as
 * loaded, then builds objects by hand and links them the way scene files would. State passes
 * through statics. The ship prefab goes into GameEnvironment.CurrentShip before the menu is built,
 * because Stage later instantiates it. After the load, MainGUI.Instance is checked against the
 * menu object. Mouse input is then fed through Engine.Run, and the time scale and boost buttons
 * are printed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does what Unity and the scene files would. Builds the main-menu scene over the saved
/// progress, takes a leaderboard prize, loads a stage the way the menu does, builds the stage scene,
/// then taps, releases and taps again.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.Reset();
        Engine.SetLevels("MainMenu", "hungar", "Stage1");
        Engine.SetLoadedLevel("MainMenu");

        // This is the first use of GameEnvironment, so its static constructor runs here. It builds
        // one Modificator per ModsType after None and reads Coins, Crystals, rank, play time and
        // tutorials from PlayerPrefs.
        GameEnvironment.CurrentShip = ShipPrefab();

        MainGUI gui = MainMenu();
        Engine.Frame();
        Console.WriteLine("Menu: coins " + gui.Coins_UI[0].text + ", crystals " + gui.Crystal_UI[0].text);

        // The leaderboard server sends a prize; the level load saves it for the next start.
        LDController.AddPrize(1250, 7);
        gui.UpdateData();
        Console.WriteLine("After the prize: coins " + gui.Coins_UI[0].text + ", crystals " + gui.Crystal_UI[0].text);

        gui.LoadLevelWithScreen(gui.LoadingScreenPref, "Stage1");
        // Waits at most 600 frames for the load. If the name never becomes Stage1, the run goes on
        // after the cap instead of hanging.
        for (int i = 0; i < 600 && Application.loadedLevelName != "Stage1"; i++)
            Engine.Frame();
        Console.WriteLine("Loaded level: " + Application.loadedLevelName + " (" + Application.loadedLevel + "), menu kept: " + (MainGUI.Instance == gui));

        GameGUI hud = Stage();
        Engine.SetMouse(new Vector3(700f, 300f, 0f));
        Engine.Run(0.5f);

        Engine.SetMouseButton(0, true);
        Engine.Run(0.5f);
        Engine.SetMouseButton(0, false);
        Engine.Run(2f);
        Console.WriteLine("After the release: time scale " + Time.timeScale.ToString("0.00") + ", boost buttons " + Shown(hud.BoostButtons));

        Engine.SetMouseButton(0, true);
        Engine.Run(0.5f);
        Console.WriteLine("After the tap: time scale " + Time.timeScale.ToString("0.00") + ", boost buttons " + Shown(hud.BoostButtons));
    }

    /// <summary>
    /// Reads activeSelf, the object's own flag. A button with its own flag set still reads shown
    /// under a hidden parent.
    /// </summary>
    static string Shown(Component c)
    {
        return c.gameObject.activeSelf ? "shown" : "hidden";
    }

    /// <summary>
    /// With worldPositionStays false, the new object keeps its default local position, rotation and
    /// scale under the parent, not its world placement.
    /// </summary>
    static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// Passing typeof(RectTransform) to the constructor makes the transform a RectTransform, which
    /// lets the cast below succeed.
    /// </summary>
    static RectTransform Rect(string name, Transform parent)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        return (RectTransform)go.transform;
    }

    static T Add<T>(string name, Transform parent) where T : Component
    {
        return Child(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Each clip is 44100 samples of one channel at 44100 Hz, so it is one second long and not
    /// streamed. Music sounds start on their own, loop and take the group name Music, the name of
    /// GameEnvironment.Music.
    /// </summary>
    static PlaySound Sound(string name, Transform parent, bool music)
    {
        PlaySound s = Add<PlaySound>(name, parent);
        s.Sound = new[] { AudioClip.Create(name, 44100, 1, 44100, false) };
        s.PlayOnStart = music;
        s.Loop = music;
        if (music)
            s.GroupName = "Music";
        return s;
    }

    // The chosen ship: its guns, the two special turret sets and the FireFly specials.
    static GameObject ShipPrefab()
    {
        GameObject ship = Engine.MakePrefab("Ship");
        GameObject turrets2 = Child("Turrets2", ship.transform);
        GameObject turrets3 = Child("Turrets3", ship.transform);
        Turret gun = Add<Turret>("Gun", ship.transform);
        Animator heal = Add<Animator>("Heal", ship.transform);
        // Turrets2 carries a Turret and Turrets3 a SuperPowerFireFly. FireFly receives both below
        // as its special turret sets.
        turrets2.AddComponent<Turret>();
        turrets3.AddComponent<SuperPowerFireFly>();

        ShipContol sc = ship.AddComponent<ShipContol>();
        // Only the gun is listed, so DeActivateTurrets disables the gun and leaves the special
        // sets alone.
        sc.OriginalTurrets = new[] { gun };
        FireFly ff = ship.AddComponent<FireFly>();
        // SuperAnim sits on the ship itself, while HealAnim is the child made above.
        ff.SuperAnim = ship.AddComponent<Animator>();
        ff.HealAnim = heal;
        ff.GoTurrets2 = turrets2;
        ff.GoTurrets3 = turrets3;
        return ship;
    }

    static MainGUI MainMenu()
    {
        GameObject root = new GameObject("MainGUI");
        Transform m = root.transform;
        MainGUI gui = root.AddComponent<MainGUI>();
        gui.GameCenter = root.AddComponent<GCManageer>();

        Camera uiCam = Add<Camera>("UICamera", m);
        gui.ALisner = uiCam.gameObject.AddComponent<AudioListener>();
        gui.UI2Camera = Add<Camera>("UI2Camera", m);
        gui.MainMenu = Add<Canvas>("MainMenu", m);
        gui.MainMenu.worldCamera = uiCam;
        Transform canvas = gui.MainMenu.transform;

        Transform top = Child("TopPanels", canvas).transform;
        gui.Top = Add<UI_Pnl_Top>("Top", top);
        gui.TopCoCr = Add<UI_Pnl_Top>("TopCoCr", top);
        gui.TopCoCrEn = Add<UI_Pnl_Top>("TopCoCrEn", top);
        // Only Top stays active. Coins_UI and Crystal_UI are built under it, and their index 0 is
        // what Main prints.
        gui.TopCoCr.gameObject.SetActive(false);
        gui.TopCoCrEn.gameObject.SetActive(false);

        gui.Coins_UI = new[] { Add<Text>("Coins", gui.Top.transform) };
        gui.Crystal_UI = new[] { Add<Text>("Crystals", gui.Top.transform) };
        gui.LabTimer = Add<UI_Timer>("LabTimer", canvas);
        gui.LabTimer.Art = Child("Art", gui.LabTimer.transform);
        gui.LabComplete = Child("LabComplete", canvas);
        gui.ShipPic = Add<Image>("ShipPic", canvas);

        GameObject shop = Child("IAP_Shop", m);
        // The object is deactivated before the component is added, so Unity holds back
        // UI_Wnd_IAP's Awake until the shop is shown.
        shop.SetActive(false);
        gui.IAP_Shop = shop.AddComponent<UI_Wnd_IAP>();

        gui.MainSound = Sound("MainSound", m, true);
        gui.ButtonSound = Sound("ButtonSound", m, false);

        gui.MishaPref = Engine.MakePrefab("Misha");
        gui.LoadingScreenPref = Engine.MakePrefab("LoadingScreen");
        return gui;
    }

    // The stage scene: HUD, camera, the ship from the menu's prefab, the level start and the tap control.
    static GameGUI Stage()
    {
        GameObject root = new GameObject("GameGUI");
        Transform h = root.transform;
        GameGUI hud = root.AddComponent<GameGUI>();
        hud.ALisner = root.AddComponent<AudioListener>();
        hud.UI_HP = Add<Image>("HP", h);
        hud.UI_HPShild = Add<Image>("Shield", h);
        hud.UI_Scores = Add<Text>("Scores", h);
        hud.UI_Coins = Add<Text>("Coins", h);

        hud.TouchPointer = Rect("TouchPointer", h);
        hud.TouchPointer.gameObject.AddComponent<Animator>();
        hud.BoostPointer = Rect("BoostPointer", h);
        hud.BoostButtons = Rect("BoostButtons", hud.BoostPointer);
        hud.BoostButtons.gameObject.AddComponent<Animator>();
        hud.GreenB = Add<Button>("Green", hud.BoostButtons);
        hud.YellowB = Add<Button>("Yellow", hud.BoostButtons);
        hud.RedB = Add<Button>("Red", hud.BoostButtons);

        GameObject cam = new GameObject("Main Camera");
        // The tag lets Camera.main find this object. CameraSlider uses its own Camera first, and
        // its Awake sets Instance and clears isRevive and isGameOver.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraSlider>();

        // When the copy's ShipContol.Start runs, it sets Instance and Player and copies Health
        // into _health. The stored prefab itself is left as it is.
        UnityEngine.Object.Instantiate(GameEnvironment.CurrentShip);
        // StartLevel.Start sets IsStarted. From then on, each Update adds deltaTime to
        // StageEnviroment.Time.
        new GameObject("StartLevel").AddComponent<StartLevel>();

        TapControl tap = new GameObject("TapControl").AddComponent<TapControl>();
        // AddComponent already ran TapControl's Awake on the active object, so Screen and
        // PauseButton are set after its Awake but before its Start.
        tap.Screen = Rect("Screen", h);
        tap.Screen.sizeDelta = new Vector2(1024f, 768f);
        tap.PauseButton = Child("PauseButton", h);
        return hud;
    }
}
