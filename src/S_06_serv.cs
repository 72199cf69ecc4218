using UnityEngine;

public class S_06_serv : MonoBehaviour {

    public MirrorMove mm;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (ShipContol.Player == null)
        {
            return;
        }
        // Waits until the player exists, hands it to the mirror once, and then removes itself.
        mm.Target = ShipContol.Player;
        Destroy(this);
	}
}
