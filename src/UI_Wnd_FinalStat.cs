using UnityEngine;

/// <summary>
/// End-of-level statistics. The stat lines appear one by one, one more every LineTime seconds of
/// unscaled time (the level may be paused); ShowCounter is how many are shown so far.
/// </summary>
public class UI_Wnd_FinalStat : MonoBehaviour
{
    public GameObject[] Lines = new GameObject[0];
    public float LineTime = 0.3f;

    public int ShowCounter = 0;

    float t;

    void Start()
    {
        foreach (GameObject l in Lines)
        {
            if (l)
                l.SetActive(false);
        }
    }

    void Update()
    {
        if (ShowCounter >= Lines.Length)
            return;

        t += Time.unscaledDeltaTime;
        while (t >= LineTime && ShowCounter < Lines.Length)
        {
            t -= LineTime;
            if (Lines[ShowCounter])
                Lines[ShowCounter].SetActive(true);
            ShowCounter++;
        }
    }
}
