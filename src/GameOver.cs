/*
 * Plays the end-of-level sequence when this object starts. One coroutine first waits while a
 * dialog or revive is showing and while the static Wait flag is set. It then hides the boost
 * controls, restores normal time, disables ship control and calls CameraSlider.GameOver. After
 * TimeToHyper seconds it spawns both effect prefabs at the player and hides the player, removes
 * the first effect after TimeToMove, then drives the second forward for TimeMove seconds before
 * destroying it.
 */
using UnityEngine;
using System.Collections;


public class GameOver : MonoBehaviour {

    /// <summary>
    /// Static hold flag: while it is true, the sequence stays parked before it touches any UI.
    /// </summary>
    public static bool Wait;

    public GameObject HyperExitPrefab;
    public GameObject MovePrefab;

    public float TimeToHyper = 2f;
    public float TimeToMove = 2f;
    public float TimeMove = 1f;

    public float speed = 15f;

	// Use this for initialization
	void Start () {
        StartCoroutine(End());
    }

    IEnumerator End()
    {
        while (UI_ShowDialog.IsShow || CameraSlider.isRevive)
            yield return null;

        while (Wait)
            yield return null;

        GameGUI.Instance.BoostButtons.gameObject.SetActive(false);
        TapControl.Instance.TouchAnim.SetBool("show", false);

        TapControl.Instance.StopAllCoroutines();

        // TapControl may have left time slowed or at zero. The WaitForSeconds calls below use
        // scaled time and would stall without this reset.
        Time.timeScale = 1f;

        ShipContol.Instance.DeActivateTurrets();
        ShipContol.Instance.ControlType = ShipControlType.Non;
        ShipContol.Instance.transform.localRotation = Quaternion.AngleAxis(0f, Vector3.forward);

        CameraSlider.isGameOver = false;
        CameraSlider.Instance.GameOver(0f);

        yield return new WaitForSeconds(TimeToHyper);

        GameObject go = (GameObject)Instantiate(HyperExitPrefab, ShipContol.Player.transform.position, ShipContol.Player.transform.rotation);
        GameObject gom = (GameObject)Instantiate(MovePrefab, ShipContol.Player.transform.position, ShipContol.Player.transform.rotation);

        ShipContol.Player.SetActive(false);

        yield return new WaitForSeconds(TimeToMove);
        Destroy(go);

        float t = 0f;
        while(t < TimeMove)
        {
            t += Time.deltaTime;

            if (gom)
            {
                // Each frame moves a Time.deltaTime*speed fraction of the way toward a point speed
                // units ahead. For example, with speed 15 at 60 fps that is 0.25 of 15 units,
                // about 3.75 units per frame. The player is inactive, but its transform can still
                // be read.
                gom.transform.position = Vector3.Lerp(gom.transform.position, gom.transform.position + ShipContol.Player.transform.forward * speed, Time.deltaTime * speed);
            }

            yield return null;
        }
        if (gom)
            Destroy(gom);
    }

}
