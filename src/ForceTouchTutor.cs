/*
 * A tutorial hint that runs only where GameEnvironment.DefaultForceTouch() is true or in the
 * Windows editor, and only while its TutorInfo has shows left. Scenario waits until the
 * MainMenuSlideStage tutorial is finished, StartTime has passed, game time reaches 300 and no
 * blocking window is open. It then spawns Pref under MainGUI as a UI_ClickTutorial tied to this
 * GameObject and hands it the TutorInfo. OnEnable restarts Scenario on re-enable once Start has
 * found the tutorial.
 */
using UnityEngine;
using System.Collections;

public class ForceTouchTutor : MonoBehaviour
{

    public string Id;
    public float StartTime;
    public GameObject Pref;

    TutorInfo Tut;
    void Start()
    {

        if (!GameEnvironment.DefaultForceTouch() && Application.platform != RuntimePlatform.WindowsEditor)
        {
            Destroy(gameObject);
            return;
        }

        foreach (TutorInfo t in GameEnvironment.Tutorials)
        {
            if (t.Id == Id)
            {
                Tut = t;
                break;
            }
        }
        // Destroys the whole object, not just this component, once Done reaches Count.
        if (Tut.Done >= Tut.Count)
        {
            Destroy(gameObject);
            return;
        }
            
        StartCoroutine(Scenario());
            
    }
    public void OnEnable()
    {
        // Tut is still null on the first enable, which runs before Start, so only later enables
        // start Scenario here.
        if (Tut != null)
            StartCoroutine(Scenario());
    }

    IEnumerator Scenario()
    {
        float gt = 300;

        TutorInfo slide = null;
        foreach (TutorInfo t in GameEnvironment.Tutorials)
        {
            if (t.Id == "MainMenuSlideStage")
            {
                slide = t;
                break;
            }
        }

        // Blocks until the slide tutorial's Done catches up with its Count.
        while (slide.Count > slide.Done)
        {
            yield return null;
        }
        yield return new WaitForSeconds(StartTime);

        while (GameEnvironment.GameTime < gt)
            yield return null;

        // Keeps waiting while any of these windows exists or the IAP window is showing.
        while (UI_Wnd_Lab.Instance || UI_Wnd_IAP.Instance.IsShow || UI_Wnd_PlayerInfo.Instance || UI_Pnl_Settings.Instance || UI_Wnd_StageInfo.Instance)
        {
            yield return null;
        }

        GameObject go = Instantiate(Pref);
        go.transform.SetParent(MainGUI.Instance.transform, false);
        UI_ClickTutorial ct = go.GetComponent<UI_ClickTutorial>();
        ct.Parent = gameObject;

        // The hint receives the TutorInfo itself, and this component does not increment Done.
        ct.Tut = Tut;
        
        Destroy(this);

    }

    // Update is called once per frame
    void Update()
    {
    }
}
