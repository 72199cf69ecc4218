using System.Collections;
using UnityEngine;

/// <summary>
/// The level's camera. Instance is set while it exists; isRevive is set while the revive offer
/// is up, isGameOver once the run has ended. GameOver(delay) ends the run and shows the final
/// statistics.
/// </summary>
public class CameraSlider : MonoBehaviour
{
    public static CameraSlider Instance;
    public static bool isRevive;
    public static bool isGameOver;

    Camera cam;

    Camera Cam
    {
        get
        {
            if (!cam)
                cam = GetComponent<Camera>();
            return cam ? cam : Camera.main;
        }
    }

    void Awake()
    {
        Instance = this;
        // A new level starts with neither flag left over from the last one.
        isRevive = false;
        isGameOver = false;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    /// <summary>
    /// Z of the top screen edge on the ground plane (y = 0).
    /// </summary>
    public float ScreenBorderUp
    {
        get
        {
            Ray ray = Cam.ScreenPointToRay(new Vector3(Screen.width / 2f, Screen.height, 0f));
            return ray.origin.z - ray.direction.z * (ray.origin.y / ray.direction.y);
        }
    }

    /// <summary>
    /// Whether the position is inside the camera's view.
    /// </summary>
    public bool InRect(Vector3 position)
    {
        Vector3 v = Cam.WorldToViewportPoint(position);
        return v.z > 0f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
    }

    public void GameOver(float delay)
    {
        isGameOver = true;
        StartCoroutine(ShowFinal(delay));
    }

    IEnumerator ShowFinal(float delay)
    {
        // Unscaled, as the game may be paused or slowed when the run ends.
        yield return new WaitForUnscaledSeconds(delay);

        GameGUI gui = GameGUI.Instance;
        if (!gui)
            yield break;

        foreach (GameObject go in gui.HideOnFinal)
        {
            if (go)
                go.SetActive(false);
        }

        GameObject final = StageEnviroment.Current != null && StageEnviroment.Current == GameEnvironment.Survival ? gui.FinalStatSurvival : gui.FinalStat;
        if (final)
            final.SetActive(true);
    }
}
