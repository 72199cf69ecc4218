/*
 * Shows a pointer tutorial over a button, but only while the current stage matches StageID and one
 * of its three current missions equals MiniMissionId. Start runs that check, finds the tutorial
 * record in GameEnvironment.Tutorials, and removes itself once Done has reached Count. Otherwise
 * Scenario waits StartTime seconds, spawns the prefab under MainGUI, places it over Btn and counts
 * one showing before removing this component.
 */
using UnityEngine;
using System.Collections;

public class MiniMTutor : MonoBehaviour {

    public string Id;
    public float StartTime;
    public GameObject Pref;
    public GameObject Btn;
    public Camera Cam;
    public GameObject HideCam;
    public string MiniMissionId;

    public string StageID;

    TutorInfo Tut;

	// Use this for initialization
	void Start () {
        if (!EnabledMM())
        {
            Destroy(this);
            return;
        }

        foreach(TutorInfo ti in GameEnvironment.Tutorials)
        {
            if(ti.Id == Id)
            {
                Tut = ti;
                break;
            }
        }

        // Done at or above Count means this tutorial has already been shown as many times as
        // allowed.
        if(Tut.Done >= Tut.Count)
        {
            Destroy(this);
            return;
        }

        StartCoroutine(Scenario());
    }

    bool EnabledMM()
    {
        if (StageEnviroment.Current == null)
            return false;

        // An empty StageID matches any stage.
        if (StageID != string.Empty && StageID != StageEnviroment.Current.Id)
            return false;

        // When no camera is assigned, the parent canvas's camera is used; Scenario needs it to
        // project Btn.
        if (!Cam)
            Cam = GetComponentInParent<Canvas>().worldCamera;

        StageInfoData SID = StageEnviroment.Current;

        // The key is the mission Id followed by a two-digit idx; for example, Id "kill" with idx 3
        // gives "kill03". A mission index past the end of its array means that chain is finished
        // and is skipped.
        if (SID.CurrentMission1 < SID.Mission1.Length && (SID.Mission1[SID.CurrentMission1].Id + SID.Mission1[SID.CurrentMission1].idx.ToString("00")) == MiniMissionId)
            return true;

        if (SID.CurrentMission2 < SID.Mission2.Length && (SID.Mission2[SID.CurrentMission2].Id + SID.Mission2[SID.CurrentMission2].idx.ToString("00")) == MiniMissionId)
            return true;

        if (SID.CurrentMission3 < SID.Mission3.Length && (SID.Mission3[SID.CurrentMission3].Id + SID.Mission3[SID.CurrentMission3].idx.ToString("00")) == MiniMissionId)
            return true;

        return false;
    }

    IEnumerator Scenario()
    {
        // Waits in scaled time, so the delay does not run out while the game is at time scale
        // zero.
        yield return new WaitForSeconds(StartTime);

        if (HideCam)
            HideCam.SetActive(false);

        GameObject go = Instantiate(Pref);
        go.transform.SetParent(MainGUI.Instance.transform, false);
        UI_ClickTutorial ct = go.GetComponent<UI_ClickTutorial>();
        ct.Parent = Btn;
        ct.TutOnStageInfo = true;

        // Btn is drawn by Cam while the tutorial uses its own camera, so the position goes world
        // to screen through Cam, then screen to world through ct.Cam.
        Vector3 pos = Cam.WorldToScreenPoint(Btn.transform.position);
        ct.Pos.position = ct.Cam.ScreenToWorldPoint(pos);

        Tut.Done++;

        Destroy(this);
    }

    void Update()
    {

    }
}
