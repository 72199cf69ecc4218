/*
 * When enabled while GameEnvironment.DistanceBoost is set, skips the stage ahead by Time seconds.
 * It consumes the flag, adds Time to the stage clock and counts the boost. It then fast-forwards
 * every TimeLine, DestroyDelayed and enabled SimpleMove in the scene as though that time had
 * passed. UsedBoostTime is static so other components can read the skipped amount, and it is reset
 * to zero on every enable.
 */
using UnityEngine;

[System.Serializable]
public class DistBoostData
{
    public GameObject go;
    public float Distance;
}

public class DistanceBoost : MonoBehaviour {

    public float Time = 0.0f;
    public static float UsedBoostTime = 0.0f;
    public void OnEnable()
    {
        UsedBoostTime = 0.0f;
        if (GameEnvironment.DistanceBoost)
        {
            UsedBoostTime = Time;
            GameEnvironment.DistanceBoost = false;
            StageEnviroment.DistanceBoostOnStage++;
            StageEnviroment.Time += Time;

            var tms = FindObjectsOfType<TimeLine>();
            foreach (var t in tms)
            {
                // A positive DistanceBustStart is an event count, and that many leading events are
                // dropped outright.
                if (t.DistanceBustStart > 0)
                {
                    t.EventList.RemoveRange(0, t.DistanceBustStart);
                }
                // With -1, drops the leading events whose timers fit within Time and shortens the
                // first one that overruns. For example, Time 10 with timers 4, 5, 3 gives d of 6,
                // 1, then -2, so cnt is 2, the third timer becomes 2 and the first two events are
                // removed.
                if (t.DistanceBustStart == -1)
                {
                    float d = Time;
                    int cnt = -1;
                    foreach (GameEvent g in t.EventList)
                    {
                        cnt++;
                        d -= g.timer;

                        if (d < 0)
                        {
                            g.timer = -d;
                            break;
                        }
                    }

                    if (cnt > 0)
                    {
                        t.EventList.RemoveRange(0, cnt);
                    }
                }
            }

            var destr = FindObjectsOfType<DestroyDelayed>();
            foreach (var d in destr)
            {
                d.DelayTime -= Time;
                // Objects whose remaining delay is used up by the skip are removed at once rather
                // than at frame end.
                if (d.DelayTime <= 0)
                {
                    DestroyImmediate(d.gameObject);
                }
            }

            var list = FindObjectsOfType<SimpleMove>();
            foreach (var m in list)
            {
                if (!m.enabled)
                {
                    continue;
                }
                // The distance Speed would cover along -Z in Time seconds.
                Vector3 dist = Vector3.back * m.Speed * Time;
                if (m.WorldSpace)
                {
                    m.transform.Translate(dist, Space.World);
                }
                else
                {
                    m.transform.Translate(dist);
                }
            }
        }
    }
}
