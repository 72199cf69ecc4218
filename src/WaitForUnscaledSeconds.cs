using UnityEngine;

/// <summary>
/// Waits the given seconds of unscaled time, so it also ends while Time.timeScale is 0.
/// </summary>
public class WaitForUnscaledSeconds : CustomYieldInstruction
{
    float endTime;

    public WaitForUnscaledSeconds(float seconds)
    {
        endTime = Time.unscaledTime + seconds;
    }

    public override bool keepWaiting
    {
        get { return Time.unscaledTime < endTime; }
    }
}
