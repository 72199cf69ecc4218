/*
 * Fades the Image from Color1 to Color2 over time seconds of unscaled time, restarting whenever
 * the component is enabled. With PingPong the two ends swap and the fade repeats. Otherwise the
 * final colour is set and the component removes itself. NotLerp skips the fade and jumps straight
 * to Color2 at the end.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImageColorLerp : MonoBehaviour {

    public Color Color1 = Color.white;
    public Color Color2 = Color.white;
    public float time = 1f;
    public bool PingPong;

    public bool NotLerp;

    Image img;
    Color c1;
    Color c2;
    float t;

    // Use this for initialization
    public void Start () {
        img = GetComponent<Image>();
        c1 = Color1;
        c2 = Color2;
        t = 0f;
	}

    public void OnEnable()
    {
        Start();
    }
	
	// Update is called once per frame
	void Update () {
        // Frames with more than a second of unscaled delta are skipped, so a stall doesn't jump
        // the fade.
        if (!img || Time.unscaledDeltaTime > 1f)
            return;

        t += Time.unscaledDeltaTime;

        if (!NotLerp)
            img.color = Color.Lerp(c1, c2, t / time);
        if (t >= time)
        {
            img.color = c2;
            if (PingPong)
            {
                c2 = c1;
                c1 = img.color;
                t = 0f;
            }
            else
                Destroy(this);
        }
	}
}
