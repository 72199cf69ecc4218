/*
 * Persistent main-menu controller. The first instance becomes Instance and survives scene loads.
 * It sets up the leaderboard handler and the mailbox, spawns a prefab that also persists, makes
 * sure an AdsController exists, logs into GameCenter and fills the counters; any later copy
 * destroys itself. UpdateData copies coins, crystals, rank, lab timer, ship picture and the
 * new-mods flag from GameEnvironment, and runs again whenever the menu is shown. Most button
 * handlers play a click, record an event name with FlurryMain, and either instantiate a window
 * under this object rendered by UI2Camera or open a section of the IAP shop.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using SmartLocalization;

public class MainGUI : MonoBehaviour
{
    /// <summary>
    /// Static singleton shared by gameplay scenes; GameGUI checks it to decide which AudioListener
    /// is active.
    /// </summary>
    static public MainGUI Instance = null;

    public Canvas MainMenu;
    public Camera UI2Camera;
    public GameObject StageInfo;
    public GameObject SurvivalInfo;
    public GameObject UnlockStagesPref;
    public UI_Pnl_Top Top;
    public UI_Pnl_Top TopCoCrEn;
    public UI_Pnl_Top TopCoCr;

    public Text[] Coins_UI;

    public Text[] Crystal_UI;

    public UI_Pnl_Rank Rank_UI;

    public Animator Anim;

    public GCManageer GameCenter;

    public AdsController Ads;

    public UI_TechPanel tp;

    Camera UI_Camera;

    /// <summary>
    /// Caches the main menu canvas's world camera. Unity's null check makes it re-read the camera
    /// whenever the cache is empty or destroyed.
    /// </summary>
    public Camera UICamera
    {
        get
        {
            if (!UI_Camera)
            {
                UI_Camera = MainMenu.worldCamera;
            }
            return UI_Camera;
        }
    }

    public GameObject Settings;
    public GameObject InDevelopment;
    public GameObject MishaPref;

    public UI_Wnd_IAP IAP_Shop;

    /// <summary>
    /// Static, so it can be called from anywhere; it does nothing when no menu instance exists.
    /// </summary>
    public static void InDev()
    {
        if (Instance)
            Instance.InDevelopment.SetActive(true);
    }

    public GameObject LabWin;

    public PlaySound MainSound;
    public PlaySound ButtonSound;
    public PlaySound ErrorSound;
    public PlaySound CloseWinSound;

    public UI_Timer LabTimer;
    public GameObject LabComplete;
    public Image ShipPic;

    public GameObject NewMods;

    public AudioListener ALisner;

    /// <summary>
    /// Called only on the first instance's Start, so the static prize event gains this handler
    /// once.
    /// </summary>
    static public void InitInit()
    {
        UI_Win_LeaderBoard.BoardText = "Leader";
        UI_Win_LeaderBoard.WinText = "Winer";

        LDController.onAddPrizeLDToPlayer += UI_Win_LeaderBoard.onAddPrizeLDToPlayer;
    }

    void Start()
    {
        if (Instance == null)
        {
            Instance = this;

            // The shop is published right away so that other code can reach it through
            // UI_Wnd_IAP.Instance.
            UI_Wnd_IAP.Instance = IAP_Shop;

            DontDestroyOnLoad(gameObject);

            InitInit();
            UI_MailBox.Init();

            // The field is replaced by the spawned clone, so from here on MishaPref refers to the
            // live object kept across loads.
            MishaPref = Instantiate(MishaPref);
            DontDestroyOnLoad(MishaPref);

            // An AdsController is added to that clone only when none exists among the loaded
            // objects.
            AdsController ac = FindObjectOfType<AdsController>();
            if (!ac)
            {
                ac = Instance.MishaPref.AddComponent<AdsController>();
            }

            GameCenter.login();

            UpdateData();
        }
        else if (Instance != this)
        {
            // A second menu object, such as one from reloading the menu scene, is removed
            // immediately, so the first instance stays the only one.
            DestroyImmediate(gameObject);
        }
        else
        {
            UpdateData();
        }
    }

    public void UpdateData()
    {
        foreach (Text t in Coins_UI)
        {
            // The format pads to seven digits, so 1234 coins show as "0001234". Crystals pad to
            // three, so 5 shows as "005", and larger numbers print in full.
            t.text = GameEnvironment.Coins.ToString("0000000");
        }

        foreach (Text t in Crystal_UI)
        {
            t.text = GameEnvironment.Crystals.ToString("000");
        }

        if (Rank_UI)
            Rank_UI.UpdateData();

        // The lab timer is first reset to idle. Any mod with a positive EndTime then restarts it;
        // with several such mods, the last one in the list sets the end time.
        LabTimer.EndTime = 0;
        LabTimer.Stop = true;
        LabTimer.noStart = true;
        LabTimer.Art.SetActive(false);
        LabComplete.SetActive(false);

        foreach(Modificator m in GameEnvironment.ModList)
        {
            if (m.EndTime > 0)
            {
                LabTimer.EndTime = m.EndTime;
                LabTimer.Stop = false;
                LabTimer.Art.SetActive(true);
                UI_Forge.Processed = true;
            }
        }

        // The current ship prefab must carry a ShipContol component for its picture to be read.
        ShipPic.sprite = GameEnvironment.CurrentShip.GetComponent<ShipContol>().MainPic;

        if (NewMods)
            NewMods.SetActive(GameEnvironment.HasNewMods());

        if (UI_MailBox.Instance)
            UI_MailBox.Instance.UpdateDate();
    }

    public void LabTimerDone()
    {
        LabComplete.SetActive(true);
        LabTimer.Art.SetActive(false);
    }

    /// <summary>
    /// Unity calls this after every scene load. Only while an instance exists does it restore the
    /// menu with the plain Top bar, check achievements and save.
    /// </summary>
    public void OnLevelWasLoaded(int level)
    {
        if (Instance != null)
        {
            if (Application.loadedLevelName == "MainMenu")
            {
                SetActivMainMenu(true);
                Top.gameObject.SetActive(true);
                TopCoCr.gameObject.SetActive(false);
                TopCoCrEn.gameObject.SetActive(false);
            }

            GameEnvironment.CheckGlobalAchivement();

            GameEnvironment.Save();
        }

        // Gameplay can leave time slowed or at zero, so every load resets it.
        Time.timeScale = 1f;

        if (GameEnvironment.MenuActiveStage != null && GameEnvironment.MenuActiveStage.UI != null)
            GameEnvironment.MenuActiveStage.UI.Init();
    }

    /// <summary>
    /// Hiding the menu also hides its camera and stops the music. Showing it refreshes the data
    /// before the music plays.
    /// </summary>
    public void SetActivMainMenu(bool activ)
    {
        MainMenu.gameObject.SetActive(activ);

        UICamera.gameObject.SetActive(activ);

        if (activ)
        {
            UpdateData();
            MainSound.Play();
        }
        else
        {
            MainSound.Stop();
        }
    }

    

    void OnDisable()
    {
        // Disabling the object also checks achievements and saves progress.
        GameEnvironment.CheckGlobalAchivement();
        GameEnvironment.Save();
    }

    public void Update()
    {
        // Unscaled time keeps both counters running while gameplay time is slowed or stopped.
        GameEnvironment.InGameTime += Time.unscaledDeltaTime;
        GameEnvironment.GameTime += Time.unscaledDeltaTime;

        // The shared parent of the three top bars is shown only while at least one of them is
        // active.
        Top.transform.parent.gameObject.SetActive(Top.gameObject.activeSelf || TopCoCr.gameObject.activeSelf || TopCoCrEn.gameObject.activeSelf);
    }

    public void Lab()
    {
        ButtonSound.Play();

        GameObject wnd = Instantiate(LabWin);
        wnd.transform.SetParent(transform);
        Canvas cnv = wnd.GetComponent<Canvas>();
        cnv.worldCamera = UI2Camera;

        FlurryMain.logEvent("MM_BT_LAB");
    }

    public void Tech()
    {
        if (tp)
            tp.gameObject.SetActive(true);
    }

    public void ShowSettings()
    {
        ButtonSound.Play();

        GameObject wnd = Instantiate(Settings);
        wnd.transform.SetParent(transform);
        Canvas cnv = wnd.GetComponent<Canvas>();
        cnv.worldCamera = UI2Camera;
        FlurryMain.logEvent("MM_BT_SETT");
    }

    public GameObject LoadingScreenPref;

    public void ShowHungar()
    {
        FlurryMain.logEvent("MM_BT_ANGAR");

        ButtonSound.Play();

        LoadLevelWithScreen(LoadingScreenPref, "hungar");
    }

    /// <summary>
    /// The loading screen is spawned first; the coroutine then waits before loading, so the screen
    /// can appear.
    /// </summary>
    public void LoadLevelWithScreen(GameObject Pref, string nm)
    {
        UnityEngine.Object.Instantiate(Pref);
        StartCoroutine(llws(nm));
    }

    public void LoadLevelWithScreen(GameObject Pref, int nom)
    {
        UnityEngine.Object.Instantiate(LoadingScreenPref);
        StartCoroutine(llws(nom));
    }

    IEnumerator llws(int nm)
    {
        // The first yield lets the loading screen render a frame. The loop then waits half a
        // second of unscaled time, so the delay still passes when timeScale is zero.
        yield return null;

        float t = 0f;
        while (t < 0.5f)
        {
            t += Time.unscaledDeltaTime;

            yield return null;
        }

        yield return Application.LoadLevelAsync(nm);
    }

    IEnumerator llws(string nm)
    {
        // Same as the int overload, but it waits one full second and logs the start and end of the
        // load.
        yield return null;

        float t = 0f;
        while (t < 1f)
        {
            t += Time.unscaledDeltaTime;

            yield return null;
        }

        Debug.Log("### Start load " + nm);
        yield return Application.LoadLevelAsync(nm);
        Debug.Log("### End load " + nm);
    }

    public void GoSurvival()
    {
        // Survival opens only once TekRank reaches Survival.MinRank or stages are unlocked.
        // Otherwise nothing happens, not even the click sound.
        if (GameEnvironment.TekRank < GameEnvironment.Survival.MinRank && !GameEnvironment.UnlockStages)
            return;

        FlurryMain.logEvent("MM_BT_SURVIVAL");
        ButtonSound.Play();

        GameObject wnd = Instantiate(SurvivalInfo);
        wnd.transform.SetParent(transform);
        Canvas cnv = wnd.GetComponent<Canvas>();
        cnv.worldCamera = UI2Camera;
    }

    public void EnegryButton()
    {
        ShowIAP_Coins(CrystalShopOpen.Direct);
        FlurryMain.logEvent("MM_BT_ENERG");
    }

    /// <summary>
    /// The parameterless overloads let UI buttons open a shop with the Direct source.
    /// </summary>
    public void ShowIAP_Coins()
    {
        ShowIAP_Coins(CrystalShopOpen.Direct);
    }

    public void ShowIAP_Coins(CrystalShopOpen Source)
    {
        ButtonSound.Play();

        IAP_Shop.OpenCoinShop(Source);
        FlurryMain.logEvent("MM_BT_SH_COINS");
    }

    public void ShowIAP_Crystal()
    {
        ShowIAP_Crystal(CrystalShopOpen.Direct);
    }

    public void ShowIAP_Crystal(CrystalShopOpen Source)
    {
        ButtonSound.Play();

        IAP_Shop.OpenCrystalShop(Source);
        FlurryMain.logEvent("MM_BT_SH_CRYSTALS");
    }

    public void ShowIAP_Chest()
    {
        FlurryMain.logEvent("MM_BT_SHOP");
        ButtonSound.Play();

        IAP_Shop.OpenBoxShop();
    }

    public void ShowIAP_Restore()
    {
        ButtonSound.Play();
        InDev();
    }


    public void RankButton()
    {
        FlurryMain.logEvent("MM_BT_RANG");
        // The rank panel is spawned without a parent and without a camera assignment, unlike the
        // other windows.
        Instantiate(PlayerInfoPref);
    }

    public GameObject PlayerInfoPref;
}
