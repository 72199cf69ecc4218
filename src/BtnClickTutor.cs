/*
 * A one-shot tutorial trigger: Start finds the TutorInfo whose Id matches and drops the component
 * if that tutorial's Done has reached its Count. Otherwise it runs one of four coroutines chosen
 * by Scena. Each coroutine waits for its own condition: forge mod points changing, a final stats
 * window shown enough times, game time with no blocking windows, or just a delay. It then
 * instantiates Pref, usually as a UI_ClickTutorial pointed at Btn. Scenarios 0, 2 and 3 increment
 * the shared Done after the hint appears, and scenario 1 increments it up front. The component, or
 * in some scenarios its GameObject, is destroyed at the end.
 */
using UnityEngine;
using System.Collections;

public class BtnClickTutor : MonoBehaviour {

    public string Id;
    public float StartTime;
    public GameObject Pref;
    public GameObject Btn;
    /// <summary>
    /// Picks the coroutine in Start: 0 runs Scenario, 1 Scenario1, 2 Scenario2, 3 Scenario3; any
    /// other value starts nothing.
    /// </summary>
    public int Scena = 0;
    public GameObject HideCam;

    /// <summary>
    /// Offset added to the hint's local position; only Scenario1 applies it, after placing the hint
    /// on Btn.
    /// </summary>
    public Vector3 DtPos;


    TutorInfo Tut;
    public void Start()
    {
        foreach (TutorInfo t in GameEnvironment.Tutorials)
        {
            if (t.Id == Id)
            {
                Tut = t;
                break;
            }
        }
        // Done reaching Count means the tutorial has used up its shows, e.g. Count 1 and Done 1
        // skips it.
        if (Tut.Done >= Tut.Count)
        {
            Destroy(this);
            return;
        }

        switch (Scena)
        {
            case 0:
                StartCoroutine(Scenario());
                break;
            case 1:
                StartCoroutine(Scenario1());
                break;
            case 2:
                StartCoroutine(Scenario2());
                break;
			case 3:
				StartCoroutine(Scenario3());
				break;
        }
    }

    IEnumerator Scenario()
    {
        while (UI_Forge.ActiveMod == null)
        {
            yield return null;
        }
        // Waits, also while the mod is taken out again, until the active mod's points differ from its set points.
        while (UI_Forge.ActiveMod == null || UI_Forge.ActiveMod.Mod.Points == UI_Forge.ActiveMod.Mod.SetPoints)
        {
            yield return null;
        }
        // WaitForSeconds runs on scaled time, so a time scale of zero holds the hint back.
        yield return new WaitForSeconds(StartTime);

        GameObject go = Instantiate(Pref);
        go.transform.SetParent(transform.parent, false);

        UI_ClickTutorial ct = go.GetComponent<UI_ClickTutorial>();
        ct.Parent = Btn;
        ct.Pos.position = Btn.transform.position;
        ct.TutOnLab = true;
        Tut.Done++;
        Destroy(this);

    }

    IEnumerator Scenario1()
    {
        // Done is counted before any waiting, so the tutorial counts as shown even if this
        // component goes away before the hint appears.
        Tut.Done++;
        UI_Wnd_FinalStat fs=GetComponent<UI_Wnd_FinalStat>();

        // Polls the UI_Wnd_FinalStat on this same GameObject until its ShowCounter reaches 9.
        while (fs.ShowCounter < 9)
        {
            yield return null;
        }

        // Sums Time.unscaledDeltaTime by hand instead of using WaitForSeconds, so the delay still
        // elapses when the time scale is zero.
        float t = 0;
        while (t < StartTime)
        {
            t += Time.unscaledDeltaTime;
            yield return null;
        }

        GameObject go = Instantiate(Pref);

        if (HideCam)
        {
            HideCam.SetActive(false);
        }

        go.transform.SetParent(transform.parent, false);
        UI_ClickTutorial ct = go.GetComponent<UI_ClickTutorial>();
        ct.Parent = Btn;
        ct.Pos.position = Btn.transform.position;
        // Applied after the world-space placement, so DtPos is measured in the hint's parent
        // space.
        ct.Pos.localPosition += DtPos;
        Destroy(this);

    }

    IEnumerator Scenario2()
    {
        yield return new WaitForSeconds(StartTime);
        // After the start delay, the hint also waits until GameEnvironment.GameTime reaches 420.
        float gt = 420;

        while (GameEnvironment.GameTime < gt)
            yield return null;

        // Keeps waiting while any of these windows exists, or while the IAP window is showing, so
        // the hint does not open over them.
        while (UI_Wnd_Lab.Instance || (UI_Wnd_IAP.Instance && UI_Wnd_IAP.Instance.IsShow) || UI_Wnd_PlayerInfo.Instance || UI_Pnl_Settings.Instance || UI_Wnd_StageInfo.Instance)
        {
            yield return null;
        }

        if (HideCam)
        {
            HideCam.SetActive(false);
        }

        GameObject go = Instantiate(Pref);
        go.transform.SetParent(MainGUI.Instance.transform, false);
        UI_ClickTutorial ct = go.GetComponent<UI_ClickTutorial>();
        ct.Parent = Btn;

		Canvas cnv = null;

		if (Btn) {
			cnv = Btn.GetComponentInParent<Canvas> ();
		}

		Camera Cam = null;

		if (cnv) {
			Cam = cnv.worldCamera;
		}

        // Btn sits under a canvas drawn by its own camera. Its position is projected to the screen
        // with that camera and then back into world space through the hint's camera, so the hint
        // lands over the button. Without a camera, the hint keeps its prefab position.
        if (Cam)
        {
            Vector3 pos = Cam.WorldToScreenPoint(Btn.transform.position);
            ct.Pos.position = ct.Cam.ScreenToWorldPoint(pos);
            ct.Pos.localRotation = Quaternion.identity;
        }
        Tut.Done++;
        // Destroys the whole GameObject here, whereas Scenario and Scenario1 remove only this
        // component.
        Destroy(gameObject);
    }

	IEnumerator Scenario3()
	{
        yield return new WaitForSeconds(StartTime);
        // Pref is instantiated with no parent and is not tied to Btn.
        Instantiate(Pref);
		Tut.Done++;
		Destroy(gameObject);
	}
}
