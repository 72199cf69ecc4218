using UnityEngine;

/// <summary>
/// Click hint: a pointer (Pos) over the button Parent, drawn through Cam. A tap closes it, and
/// the tutorial handed in (Tut) counts one more showing then.
/// </summary>
public class UI_ClickTutorial : MonoBehaviour
{
    public GameObject Parent;
    public TutorInfo Tut;

    // Where the hint was opened (stage info window or lab); kept for the windows, no behaviour here.
    public bool TutOnStageInfo;
    public bool TutOnLab;

    public Transform Pos;
    public Camera Cam;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (Tut != null)
                Tut.Done++;
            Destroy(gameObject);
        }
    }
}
