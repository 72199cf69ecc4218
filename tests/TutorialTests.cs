/*
 * Drives the tutorial hint components, the dialog chain and the good/bad popup by building minimal
 * scenes, running Engine time and checking when a hint prefab is spawned, where it is parented and
 * placed, and when its TutorInfo in GameEnvironment.Tutorials is marked done. Tut looks a tutorial
 * up by Id; Menu stands in a disabled MainGUI and a shop instance for tutors that hang hints under
 * the menu or check open windows; HeldByWindows opens each window that should hold a hint back.
 * Hint and Drag find a spawned hint by type, so each test relies on there being at most one of a
 * kind at a time.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class TutorialTests : World
{
    /// <summary>
    /// First tutorial whose Id matches, or null if none does.
    /// </summary>
    static TutorInfo Tut(string id) { return GameEnvironment.Tutorials.Find(t => t.Id == id); }

    /// <summary>
    /// Parents only when one is given; SetParent with false keeps the local position rather than
    /// the world one.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (parent)
            go.transform.SetParent(parent, false);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The button sits at world (1,2,0), the point the expected hint positions are built from.
    /// </summary>
    static GameObject Btn(Transform parent = null)
    {
        GameObject btn = new GameObject("Btn");
        btn.transform.SetParent(parent, false);
        btn.transform.position = new Vector3(1, 2, 0);
        return btn;
    }

    /// <summary>
    /// The cameras differ only in x and sit 10 units back, so mapping a point from the one at x 0
    /// to the one at x 100 moves it 100 in x: the button's 1 becomes the expected 101.
    /// </summary>
    static Camera Cam(float x)
    {
        Camera c = Add<Camera>("Cam");
        c.transform.position = new Vector3(x, 0, -10);
        return c;
    }

    // The click hint prefab: a UI_ClickTutorial with its pointer child.
    static GameObject HintPref(Camera cam = null)
    {
        GameObject p = Engine.MakePrefab("Hint");
        GameObject pos = new GameObject("Pos");
        pos.transform.SetParent(p.transform, false);
        UI_ClickTutorial ct = p.AddComponent<UI_ClickTutorial>();
        ct.Pos = pos.transform;
        // Cam may stay null; only the tests that pass a camera expect the hint position to be
        // shifted through it.
        ct.Cam = cam;
        return p;
    }

    static GameObject DragPref() { return Engine.MakePrefab("Drag").AddComponent<UI_DragDropTutorial>().gameObject; }
    /// <summary>
    /// The first live instance of the type, or null; an Assert.Null on these means no hint has been
    /// spawned.
    /// </summary>
    static UI_ClickTutorial Hint() { return Object.FindObjectOfType<UI_ClickTutorial>(); }
    static UI_DragDropTutorial Drag() { return Object.FindObjectOfType<UI_DragDropTutorial>(); }

    // The menu's MainGUI (its own Start needs the whole menu, so it stays off) and the shop it hands out.
    static MainGUI Menu()
    {
        MainGUI m = Add<MainGUI>("Menu");
        m.enabled = false;
        // Instance and the shop are set by hand because this MainGUI is disabled and its own
        // start-up never runs.
        MainGUI.Instance = m;
        UI_Wnd_IAP.Instance = Add<UI_Wnd_IAP>("IAP");
        return m;
    }

    static UI_Mod ForgeMod(bool enabled = false)
    {
        UI_Mod m = Add<UI_Mod>("Mod");
        m.Mod = new Modificator { Enabled = enabled };
        return m;
    }

    static StageInfoData Stage()
    {
        // S1 has only a second mission, with Id kill and idx 3; the tests expect MiniMissionId
        // kill03 to match it and kill3 not to.
        return new StageInfoData { Id = "S1", Mission2 = new[] { new MiniMission { Id = "kill", idx = 3 } } };
    }

    static void Tap()
    {
        // The press and the release each get their own frame.
        Engine.SetMouseButton(0, true);
        Engine.Frame();
        Engine.SetMouseButton(0, false);
        Engine.Frame();
    }

    /// <summary>
    /// Compares with a 0.001 tolerance, and the failure message shows both vectors.
    /// </summary>
    static void Near(Vector3 a, Vector3 b) { Assert.True((a - b).magnitude < 1e-3f, a + " vs " + b); }

    // Each menu window in turn holds the hint back; it shows once all are closed.
    static void HeldByWindows()
    {
        // The box shop is the first window to hold the hint back; hiding its object closes it.
        UI_Wnd_IAP.Instance.OpenBoxShop();
        Engine.Run(0.5f);
        Assert.Null(Hint());
        UI_Wnd_IAP.Instance.gameObject.SetActive(false);
        // Each window type is added on a bare object, held for 0.5 with no hint allowed, then
        // destroyed.
        foreach (Type w in new[] { typeof(UI_Wnd_Lab), typeof(UI_Wnd_PlayerInfo), typeof(UI_Pnl_Settings), typeof(UI_Wnd_StageInfo) })
        {
            GameObject go = new GameObject("Wnd");
            go.AddComponent(w);
            Engine.Run(0.5f);
            Assert.Null(Hint());
            Object.Destroy(go);
        }
        // The hint is expected within this last 0.1, once no window is left open.
        Engine.Run(0.1f);
    }

    [Fact]
    public void LabHintAppearsOnButtonOnceForgePointsChange()
    {
        GameObject lab = new GameObject("Lab"), btn = Btn();
        BtnClickTutor bt = Add<BtnClickTutor>("Tutor", lab.transform);
        bt.Id = "LabForgeButton"; bt.StartTime = 1; bt.Pref = HintPref(); bt.Btn = btn;
        // Nothing shows while no forge mod is active, and nothing shows with one either until its
        // Points change.
        Engine.Run(0.5f);
        UI_Forge.ActiveMod = ForgeMod();
        Engine.Run(2);
        Assert.Null(Hint());
        // With StartTime 1 there is still no hint 0.9 after the change but there is one by 1.1, so
        // the delay counts from the change.
        UI_Forge.ActiveMod.Mod.Points = 3;
        Engine.Run(0.9f);
        Assert.Null(Hint());
        Engine.Run(0.2f);
        UI_ClickTutorial ct = Hint();
        Assert.Same(lab.transform, ct.transform.parent);
        Assert.Same(btn, ct.Parent);
        Near(btn.transform.position, ct.Pos.position);
        Assert.True(ct.TutOnLab);
        Assert.Equal(1, Tut("LabForgeButton").Done);
        Assert.False(bt);
    }

    [Fact]
    public void FinalStatHintCountsAtOnceAndShowsAfterNineLines()
    {
        GameObject wnd = new GameObject("Final"), btn = Btn(), hide = new GameObject("HideCam");
        UI_Wnd_FinalStat fs = Add<UI_Wnd_FinalStat>("Stat", wnd.transform);
        fs.Lines = new GameObject[9];
        for (int i = 0; i < 9; i++)
            fs.Lines[i] = new GameObject("Line");
        BtnClickTutor bt = fs.gameObject.AddComponent<BtnClickTutor>();
        // Scena 1 ties this tutor to the final-stat window; the hint's expected position (1,3,0)
        // is the button at (1,2,0) plus DtPos (0,1,0).
        bt.Id = "FinalStatButton"; bt.Scena = 1; bt.StartTime = 1; bt.Pref = HintPref(); bt.Btn = btn;
        bt.HideCam = hide; bt.DtPos = new Vector3(0, 1, 0);
        // With time frozen, Done is already 1 after one frame, before anything shows.
        Time.timeScale = 0;
        Engine.Frame();
        Assert.Equal(1, Tut("FinalStatButton").Done);
        // No hint by 3.5 but one by 3.8, with HideCam kept on until the hint appears.
        Engine.Run(3.5f);
        Assert.Null(Hint());
        Assert.True(hide.activeSelf);
        Engine.Run(0.3f);
        UI_ClickTutorial ct = Hint();
        Assert.Same(wnd.transform, ct.transform.parent);
        Near(new Vector3(1, 3, 0), ct.Pos.position);
        Assert.False(hide.activeSelf);
        Assert.Equal(1, Tut("FinalStatButton").Done);
        Assert.False(bt);
    }

    [Fact]
    public void MenuHintAppearsUnderMenuAfterGameTimeWhenNoWindowIsOpen()
    {
        MainGUI menu = Menu();
        Camera hintCam = Cam(100);
        Canvas cnv = Add<Canvas>("Canvas");
        cnv.worldCamera = Cam(0);
        GameObject btn = Btn(cnv.transform), hide = new GameObject("HideCam");
        BtnClickTutor bt = Add<BtnClickTutor>("Tutor");
        GameObject tutor = bt.gameObject;
        bt.Id = "MainMenuButton"; bt.Scena = 2; bt.StartTime = 1; bt.Pref = HintPref(hintCam); bt.Btn = btn; bt.HideCam = hide;
        // At GameTime 419 nothing shows even after 2; the tutor waits for 420.
        GameEnvironment.GameTime = 419;
        Engine.Run(2);
        Assert.Null(Hint());
        // At 420 only the open windows hold it back; the hint then goes under the menu at x 101
        // through the two cameras, and the tutor's object is removed.
        GameEnvironment.GameTime = 420;
        HeldByWindows();
        UI_ClickTutorial ct = Hint();
        Assert.Same(menu.transform, ct.transform.parent);
        Near(new Vector3(101, 2, 0), ct.Pos.position);
        Assert.False(hide.activeSelf);
        Assert.Equal(1, Tut("MainMenuButton").Done);
        Assert.False(tutor);
    }

    [Fact]
    public void PlainHintAppearsAfterStartTimeAndCounts()
    {
        BtnClickTutor bt = Add<BtnClickTutor>("Tutor");
        GameObject tutor = bt.gameObject;
        // A prefab with no UI_ClickTutorial: it is only cloned, between 0.9 and 1.1, and counted
        // done at once.
        bt.Id = "MainMenuSlideStage"; bt.Scena = 3; bt.StartTime = 1; bt.Pref = Engine.MakePrefab("Slide");
        Engine.Run(0.9f);
        Assert.Null(GameObject.Find("Slide(Clone)"));
        Engine.Run(0.2f);
        Assert.NotNull(GameObject.Find("Slide(Clone)"));
        Assert.Equal(1, Tut("MainMenuSlideStage").Done);
        Assert.False(tutor);
    }

    [Fact]
    public void DoneTutorialsRemoveTheirTutorAndShowNothing()
    {
        // Every tutorial is marked done first, so each tutor is expected to remove itself within
        // the first frame.
        foreach (TutorInfo t in GameEnvironment.Tutorials)
            t.Done = 1;
        // Touch pressure is reported, so the force-touch tutor is removed for being done, not for
        // lacking the feature.
        Engine.TouchPressureSupported = true;
        Menu();
        StageEnviroment.Current = Stage();
        GameObject pref = HintPref();
        pref.AddComponent<UI_DragDropTutorial>();
        BtnClickTutor b = Add<BtnClickTutor>("B");
        b.Id = "LabForgeButton"; b.Pref = pref;
        DragCoreTutor c = Add<DragCoreTutor>("C");
        c.Id = "LabDragCore"; c.Pref = pref;
        DragModTutor m = Add<DragModTutor>("M");
        m.Id = "LabDragMod"; m.Pref = pref;
        ForceTouchTutor f = Add<ForceTouchTutor>("F");
        f.Id = "ForceTouch"; f.Pref = pref;
        MiniMTutor mm = Add<MiniMTutor>("MM");
        mm.Id = "MiniMission"; mm.Pref = pref; mm.StageID = ""; mm.MiniMissionId = "kill03"; mm.Cam = Cam(0);
        Engine.Frame();
        Assert.False(b);
        Assert.False(c);
        Assert.False(m);
        // For the force-touch tutor the whole object is expected gone, while for the others the
        // checks are on the component.
        Assert.False(f.gameObject);
        Assert.False(mm);
        Engine.Run(1);
        Assert.Null(Hint());
        Assert.Null(Drag());
    }

    [Fact]
    public void DragCoreHintRunsFromFirstStockedCoreToForgeUntilPointsChange()
    {
        GameObject lab = new GameObject("Lab"), forge = new GameObject("Forge");
        UI_Core empty = Add<UI_Core>("Core1"), stocked = Add<UI_Core>("Core2");
        stocked.core.Count = 2;
        DragCoreTutor dc = Add<DragCoreTutor>("Tutor", lab.transform);
        dc.Id = "LabDragCore"; dc.StartTime = 0.5f; dc.Pref = DragPref(); dc.Cores = new[] { empty, stocked }; dc.Forge = forge;
        // No drag hint while no forge mod is active.
        Engine.Run(1);
        Assert.Null(Drag());
        // Within 1 of a mod becoming active, the drag runs from stocked, skipping the empty core
        // listed first, to the forge, hung under the lab.
        UI_Mod mod = UI_Forge.ActiveMod = ForgeMod();
        Engine.Run(1);
        UI_DragDropTutorial d = Drag();
        Assert.Same(stocked.transform, d.GetPos);
        Assert.Same(forge.transform, d.DropPos);
        Assert.Same(dc.gameObject, d.Parent);
        Assert.Same(lab.transform, d.transform.parent);
        // A Points change ends the drag within 0.1, marks it done and removes the tutor.
        mod.Mod.Points = 1;
        Engine.Run(0.1f);
        Assert.Null(Drag());
        Assert.Equal(1, Tut("LabDragCore").Done);
        Assert.False(dc);
    }

    [Fact]
    public void DragModHintRunsFromFirstEnabledModToForgeUntilAModIsActive()
    {
        GameObject lab = new GameObject("Lab"), forge = new GameObject("Forge");
        UI_Mod off = ForgeMod(), on = ForgeMod(true);
        DragModTutor dm = Add<DragModTutor>("Tutor", lab.transform);
        dm.Id = "LabDragMod"; dm.StartTime = 0.5f; dm.Pref = DragPref(); dm.Mods = new[] { off, on }; dm.Forge = forge;
        // No drag by 0.4, but one by 1.4, running from the enabled mod and skipping the disabled
        // one listed first.
        Engine.Run(0.4f);
        Assert.Null(Drag());
        Engine.Run(1);
        UI_DragDropTutorial d = Drag();
        Assert.Same(on.transform, d.GetPos);
        Assert.Same(forge.transform, d.DropPos);
        Assert.Same(dm.gameObject, d.Parent);
        // Done stays 0 while the drag shows and becomes 1 only once that mod is made active.
        Assert.Equal(0, Tut("LabDragMod").Done);
        UI_Forge.ActiveMod = on;
        Engine.Run(0.1f);
        Assert.Null(Drag());
        Assert.Equal(1, Tut("LabDragMod").Done);
        Assert.False(dm);
    }

    [Fact]
    public void DragTutorsShowNothingWithNoCoreInStockOrAModAlreadyActive()
    {
        // With a mod already active and the only core empty, both tutors remove themselves without
        // a drag and without marking done.
        UI_Mod mod = UI_Forge.ActiveMod = ForgeMod(true);
        DragCoreTutor dc = Add<DragCoreTutor>("Core");
        dc.Id = "LabDragCore"; dc.Pref = DragPref(); dc.Cores = new[] { Add<UI_Core>("Core") }; dc.Forge = mod.gameObject;
        DragModTutor dm = Add<DragModTutor>("Mod");
        dm.Id = "LabDragMod"; dm.StartTime = 0.5f; dm.Pref = dc.Pref; dm.Mods = new[] { mod }; dm.Forge = mod.gameObject;
        Engine.Run(2);
        Assert.Null(Drag());
        Assert.False(dc);
        Assert.False(dm);
        Assert.Equal(0, Tut("LabDragCore").Done);
        Assert.Equal(0, Tut("LabDragMod").Done);
    }

    [Fact]
    public void ForceTouchHintWaitsForSlideTutorialAndCountsWhenTapped()
    {
        // Touch pressure is reported so the tutor stays; it then waits for MainMenuSlideStage to
        // be done and for GameTime of at least 300.
        Engine.TouchPressureSupported = true;
        MainGUI menu = Menu();
        ForceTouchTutor ft = Add<ForceTouchTutor>("Force");
        ft.Id = "ForceTouch"; ft.StartTime = 1; ft.Pref = HintPref();
        GameEnvironment.GameTime = 300;
        Engine.Run(2);
        Assert.Null(Hint());
        // The slide tutorial being done is not enough at 299; both conditions must hold.
        Tut("MainMenuSlideStage").Done = 1;
        GameEnvironment.GameTime = 299;
        Engine.Run(2);
        Assert.Null(Hint());
        GameEnvironment.GameTime = 300;
        HeldByWindows();
        UI_ClickTutorial ct = Hint();
        Assert.Same(menu.transform, ct.transform.parent);
        Assert.Same(ft.gameObject, ct.Parent);
        // The hint carries the TutorInfo itself and the tutor is gone once it shows, yet Done
        // stays 0 until a tap closes the hint.
        Assert.Same(Tut("ForceTouch"), ct.Tut);
        Assert.False(ft);
        Assert.Equal(0, Tut("ForceTouch").Done);
        Tap();
        Assert.Null(Hint());
        Assert.Equal(1, Tut("ForceTouch").Done);
    }

    [Fact]
    public void ForceTouchTutorGoesWithoutForceTouchButRunsInWindowsEditorAndOnReEnable()
    {
        // With no touch pressure reported, the tutor's whole object is removed in its first frame.
        ForceTouchTutor off = Add<ForceTouchTutor>("Off");
        off.Id = "ForceTouch";
        Engine.Frame();
        Assert.False(off.gameObject);
        // On WindowsEditor the tutor stays even without touch pressure.
        Engine.SetPlatform(RuntimePlatform.WindowsEditor);
        Menu();
        Tut("MainMenuSlideStage").Done = 1;
        ForceTouchTutor ft = Add<ForceTouchTutor>("Force");
        ft.Id = "ForceTouch"; ft.Pref = HintPref();
        Engine.Run(1);
        Assert.True(ft);
        // Disabled while GameTime reaches 300, it shows nothing; once re-enabled, the hint appears
        // within 0.1.
        ft.gameObject.SetActive(false);
        GameEnvironment.GameTime = 300;
        Engine.Run(1);
        Assert.Null(Hint());
        ft.gameObject.SetActive(true);
        Engine.Run(0.1f);
        Assert.NotNull(Hint());
    }

    [Fact]
    public void MiniMissionHintShowsOverButtonThroughBothCameras()
    {
        // S1 matches StageID and kill03 matches the stage's mission; HideCam stays on until the
        // hint shows between 0.9 and 1.1.
        MainGUI menu = Menu();
        Camera hintCam = Cam(100);
        StageEnviroment.Current = Stage();
        Canvas cnv = Add<Canvas>("Canvas");
        cnv.worldCamera = Cam(0);
        GameObject btn = Btn(cnv.transform), hide = new GameObject("HideCam");
        MiniMTutor mt = Add<MiniMTutor>("Tutor", cnv.transform);
        mt.Id = "MiniMission"; mt.StartTime = 1; mt.Pref = HintPref(hintCam); mt.Btn = btn; mt.HideCam = hide;
        mt.MiniMissionId = "kill03"; mt.StageID = "S1";
        Engine.Run(0.9f);
        Assert.Null(Hint());
        Assert.True(hide.activeSelf);
        Engine.Run(0.2f);
        UI_ClickTutorial ct = Hint();
        Assert.Same(menu.transform, ct.transform.parent);
        Assert.Same(btn, ct.Parent);
        Near(new Vector3(101, 2, 0), ct.Pos.position);
        Assert.True(ct.TutOnStageInfo);
        Assert.False(hide.activeSelf);
        Assert.Equal(1, Tut("MiniMission").Done);
        Assert.False(mt);
    }

    [Fact]
    public void MiniMissionTutorRunsOnlyForItsStageAndAnActiveMission()
    {
        Camera cam = Cam(0);
        // Builds a tutor with StartTime 5, gives it one frame, reports whether it survived, then
        // destroys it so the next call starts clean.
        Func<string, string, bool> runs = (stageId, mission) =>
        {
            MiniMTutor mt = Add<MiniMTutor>("Tutor");
            mt.Id = "MiniMission"; mt.StartTime = 5; mt.Cam = cam; mt.StageID = stageId; mt.MiniMissionId = mission;
            Engine.Frame();
            bool alive = mt;
            Object.Destroy(mt.gameObject);
            Engine.Frame();
            return alive;
        };
        // With no current stage the tutor removes itself; an empty StageID accepts the current
        // stage, while S2 and kill3 do not match.
        Assert.False(runs("", "kill03"));
        StageInfoData s = StageEnviroment.Current = Stage();
        Assert.True(runs("", "kill03"));
        Assert.False(runs("S2", "kill03"));
        Assert.False(runs("", "kill3"));
        // The tutor stays alive while any of the three mission slots whose current index is 0
        // holds kill03.
        s.Mission1 = s.Mission2;
        s.CurrentMission2 = 1;
        Assert.True(runs("", "kill03"));
        s.Mission3 = s.Mission1;
        s.CurrentMission1 = 1;
        Assert.True(runs("", "kill03"));
        // Once all three current indexes are 1, no slot counts and the tutor removes itself.
        s.CurrentMission3 = 1;
        Assert.False(runs("", "kill03"));
    }

    static DialogReplica Replica(string id)
    {
        // The prefab carries UI_ShowDialog, and the replica is added to GameEnvironment.Dialogs,
        // where ShowDialog finds it by Id.
        GameObject p = Engine.MakePrefab("Dialog" + id);
        p.AddComponent<UI_ShowDialog>();
        DialogReplica r = new DialogReplica { Id = id, Pref = p };
        GameEnvironment.Dialogs.Add(r);
        return r;
    }

    [Fact]
    public void DialogChainShowsEachReplicaInTurnAfterTaps()
    {
        DialogReplica a = Replica("A"), b = Replica("B");
        ShowDialog d1 = Add<ShowDialog>("D1"), d2 = Add<ShowDialog>("D2");
        GameObject go1 = d1.gameObject, go2 = d2.gameObject;
        // d2 starts disabled and runs only once d1 hands over to it.
        d2.enabled = false;
        d1.ReplicaId = "A"; d1.DelayTimer = 1; d1.NoIncoming = true; d1.NextReplic = d2;
        d2.ReplicaId = "B"; d2.DelGameObject = true;
        Engine.Run(0.9f);
        Assert.False(UI_ShowDialog.IsShow);
        // Nothing by 0.9, but by 2.1 replica A shows with NoIncoming passed through; A's Show flag
        // is cleared while B's stays set, and only one dialog exists at a time.
        Engine.Run(1.2f);
        UI_ShowDialog shd = Object.FindObjectOfType<UI_ShowDialog>();
        Assert.Same(a, shd.Replica);
        Assert.True(shd.NoIncoming);
        Assert.False(a.Show);
        Assert.True(b.Show);
        Assert.Single(Object.FindObjectsOfType<UI_ShowDialog>());
        // A tap moves on to B and removes d1's component while keeping its object.
        Tap();
        Engine.Run(0.1f);
        Assert.Same(b, Object.FindObjectOfType<UI_ShowDialog>().Replica);
        Assert.False(d1);
        Assert.True(go1);
        // The second tap closes the dialog and, because DelGameObject is set, removes d2's whole
        // object.
        Tap();
        Engine.Run(0.1f);
        Assert.False(UI_ShowDialog.IsShow);
        Assert.False(go2);
    }

    [Fact]
    public void DialogOfDontShowShownOrUnknownReplicaShowsNothing()
    {
        // A DontShow replica, one already shown and an unknown Id each show nothing and never
        // enable next; all three remove themselves, leaving only the disabled next.
        Replica("A").DontShow = true;
        Replica("B").Show = false;
        ShowDialog next = Add<ShowDialog>("Next");
        next.enabled = false;
        foreach (string id in new[] { "A", "B", "Z" })
        {
            ShowDialog d = Add<ShowDialog>(id);
            d.ReplicaId = id;
            d.NextReplic = next;
        }
        Engine.Run(0.5f);
        Assert.False(UI_ShowDialog.IsShow);
        Assert.False(next.enabled);
        Assert.Single(Object.FindObjectsOfType<ShowDialog>());
    }

    [Fact]
    public void GoodBadPopupKeepsGamePausedUntilTappedAfterShowTime()
    {
        GameObject popup = new GameObject("GoodBad");
        Animator anim = popup.AddComponent<Animator>();
        // The popup's animator starts with show set, which the popup is expected to clear on the
        // closing tap.
        anim.SetBool("show", true);
        popup.AddComponent<UIGoodBadControl>().anim = anim;
        // While shown, time is frozen and the game paused; a tap at about 1 is ignored, so show is
        // still set at 2.2.
        Engine.Run(1);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(GameGUI.isPaused);
        Tap();
        Engine.Run(1.2f);
        Assert.True(anim.GetBool("show"));
        // A tap at 2.2 clears show; the popup stays, with time frozen, for less than 0.4, then is
        // destroyed, and time and pause are restored.
        Tap();
        Assert.False(anim.GetBool("show"));
        Assert.True(popup);
        Assert.Equal(0f, Time.timeScale);
        Engine.Run(0.4f);
        Assert.False(popup);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameGUI.isPaused);
    }
}
