using UnityEngine;

/// <summary>
/// Starts the level: IsStarted is set from its Start until it is destroyed, and while it is set
/// the stage clock (StageEnviroment.Time) runs with game time.
/// </summary>
public class StartLevel : MonoBehaviour
{
    public static bool IsStarted;

    void Start()
    {
        IsStarted = true;
    }

    void Update()
    {
        if (IsStarted)
            StageEnviroment.Time += Time.deltaTime;
    }

    void OnDestroy()
    {
        IsStarted = false;
    }
}
