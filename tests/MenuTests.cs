/*
 * Builds the main menu and the in-game HUD in code, wiring each field to a fresh object, then
 * steps frames through Engine and checks the scene, the global state and the saved prefs. Menu
 * assembles the menu hierarchy and must run before Sound, Playing or Click, because all three go
 * through the gui field it sets. Click stops the listener's audio, captures console output while
 * an action runs, and folds the logged event names and a trailing click marker into one string, so
 * each button check compares one expected line. The later tests cover level loading, play time,
 * the lab timer, the leaderboard prize, saved progress, the HUD and the frame-rate setter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
    /// <summary>
    /// The menu under test, set by Menu; Sound, Playing and Click read it, so Menu must come first.
    /// </summary>
    MainGUI gui;
    /// <summary>
    /// The mail box's counter Text, kept for the start test, which expects it to read 0 after the
    /// first frame even though Unread was set to 5.
    /// </summary>
    Text mail;

    /// <summary>
    /// Creates a named object under a parent; every node in the menu hierarchy is made this way.
    /// </summary>
    static GameObject Go(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// Places the node and returns its one added component, so a single call both builds and wires
    /// a field.
    /// </summary>
    static T Add<T>(string name, Transform parent) where T : Component
    {
        return Go(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// A prefab carrying a Canvas, so the window tests can check which camera the spawned clone's
    /// canvas is given.
    /// </summary>
    static GameObject Win(string name)
    {
        GameObject p = Engine.MakePrefab(name);
        p.AddComponent<Canvas>();
        return p;
    }

    /// <summary>
    /// Each PlaySound gets its own 10-second mono clip (441000 samples at 44100 Hz) with
    /// PlayOnStart off, so it plays only when the code under test starts it, and Playing can tell
    /// the sounds apart by clip.
    /// </summary>
    PlaySound Sound(string name, bool loop)
    {
        PlaySound s = Add<PlaySound>(name, gui.transform);
        s.Sound = new[] { AudioClip.Create(name, 441000, 1, 44100, false) };
        s.Loop = loop;
        s.PlayOnStart = false;
        return s;
    }

    // The main menu scene: the menu with the objects its fields name, all under it.
    void Menu()
    {
        // The three level names the load tests move between, starting from MainMenu.
        Engine.SetLevels("MainMenu", "hungar", "level1");
        Engine.SetLoadedLevel("MainMenu");
        // The fields below are wired after the component is added, and every check of start-up
        // results comes after an Engine.Frame or Engine.Run.
        gui = new GameObject("Menu").AddComponent<MainGUI>();
        Transform t = gui.transform;
        gui.MainMenu = Add<Canvas>("Canvas", t);
        gui.MainMenu.worldCamera = Add<Camera>("UICam", t);
        gui.UI2Camera = Add<Camera>("UI2Cam", t);
        // All three top panels share this one parent; the play-time test expects the bar's active
        // state to follow them.
        Transform bar = Go("TopBar", t).transform;
        gui.Top = Add<UI_Pnl_Top>("Top", bar);
        gui.TopCoCr = Add<UI_Pnl_Top>("TopCoCr", bar);
        gui.TopCoCrEn = Add<UI_Pnl_Top>("TopCoCrEn", bar);
        // One-element arrays; the start test reads index 0 and expects zero padding to 7 and 3
        // digits (42 becomes 0000042, 7 becomes 007).
        gui.Coins_UI = new[] { Add<Text>("Coins", t) };
        gui.Crystal_UI = new[] { Add<Text>("Crystals", t) };
        gui.GameCenter = Add<GCManageer>("GC", t);
        // The shop starts hidden, with its three pages as children, so the shop test can see which
        // page each button turns on.
        UI_Wnd_IAP shop = gui.IAP_Shop = Add<UI_Wnd_IAP>("Shop", t);
        shop.CoinPage = Go("CoinPage", shop.transform);
        shop.CrystalPage = Go("CrystalPage", shop.transform);
        shop.BoxPage = Go("BoxPage", shop.transform);
        shop.gameObject.SetActive(false);
        // Hidden here so the restore button's effect can be seen as it becomes active.
        gui.InDevelopment = Go("InDev", t);
        gui.InDevelopment.SetActive(false);
        // The start test expects this prefab to be replaced by a new object that carries
        // AdsController.
        gui.MishaPref = Engine.MakePrefab("Misha");
        gui.LabWin = Win("Lab");
        gui.Settings = Win("Settings");
        gui.SurvivalInfo = Win("Survival");
        gui.PlayerInfoPref = Engine.MakePrefab("PlayerInfo");
        gui.LoadingScreenPref = Engine.MakePrefab("Loading");
        gui.tp = Add<UI_TechPanel>("Tech", t);
        gui.tp.gameObject.SetActive(false);
        gui.LabTimer = Add<UI_Timer>("Timer", t);
        gui.LabTimer.Art = Go("Art", gui.LabTimer.transform);
        gui.LabComplete = Go("LabComplete", t);
        gui.ShipPic = Add<Image>("Ship", t);
        gui.NewMods = Go("NewMods", t);
        gui.ALisner = Add<AudioListener>("Listener", t);
        gui.MainSound = Sound("Music", true);
        gui.ButtonSound = Sound("Click", false);
        // The chained assignment gives the mail box its counter and also keeps that same Text in
        // mail for the assert.
        mail = Add<UI_MailBox>("Mail", t).Counter = Add<Text>("MailCount", t);
        GameEnvironment.CurrentShip = Engine.MakePrefab("Ship");
        // The ship's sprite is the one the start test expects on ShipPic.
        GameEnvironment.CurrentShip.AddComponent<ShipContol>().MainPic = new Sprite();
    }

    /// <summary>
    /// True when an AudioSource on the listener object holds this PlaySound's first clip and is
    /// playing; because Sound gives each PlaySound its own clip, this tells the music and the click
    /// apart.
    /// </summary>
    bool Playing(PlaySound s)
    {
        return gui.ALisner.GetComponents<AudioSource>().Any(a => a.clip == s.Sound[0] && a.isPlaying);
    }

    // Presses a button: the analytics events it logs, then "click" if the button sound played.
    string Click(Action press)
    {
        // Stopping every source first keeps a sound left playing by an earlier press from being
        // counted as this press's click.
        foreach (AudioSource a in gui.ALisner.GetComponents<AudioSource>())
            a.Stop();
        // Console output goes to a buffer only while press runs; the finally block puts the old
        // writer back even if press throws.
        StringWriter log = new StringWriter();
        TextWriter stdout = Console.Out;
        Console.SetOut(log);
        try
        {
            press();
        }
        finally
        {
            Console.SetOut(stdout);
        }
        // The prefix is dropped and line breaks become spaces, so two logged events read as
        // "MM_BT_SH_COINS MM_BT_ENERG"; " click" is added if the button sound plays; with no event
        // and no sound, Trim leaves "", which the survival test expects.
        return (log.ToString().Replace("Flurry: ", "").Replace("\n", " ") + (Playing(gui.ButtonSound) ? "click" : "")).Trim();
    }

    [Fact]
    public void MenuStartSetsUpTheMenuAndItsCounters()
    {
        // The counters are set before Menu so start-up reads them; ModList[1]'s end time of 100 is
        // what the lab timer is expected to take.
        GameEnvironment.Coins = 42;
        GameEnvironment.Crystals = 7;
        GameEnvironment.ModList[1].EndTime = 100f;
        GameEnvironment.ModList[2].New = true;
        UI_MailBox.Unread = 5;
        Menu();
        GameObject misha = gui.MishaPref;
        Engine.Frame();

        Assert.Same(gui, MainGUI.Instance);
        Assert.Same(gui.IAP_Shop, UI_Wnd_IAP.Instance);
        Assert.Equal("Leader", UI_Win_LeaderBoard.BoardText);
        Assert.Equal("Winer", UI_Win_LeaderBoard.WinText);
        Assert.Equal("0", mail.text);
        Assert.NotSame(misha, gui.MishaPref);
        Assert.NotNull(gui.MishaPref.GetComponent<AdsController>());
        Assert.Equal("0000042", gui.Coins_UI[0].text);
        Assert.Equal("007", gui.Crystal_UI[0].text);
        Assert.False(gui.LabTimer.Stop);
        Assert.Equal(100f, gui.LabTimer.EndTime);
        Assert.True(gui.LabTimer.Art.activeSelf && UI_Forge.Processed);
        Assert.Same(GameEnvironment.CurrentShip.GetComponent<ShipContol>().MainPic, gui.ShipPic.sprite);
        Assert.True(gui.NewMods.activeSelf);

        // Loading another level must leave the menu and its replaced MishaPref alive.
        Application.LoadLevelAsync("level1");
        Engine.Frame();
        Assert.True(gui && gui.MishaPref);

        // A second MainGUI is expected to destroy itself within one frame while the first stays
        // Instance.
        MainGUI second = new GameObject("Menu2").AddComponent<MainGUI>();
        Engine.Frame();
        Assert.False(second);
        Assert.Same(gui, MainGUI.Instance);
    }

    [Fact]
    public void MenuButtonsOpenTheirWindows()
    {
        Menu();
        Engine.Frame();
        // At exactly Survival's minimum rank the survival button opens its window; the next test
        // checks one rank below.
        GameEnvironment.TekRank = GameEnvironment.Survival.MinRank;

        Assert.Equal("MM_BT_LAB click", Click(gui.Lab));
        Assert.Equal("MM_BT_SETT click", Click(gui.ShowSettings));
        Assert.Equal("MM_BT_SURVIVAL click", Click(gui.GoSurvival));
        // The rank button logs its event but plays no click, so nothing follows its name.
        Assert.Equal("MM_BT_RANG", Click(gui.RankButton));
        gui.Tech();

        // Each window clone must hang under the menu and take UI2Camera as its canvas camera.
        foreach (string w in new[] { "Lab", "Settings", "Survival" })
        {
            GameObject go = GameObject.Find(w + "(Clone)");
            Assert.Same(gui.transform, go.transform.parent);
            Assert.Same(gui.UI2Camera, go.GetComponent<Canvas>().worldCamera);
        }
        Assert.NotNull(GameObject.Find("PlayerInfo(Clone)"));
        Assert.True(gui.tp.gameObject.activeSelf);
    }

    [Fact]
    public void SurvivalOpensOnlyFromItsRankUnlessStagesAreUnlocked()
    {
        Menu();
        Engine.Frame();
        GameEnvironment.TekRank = GameEnvironment.Survival.MinRank - 1;

        // Below the rank nothing is logged and no sound plays, so Click returns an empty string.
        Assert.Equal("", Click(gui.GoSurvival));
        Assert.Null(GameObject.Find("Survival(Clone)"));

        // UnlockStages lets the survival button work regardless of rank.
        GameEnvironment.UnlockStages = true;
        Assert.Equal("MM_BT_SURVIVAL click", Click(gui.GoSurvival));
        Assert.NotNull(GameObject.Find("Survival(Clone)"));
    }

    [Fact]
    public void ShopButtonsOpenTheShopOnTheirPage()
    {
        Menu();
        Engine.Frame();
        UI_Wnd_IAP shop = gui.IAP_Shop;
        // Hides the shop before each press, checks the press showed it, then adds the names of the
        // active pages, so each expected string ends with the single page that button opened.
        Func<Action, string> open = press =>
        {
            shop.gameObject.SetActive(false);
            string r = Click(press);
            Assert.True(shop.IsShow && shop.gameObject.activeSelf);
            return r + " " + string.Join(",", new[] { shop.CoinPage, shop.CrystalPage, shop.BoxPage }.Where(p => p.activeSelf).Select(p => p.name));
        };

        // The energy button logs the coin-shop event before its own.
        Assert.Equal("MM_BT_SH_COINS MM_BT_ENERG click CoinPage", open(gui.EnegryButton));
        Assert.Equal("MM_BT_SH_COINS click CoinPage", open(gui.ShowIAP_Coins));
        Assert.Equal("MM_BT_SH_CRYSTALS click CrystalPage", open(gui.ShowIAP_Crystal));
        Assert.Equal("MM_BT_SHOP click BoxPage", open(gui.ShowIAP_Chest));

        // Restore plays the click with no event and shows the in-development panel instead of the
        // shop.
        Assert.Equal("click", Click(gui.ShowIAP_Restore));
        Assert.True(gui.InDevelopment.activeSelf);
    }

    [Fact]
    public void LevelsLoadBehindTheLoadingScreenAndTheMenuComesBack()
    {
        Menu();
        Engine.Frame();
        GameEnvironment.MenuActiveStage = new StageInfoData { Id = "S1" };
        // A stage-info window whose StageName is expected to be refilled from MenuActiveStage's Id
        // on the return to the menu.
        UI_Wnd_StageInfo info = Add<UI_Wnd_StageInfo>("StageInfo", gui.transform);
        info.StageName = Add<Text>("StageName", info.transform);

        // timeScale is zeroed so the final checks show that loading resets it to 1.
        Time.timeScale = 0f;
        gui.ShowHungar();
        Assert.NotNull(GameObject.Find("Loading(Clone)"));
        // hungar is not loaded after 0.9 but is after 1.05 in total, so the switch falls between
        // those two times.
        Engine.Run(0.9f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Engine.Run(0.15f);
        Assert.Equal("hungar", Application.loadedLevelName);
        Assert.Same(gui, MainGUI.Instance);

        gui.SetActivMainMenu(false);
        gui.Top.gameObject.SetActive(false);
        info.StageName.text = "";
        // With InGameTime at 7200 the return is expected to leave TekRank at 2, both in the global
        // and in PlayerPrefs.
        GameEnvironment.InGameTime = 7200f;
        Time.timeScale = 0f;
        // A null level name brings back MainMenu, which switches between 0.4 and 0.55 of running.
        gui.LoadLevelWithScreen(null, 0);
        Assert.NotNull(GameObject.Find("Loading(Clone)"));
        Engine.Run(0.4f);
        Assert.Equal("hungar", Application.loadedLevelName);
        Engine.Run(0.15f);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        // Back in the menu, the menu and camera show again, only Top of the three panels is on,
        // and the music plays.
        Assert.True(gui.MainMenu.gameObject.activeSelf && gui.UICamera.gameObject.activeSelf);
        Assert.True(gui.Top.gameObject.activeSelf);
        Assert.False(gui.TopCoCr.gameObject.activeSelf || gui.TopCoCrEn.gameObject.activeSelf);
        Assert.True(Playing(gui.MainSound));
        Assert.Equal(2, GameEnvironment.TekRank);
        Assert.Equal(2, PlayerPrefs.GetInt("TekRank"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("S1", info.StageName.text);
    }

    [Fact]
    public void AnotherLevelLeavesTheMenuHiddenButSaves()
    {
        Menu();
        Engine.Frame();
        // The menu is hidden and coins are changed before leaving, so the checks show that the
        // menu stays hidden while the coins are still saved.
        gui.SetActivMainMenu(false);
        gui.Top.gameObject.SetActive(false);
        GameEnvironment.Coins = 77;
        Time.timeScale = 0f;

        Application.LoadLevelAsync("level1");
        Engine.Frame();

        Assert.False(gui.MainMenu.gameObject.activeSelf || gui.UICamera.gameObject.activeSelf);
        Assert.False(gui.Top.gameObject.activeSelf);
        // Of the three top panels, only TopCoCr is expected to show in a level other than the
        // menu.
        Assert.True(gui.TopCoCr.gameObject.activeSelf);
        Assert.False(Playing(gui.MainSound));
        Assert.Equal(77, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PlayTimeCountsWhilePausedAndTheTopBarFollowsItsPanels()
    {
        GameEnvironment.InGameTime = 100f;
        Menu();
        // With timeScale at 0, one second of running must still take InGameTime from 100 to 101
        // and bring GameTime to about 1.
        Time.timeScale = 0f;
        Engine.Run(1f);
        Assert.Equal(101f, GameEnvironment.InGameTime, 0.01f);
        Assert.Equal(1f, GameEnvironment.GameTime, 0.01f);

        // The shared TopBar: hidden when all three panels are off, shown again once any one is
        // turned on.
        GameObject bar = gui.Top.transform.parent.gameObject;
        foreach (UI_Pnl_Top p in new[] { gui.Top, gui.TopCoCr, gui.TopCoCrEn })
            p.gameObject.SetActive(false);
        Engine.Frame();
        Assert.False(bar.activeSelf);
        gui.TopCoCrEn.gameObject.SetActive(true);
        Engine.Frame();
        Assert.True(bar.activeSelf);
    }

    [Fact]
    public void LabTimerDoneShowsLabComplete()
    {
        // ModList[0] ends at 2: at 1.9 the timer art still shows, and by 2.1 the complete badge
        // has replaced it and the timer has stopped.
        GameEnvironment.ModList[0].EndTime = 2f;
        Menu();
        Engine.Run(1.9f);
        Assert.True(gui.LabTimer.Art.activeSelf);
        Assert.False(gui.LabComplete.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gui.LabComplete.activeSelf);
        Assert.False(gui.LabTimer.Art.activeSelf);
        Assert.True(gui.LabTimer.Stop);
    }

    [Fact]
    public void LabTimerTakesTheLastProcessingMod()
    {
        // With mods 0 and 2 both running, the timer takes 30 from ModList[2], the later index, not
        // the larger time of 50.
        GameEnvironment.ModList[0].EndTime = 50f;
        GameEnvironment.ModList[2].EndTime = 30f;
        Menu();
        Engine.Frame();
        Assert.Equal(30f, gui.LabTimer.EndTime);
        Assert.False(gui.LabTimer.Stop);

        // Zeroing both and calling UpdateData must stop the timer, set its end to 0 and hide its
        // art.
        GameEnvironment.ModList[0].EndTime = GameEnvironment.ModList[2].EndTime = 0f;
        gui.UpdateData();
        Assert.Equal(0f, gui.LabTimer.EndTime);
        Assert.True(gui.LabTimer.Stop);
        Assert.False(gui.LabTimer.Art.activeSelf);
    }

    [Fact]
    public void LeaderboardPrizeIsCreditedToThePlayer()
    {
        Menu();
        Engine.Frame();
        // The static prize call credits the coins first and the crystals second, in argument
        // order.
        LDController.AddPrize(100, 3);
        Assert.Equal(100, GameEnvironment.Coins);
        Assert.Equal(3, GameEnvironment.Crystals);
    }

    [Fact]
    public void SavedProgressIsReadBackByAFreshStart()
    {
        GameEnvironment.Coins = 1234;
        GameEnvironment.Crystals = 56;
        GameEnvironment.TekRank = 4;
        GameEnvironment.InGameTime = 3725.5f;
        GameEnvironment.Tutorials[6].Done = 1;
        // Save must write every value checked after the relaunch; Tutorials[0] staying 0 shows
        // that only the tutorial marked here reads back as done.
        GameEnvironment.Save();

        // As a new process: the prefs read from their file again, and GameEnvironment first used.
        Relaunch(typeof(PlayerPrefs));
        Relaunch(typeof(GameEnvironment));

        Assert.Equal(1234, GameEnvironment.Coins);
        Assert.Equal(56, GameEnvironment.Crystals);
        Assert.Equal(4, GameEnvironment.TekRank);
        Assert.Equal(3725.5f, GameEnvironment.InGameTime);
        Assert.Equal(1, GameEnvironment.Tutorials[6].Done);
        Assert.Equal(0, GameEnvironment.Tutorials[0].Done);
    }

    [Fact]
    public void HudStartsAndItsButtonsWork()
    {
        // Set before the HUD exists; the checks straight after AddComponent, with no frame, show
        // that the HUD's start clears the pause and the stage coins and copies MenuActiveStage
        // into StageEnviroment.Current.
        GameEnvironment.StartRec = true;
        GameEnvironment.MenuActiveStage = new StageInfoData { Id = "S1" };
        GameGUI.isPaused = true;
        StageEnviroment.Coins = 9;
        new GameObject("Camera").AddComponent<CameraSlider>();
        GameGUI hud = new GameObject("HUD").AddComponent<GameGUI>();
        Transform t = hud.transform;
        hud.UI_HP = Add<Image>("HP", t);
        hud.UI_HPShild = Add<Image>("Shield", t);
        hud.UI_HP.fillAmount = hud.UI_HPShild.fillAmount = 0f;
        hud.UI_Scores = Add<Text>("Scores", t);
        hud.UI_Coins = Add<Text>("CoinsText", t);
        hud.ALisner = Add<AudioListener>("Listener", t);
        hud.ALisner.enabled = false;
        hud.Record = Add<Button>("Record", t);
        hud.RecIndicator = Go("RecIndicator", t);
        hud.RecIndicator.SetActive(false);
        hud.pause = Win("Pause");
        hud.UICamera = Add<Camera>("UICam", t);
        hud.FinalStat = Go("Final", t);
        hud.FinalStat.SetActive(false);
        hud.HideOnFinal = new List<GameObject> { Go("Buttons", t) };

        Assert.Same(hud, GameGUI.Instance);
        Assert.False(GameGUI.isPaused);
        Assert.Equal(0, StageEnviroment.Coins);
        Assert.Same(GameEnvironment.MenuActiveStage, StageEnviroment.Current);

        // After one frame both bars are full, the 5-digit counters read 00000, recording has
        // started and the listener is back on.
        Engine.Frame();
        Assert.Equal(1f, hud.UI_HP.fillAmount);
        Assert.Equal(1f, hud.UI_HPShild.fillAmount);
        Assert.Equal("00000", hud.UI_Scores.text);
        Assert.Equal("00000", hud.UI_Coins.text);
        Assert.True(RKit.isRecording && RKit.getIsRKShowVal() && hud.RecIndicator.activeSelf);
        Assert.True(hud.ALisner.enabled);

        // BtnStopUp always releases the ship button but clears isStoped only while the game is
        // paused; BtnUp clears both.
        TapControl.isStoped = true;
        hud.BtnDown();
        Assert.True(ShipContol.ButtonDown);
        hud.BtnStopUp();
        Assert.False(ShipContol.ButtonDown);
        Assert.True(TapControl.isStoped);
        GameGUI.isPaused = true;
        hud.BtnStopUp();
        Assert.False(TapControl.isStoped);
        TapControl.isStoped = true;
        hud.BtnDown();
        hud.BtnUp();
        Assert.False(ShipContol.ButtonDown || TapControl.isStoped);

        // The pause window must hang under the HUD and take its UICamera.
        hud.Pause();
        GameObject p = GameObject.Find("Pause(Clone)");
        Assert.Same(t, p.transform.parent);
        Assert.Same(hud.UICamera, p.GetComponent<Canvas>().worldCamera);

        // Each ReplayRec call flips the record button's normal colour: green first, then red.
        hud.ReplayRec();
        Assert.Equal(Color.green, hud.Record.colors.normalColor);
        hud.ReplayRec();
        Assert.Equal(Color.red, hud.Record.colors.normalColor);

        // Leaving for the menu ends the game, shows the final stats and hides every HideOnFinal
        // object.
        hud.Menu();
        Engine.Frame();
        Assert.True(CameraSlider.isGameOver);
        Assert.True(hud.FinalStat.activeSelf);
        Assert.False(hud.HideOnFinal[0].activeSelf);
    }

    [Fact]
    public void TargetFrameRateIs60AfterAwake()
    {
        // Checked right after AddComponent with no frame in between, so the rate must already be
        // set when Awake finishes.
        new GameObject("fps").AddComponent<SetTargetFPS>();
        Assert.Equal(60, Application.targetFrameRate);
    }
}
