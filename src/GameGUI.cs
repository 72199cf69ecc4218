/*
 * Keeps the in-game HUD references (health bars, score and coin texts, boost buttons, pointers,
 * result panels) in a scene singleton that other gameplay scripts reach through Instance. OnEnable
 * publishes the instance, clears the pause flag and resets StageEnviroment. Start fills the bars
 * and counters, and starts RKit recording when GameEnvironment.StartRec is set. The button
 * handlers write the static ShipContol.ButtonDown and TapControl.isStoped flags, which
 * TapControl.Update reads each frame to choose between normal play and a slow-motion stop.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SmartLocalization;


public class GameGUI : MonoBehaviour
{
    /// <summary>
    /// Set in OnEnable and cleared in OnDestroy. TapControl and GameOver dereference it without a
    /// null check, so they rely on this object being enabled first.
    /// </summary>
    static public GameGUI Instance = null;

    public GameObject pause;			//pause screen

    public InputField AngZ;
    public InputField AngX;
    public InputField SpdX;
    public InputField SpdZ;
    public InputField Auto;
    public InputField Sens;
    public InputField MoveSpeed;
    
    public SimpleMove MoveScript;

    public Text ScoresGUI;

    public Canvas MainCanvas;

    public Toggle IDDQD;

    public Button Record;

    public UI_Pnl_Revive Revive;

    public Toggle Relativ;
    public InputField RelativX;
    public InputField RelativY;
    public InputField RelativSpd;

    public InputField SliderSpd;

    public InputField MaxOffZ;
    public InputField MaxOffX;

    public Text lng;

    public Image UI_HP;
    public Image UI_HPShild;
    public Image UI_BossHP;
    public Text UI_Scores;
    public Text UI_Time;
    public Text UI_Coins;

    public RectTransform BoostButtons;

    /// <summary>
    /// Seconds TapControl waits for the hide animation before it deactivates the boost buttons.
    /// </summary>
    public float BoostButtonsAnimTime = 0.2f;
    /// <summary>
    /// Together with BoostButtonXMax this is the range of absolute pointer x over which TapControl
    /// tilts the boost pointer from 0 to ±90 degrees.
    /// </summary>
    public float BoostButtonXMin = 140f;
    public float BoostButtonXMax = 300f;

    public Button GreenB;
    public Button YellowB;
    public Button RedB;

    public RectTransform CollectSlots;

    public RectTransform TouchPointer;
    public RectTransform BoostPointer;

    public GameObject RecIndicator;

    public GameObject FinalStat;
    public GameObject FinalStatSurvival;

    public Camera UICamera;

    public UI_Pnl_MissionComplete MissionComplete;

    public GameObject PauseArt;
    [HideInInspector]
    static public bool isPaused = false;

    public GameObject StartScreen;
    public GameObject Lose;
    public GameObject Win;

    public GameObject OrbGreenPref;
    public GameObject OrbYelowPref;
    public GameObject OrbRedPref;
    public GameObject OrbFailurePrefab;

    public GameObject OrbGreenReady;
    public GameObject OrbYelowReady;
    public GameObject OrbRedReady;

    public UnityEngine.UI.Image[] SuperPic;

    public AudioListener ALisner;

    public List<GameObject> HideOnFinal;

    float tekTimeScale;

    void OnEnable()
    {
        Instance = this;

        isPaused = false;
        
        // Runs on every enable, so re-enabling this object resets the stage state again.
        StageEnviroment.Reset();
    }
	// Use this for initialization
	void Start()
	{
        UI_HP.fillAmount = 1f;
        UI_HPShild.fillAmount = 1f;
        UI_Scores.text = "00000";
        UI_Coins.text = "00000";

        // Falls back to another reset if no current stage is set by the time Start runs.
        if (StageEnviroment.Current == null)
            StageEnviroment.Reset();

        if (GameEnvironment.StartRec)
        {
            RKit.setIsRKShow(true);
            RKit.startRec();
        }

        // This scene's listener is only switched on when no persistent MainGUI exists, since
        // MainGUI brings its own listener and only one should be active.
        ALisner.enabled = !MainGUI.Instance;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void OffRec()
    {
        RecIndicator.SetActive(false);
    }

    void OnRec()
    {
        RecIndicator.SetActive(true);
    }

	public void BtnDown()
    {
        // While set, TapControl treats a held mouse button as pressing a GUI button rather than
        // touching the play area.
        ShipContol.ButtonDown = true;
    }

    public void BtnUp()
    {
        ShipContol.ButtonDown = false;
        // Clearing isStoped lets TapControl start a fresh slow-down on the next release.
        TapControl.isStoped = false;
    }

    public void BtnStopUp()
    {
        ShipContol.ButtonDown = false;
        // Unlike BtnUp, this clears the stop flag only while the game is paused.
        if (isPaused)
        {
            TapControl.isStoped = false;
        }
    }

	
    public void Pause()
    {
        // The prefab must carry a Canvas, because its camera is assigned right after it is
        // parented under this object.
        GameObject PauseGameObject = UnityEngine.Object.Instantiate(pause);          // Инициализация паузы
        PauseGameObject.transform.SetParent(transform);

        Canvas cnv = PauseGameObject.GetComponent<Canvas>();
        cnv.worldCamera = UICamera;
    }

    void SetRecordColor()
    {
        ColorBlock cb = Record.colors;

        // The colour is red while RKit reports true and green otherwise, and highlighted copies it
        // so hovering doesn't change it. ColorBlock is a struct, so the edited copy has to be
        // assigned back.
        cb.normalColor = RKit.getIsRKShowVal() ? Color.red : Color.green;
        cb.highlightedColor = cb.normalColor;

        Record.colors = cb;
    }

    public void ReplayRec()
    {
        // The value is toggled first so that the colour refresh reads the new state.
        RKit.changeVal();
        SetRecordColor();
    }

    public void Menu()
    {
        // Leaves the level through the same CameraSlider.GameOver path, with a zero argument.
        CameraSlider.Instance.GameOver(0f);
    }
}
