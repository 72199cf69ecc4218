using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lab countdown of the main menu. EndTime is on the GameEnvironment.InGameTime clock (the saved
/// play time MainGUI advances), so a lab keeps running across sessions. While not stopped it
/// shows the time left and, when EndTime is reached, stops and tells MainGUI.LabTimerDone().
/// </summary>
public class UI_Timer : MonoBehaviour
{
    public float EndTime;
    public bool Stop = true;

    /// <summary>
    /// True until the countdown has run a frame since MainGUI last reset it.
    /// </summary>
    public bool noStart = true;

    /// <summary>
    /// The timer's art, shown by MainGUI while a lab process runs.
    /// </summary>
    public GameObject Art;

    public Text TimeText;

    void Update()
    {
        if (Stop)
            return;

        noStart = false;

        float left = Mathf.Max(0f, EndTime - GameEnvironment.InGameTime);

        if (TimeText)
        {
            int s = (int)System.Math.Ceiling(left);
            TimeText.text = (s / 60).ToString("00") + ":" + (s % 60).ToString("00");
        }

        if (left <= 0f)
        {
            Stop = true;
            if (MainGUI.Instance)
                MainGUI.Instance.LabTimerDone();
        }
    }
}
