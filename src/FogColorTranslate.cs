/*
 * Blends the scene fog over DTime seconds once the stage clock reaches StartTime, moving from its
 * current RenderSettings values to Fog, start and end. Unless OneWay is set, it then holds for
 * TimeCount seconds, blends back and removes itself. The starting values are captured in Start. t
 * also serves as the trigger guard, because Update starts the coroutine only while t is zero.
 */
using UnityEngine;
using System.Collections;

public class FogColorTranslate : MonoBehaviour {

    public Color Fog;
    public float start;
    public float end;
    public float StartTime;
    public float DTime;
    public float TimeCount;
    public bool OneWay;

    Color _fog;
    float _start;
    float _end;

    float t;
    float dt=0;

	void Start () {

        _fog = RenderSettings.fogColor;
        _start = RenderSettings.fogStartDistance;
        _end = RenderSettings.fogEndDistance;
        t = 0;
        // dt is how far a distance boost skipped past StartTime; e.g. StartTime 5 and
        // UsedBoostTime 8 give -3.
        dt = StartTime - DistanceBoost.UsedBoostTime;
	
	}
	
	// Update is called once per frame
	void Update () {
        if (StageEnviroment.Time < StartTime)
           return;

        if (t == 0)
        {
            StartCoroutine(ChangeFog());
        }
	}



    IEnumerator ChangeFog()
    {
 
        // A negative dt shortens the hold by the skipped amount: TimeCount 10 with dt -3 holds for
        // 7 s.
        if (dt < 0)
        {
            TimeCount += dt;
        }

        while (t < DTime)
        {
            t += Time.deltaTime;
            // k passes 1 on the last frame, and both Lerp calls clamp it, so the target values are
            // reached exactly.
            float k = t / DTime;
            RenderSettings.fogColor = Color.Lerp(_fog, Fog, k);
            RenderSettings.fogStartDistance = Mathf.Lerp(_start, start, k);
            RenderSettings.fogEndDistance = Mathf.Lerp(_end, end, k);
            yield return null;
        }

        if (OneWay)
            yield break;
        yield return new WaitForSeconds(TimeCount);


        t = 0;
        while (t < DTime)
        {
            t += Time.deltaTime;
            float k = t / DTime;
            RenderSettings.fogColor = Color.Lerp(Fog, _fog, k);
            RenderSettings.fogStartDistance = Mathf.Lerp(start, _start, k);
            RenderSettings.fogEndDistance = Mathf.Lerp(end, _end, k);
            yield return null;
        }

        Destroy(this);

    }

}
