/*
 * Modal popup that forces time scale 0 and the pause flag on every frame while it exists. After
 * ShowTime unscaled seconds a touch starts Close, which plays the hide animation, waits 0.3
 * unscaled seconds, restores time and destroys the popup.
 */
using UnityEngine;
using System.Collections;

public class UIGoodBadControl : MonoBehaviour {

    public Animator anim;
    float t;

    public float ShowTime = 2f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Time.timeScale = 0f;
        GameGUI.isPaused = true;

        t += Time.unscaledDeltaTime;

        if (t > ShowTime)
        {
            if(Input.GetMouseButton(0))
                StartCoroutine(Close());
        }
	}

    IEnumerator Close()
    {
        anim.SetBool("show", false);
        yield return new WaitForUnscaledSeconds(0.3f);
        Time.timeScale = 1f;
        GameGUI.isPaused = false;
        Destroy(gameObject);
    }
}
