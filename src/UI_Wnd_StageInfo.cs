using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stage info window. Instance is set while the window exists, and the stage points back at it
/// (StageInfoData.UI) so MainGUI can refill it after a level.
/// </summary>
public class UI_Wnd_StageInfo : MonoBehaviour
{
    static public UI_Wnd_StageInfo Instance = null;

    /// <summary>
    /// The stage shown; taken from GameEnvironment.MenuActiveStage when not set.
    /// </summary>
    public StageInfoData Stage;

    public Text StageName;
    public Text MinRank;
    public Text[] Missions;

    void Awake()
    {
        Instance = this;

        if (Stage == null)
            Stage = GameEnvironment.MenuActiveStage;
        if (Stage != null)
            Stage.UI = this;

        Init();
    }

    void OnDestroy()
    {
        if (ReferenceEquals(Instance, this))
            Instance = null;
        if (Stage != null && ReferenceEquals(Stage.UI, this))
            Stage.UI = null;
    }

    /// <summary>
    /// Fills the window from its stage: the stage id, the rank it needs and the current
    /// mini-mission of each of the three sets (Id plus two-digit idx, empty once a set is done).
    /// </summary>
    public void Init()
    {
        if (Stage == null)
            return;

        if (StageName)
            StageName.text = Stage.Id;
        if (MinRank)
            MinRank.text = Stage.MinRank.ToString();

        if (Missions == null)
            return;

        string[] keys =
        {
            Stage.Mission1 != null && Stage.CurrentMission1 < Stage.Mission1.Length ? Stage.Mission1[Stage.CurrentMission1].Id + Stage.Mission1[Stage.CurrentMission1].idx.ToString("00") : "",
            Stage.Mission2 != null && Stage.CurrentMission2 < Stage.Mission2.Length ? Stage.Mission2[Stage.CurrentMission2].Id + Stage.Mission2[Stage.CurrentMission2].idx.ToString("00") : "",
            Stage.Mission3 != null && Stage.CurrentMission3 < Stage.Mission3.Length ? Stage.Mission3[Stage.CurrentMission3].Id + Stage.Mission3[Stage.CurrentMission3].idx.ToString("00") : ""
        };

        for (int i = 0; i < Missions.Length && i < keys.Length; i++)
        {
            if (Missions[i])
                Missions[i].text = keys[i];
        }
    }
}
