/*
 * Turns touch input into the game's slow-motion stop. While the player holds the screen, time runs
 * normally. On release, TimeStop drops time to TimeScaleForStop, shows the boost buttons around
 * the release point and, after WaitBeforStop, eases time to zero over SecForStop. Touching again
 * cancels that, hides the buttons through HideButtons and restores time. Update also keeps a touch
 * pointer at the mouse position in the Screen rect's centred local space. Coordination happens
 * through static flags: isStoped and LevelStarted here, ShipContol.ButtonDown from GameGUI,
 * GameGUI.isPaused, and the CameraSlider revive and game-over flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TapControl : MonoBehaviour
{
    public static TapControl Instance;

    /// <summary>
    /// Unscaled seconds spent at TimeScaleForStop before time begins easing to zero.
    /// </summary>
    public float WaitBeforStop = 1f;
    public float SecForStop = 3f;
    public float TimeScaleForStop = 0.5f;
    /// <summary>
    /// Unscaled delay after a release before the boost buttons are shown.
    /// </summary>
    public float TimeBeforShow = 0.2f;

    public Camera GUICamera;

    public GameObject PauseButton;

    public RectTransform Screen;

    private float dy;
    private float dx;

    public PlaySound PauseOn;
    public PlaySound PauseOff;

    /// <summary>
    /// Set once a stop has begun for the current release, so TimeStop isn't restarted every frame.
    /// </summary>
    public static bool isStoped = false;

    /// <summary>
    /// True from Start until the first touch, so no stop can trigger before the player has touched
    /// the screen.
    /// </summary>
    public static bool LevelStarted = false;

    float _timer;

    void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        Instance = this;

        Buttons = GameGUI.Instance.BoostButtons;
        if (Buttons)
        {
            ButtonsAnim = Buttons.GetComponent<Animator>();
        }

        TouchPointer = GameGUI.Instance.TouchPointer;
        if (TouchPointer)
        {
            TouchAnim = TouchPointer.GetComponent<Animator>();
        }

        BoostPointer = GameGUI.Instance.BoostPointer;

        // Half sizes of the rect, used to shift viewport coordinates from a bottom-left origin to
        // a centre origin.
        dx = Screen.rect.width / 2f;
        dy = Screen.rect.height / 2f;

        CameraSlider.isGameOver = false;

        GCam = Camera.main;

        Buttons.gameObject.SetActive(false);
        TouchAnim.SetBool("show", false);
        // Parks the pointer far off-screen until the level starts.
        TouchPointer.localPosition = Vector3.up * 10000f;

        LevelStarted = true;
        isStoped = false;

        Time.timeScale = 1f;
    }
    
    Camera GCam;
    RectTransform Buttons;

    Animator ButtonsAnim;

    RectTransform TouchPointer;
    RectTransform BoostPointer;

    public Animator TouchAnim;

    //---------------------- UPDATE -------------------------------------

    bool ShowButton = true;
    bool PlayPauseOff = false;

    void Update()
    {
        if (!ShipContol.Player || UI_ShipTuturial.IsShow)
            return;
        if (TouchPointer && StartLevel.IsStarted)
        {
            // For example, viewport (0.75, 0.5) on an 800x600 rect gives (600-400, 300-300) =
            // (200, 0).
            Vector3 pos = GCam.ScreenToViewportPoint(Input.mousePosition);
            pos.x *= Screen.rect.width;
            pos.x -= dx;
            pos.y *= Screen.rect.height;
            pos.y -= dy;

            TouchPointer.localPosition = pos;

            // The pointer animation shows only under Relative control, while the play area (not a
            // GUI button) is held.
            TouchAnim.SetBool("show", (Input.GetMouseButton(0) && !ShipContol.ButtonDown && ShipContol.Instance.ControlType == ShipControlType.Relative));
        }

        BoostPointer.gameObject.SetActive(!(CameraSlider.isRevive || CameraSlider.isGameOver || FontainOfCoins.isWork));

        if (Input.GetKey(KeyCode.Space))
            return;

        // && binds tighter than ||, so this branch runs when the play area is held, or when game
        // over or the coin fountain is active.
        if (Input.GetMouseButton(0) && !ShipContol.ButtonDown || (CameraSlider.isGameOver || FontainOfCoins.isWork))
        {
            // PlayPauseOff is armed when TimeStop plays the pause sound, so the resume sound plays
            // once per stop.
            if (PlayPauseOff)
            {
                PlayPauseOff = false;
                if(PauseOff)
                    PauseOff.Play();
            }

            LevelStarted = false;

            // While paused, a touch doesn't restore time; the pause screen handles that.
            if (GameGUI.isPaused)
                return;

            if (ShowButton)
            {
                // Cancels any running TimeStop before hiding, so it cannot keep lowering the time
                // scale.
                StopAllCoroutines();
                StartCoroutine(HideButtons());
            }
            PauseButton.SetActive(false);
            Time.timeScale = 1f;
            isStoped = false;
            _timer = 0f;
        }
        else
        {
            // Only one stop is started per release, and none before the first touch or after game
            // over.
            if (isStoped || LevelStarted || CameraSlider.isGameOver)
                return;

            // ShowButton starts true and is cleared by HideButtons, so a stop needs the buttons to
            // have been hidden first.
            if (!ShowButton)
            {
                StopAllCoroutines();
                StartCoroutine(TimeStop());
            }
            isStoped = true;
        }
    }

    IEnumerator HideButtons()
    {
        ShowButton = false;
        ButtonsAnim.SetBool("show", false);

        yield return new WaitForSeconds(GameGUI.Instance.BoostButtonsAnimTime);

        Buttons.gameObject.SetActive(false);
    }

    IEnumerator TimeStop()
    {
        ShowButton = true;
        PauseButton.SetActive(true);

        BoostPointer.localPosition = TouchPointer.localPosition;

        // Example with XMin 140 and XMax 300: dd is 160. A release at x = -220 gives cf = 0.5 and
        // an angle of -45. Any |x| below 140 gives a negative cf, which Mathf.Lerp clamps, so the
        // angle is 0.
        float dd = GameGUI.Instance.BoostButtonXMax - GameGUI.Instance.BoostButtonXMin;
        float cf = Mathf.Abs(BoostPointer.localPosition.x) - GameGUI.Instance.BoostButtonXMin;
        cf = Mathf.Clamp(cf / dd, -1f, 1f);
        float Angle = Mathf.Lerp(0f, Mathf.Sign(BoostPointer.localPosition.x) * 90f, cf);

        BoostPointer.localEulerAngles = new Vector3(0f, 0f, Angle);

        // The buttons are counter-rotated so they stay upright on the tilted pointer.
        GameGUI.Instance.GreenB.transform.localEulerAngles = new Vector3(0f, 0f, -Angle);
        GameGUI.Instance.YellowB.transform.localEulerAngles = new Vector3(0f, 0f, -Angle);
        GameGUI.Instance.RedB.transform.localEulerAngles = new Vector3(0f, 0f, -Angle);
       
        Time.timeScale = TimeScaleForStop;
        float t = Time.unscaledTime;

        // Unscaled time is used because the time scale has just been lowered.
        while (Time.unscaledTime - t < WaitBeforStop)
        {
            if (Time.unscaledTime - t > TimeBeforShow)
            {
                Buttons.gameObject.SetActive(true);
                ButtonsAnim.SetBool("show", true);
            }

            yield return null;
        }

        if (PauseOn)
            PauseOn.Play();
        PlayPauseOff = true;

        t = Time.unscaledTime;
        // The eased scale never exceeds 1, so this loop ends only through the breaks below or
        // through StopAllCoroutines from Update.
        while (Time.timeScale <= 1f)
        {
            if (CameraSlider.isGameOver)
            {
                yield break;
            }
            if (GameGUI.isPaused)
            {
                Time.timeScale = 0f;
                yield break;
            }

            if (Time.unscaledTime - t > TimeBeforShow)
            {
                Buttons.gameObject.SetActive(true);
                ButtonsAnim.SetBool("show", true);
            }

            // Example with TimeScaleForStop 0.5 and SecForStop 3: after 1.5 s the scale is 0.25,
            // and from 3 s on it stays 0.
            Time.timeScale = Mathf.Lerp(TimeScaleForStop, 0f, (Time.unscaledTime - t) / SecForStop);
            yield return null;
        }
        Time.timeScale = 0f;
        
        yield return null;
        if (CameraSlider.isGameOver)
        {
            Time.timeScale = 1f;
        }
    }
}
