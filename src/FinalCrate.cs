/*
 * A damageable crate that slides along world -Z at CrateSpeed, can be hit only past StartZ and
 * stops at StopZ. While it exists it holds GameOver.Wait true. DoDamage subtracts health and
 * either flashes a damage material through Splash or calls die. die clears the wait, reseeds
 * Random, destroys the crate, spawns ArtOfDie and drops each Loot component's loot.
 */
using UnityEngine;
using System.Collections;

public class FinalCrate : MonoBehaviour {

    public float CrateSpeed = 2;
    public float Health = 50;
    public Material DmgMaterial;
    public PlaySound HitSound;
    public int MeleeDamage = 100;

    public float StartZ = 11;
    public float StopZ = 3;

    MeshRenderer mr;
    Collider coll;
    public GameObject ArtOfDie;

    /// <summary>
    /// Total distance moved so far, summed from each frame's step.
    /// </summary>
    float dist = 0;
	// Use this for initialization
	public void Start () 
    {
        mr = GetComponentInChildren<MeshRenderer>();
        coll = GetComponent<Collider>();
        // Holds GameOver's sequence while the crate is in play; die releases it.
        GameOver.Wait = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        Vector3 dt = Vector3.back * CrateSpeed * Time.deltaTime;
			transform.Translate(dt, Space.World);
			dist += dt.magnitude;
        // The collider is on only while z is below StartZ: with StartZ 11 it is off at z 12 and on
        // at z 10.
        coll.enabled = (StartZ > transform.position.z);
        // Zeroing the speed leaves the crate parked at the first position at or below StopZ.
        if(StopZ >= transform.position.z)
        {
            CrateSpeed = 0;
        }

	}

    public virtual void DoDamage(DmgPar d)
    {
        Health -= d.dmg;
        if (Health <= 0)
        {
            die();
        }
        else
        {
            StartCoroutine(Splash());
        }
    }

    protected void die()
    {
        GameOver.Wait = false;
        // The seed changes every 0.1 ms, so crates that die within one second drop different loot.
        Random.seed = (int)(Time.realtimeSinceStartup * 10000);

        // Destroy is deferred to frame end, so the code below can still read this crate's position
        // and components.
        Destroy(gameObject);

        if (ArtOfDie)
        {
            GameObject go = (GameObject)Instantiate(ArtOfDie, transform.position, transform.rotation);

            // Carries the crate's Angle over to the debris and turns UseRandom off there.
            RandomRotation rr = gameObject.GetComponent<RandomRotation>();

            if (rr)
            {
                RandomRotation rro = go.AddComponent<RandomRotation>();
                rro.Angle = rr.Angle;
                rro.UseRandom = false;
            }

        }

		Loot[] l = gameObject.GetComponents<Loot>();
		if(l.Length > 0)
		{
			foreach(Loot i in l)
			{
				i.DropLoot();
			}
		}

    }

    public IEnumerator Splash()
    {
        if (HitSound)
        {
            HitSound.Play();
        }

        // Adds DmgMaterial as one extra material slot for 0.1 s, then rebuilds the array without
        // the last slot.
        Material[] mats = new Material[mr.sharedMaterials.Length + 1];

        for (int i = 0; i < mr.sharedMaterials.Length; i++)
        {
            mats[i] = mr.sharedMaterials[i];
        }
        mats[mr.sharedMaterials.Length] = DmgMaterial;
        mr.sharedMaterials = mats;

        yield return new WaitForSeconds(0.1f);

        // Stops if the renderer was destroyed during the wait.
        if (mr == null)
        {
            yield break;
        }

        mats = new Material[mr.sharedMaterials.Length - 1];

        for (int i = 0; i < mr.sharedMaterials.Length - 1; i++)
        {
            mats[i] = mr.sharedMaterials[i];
        }
        mr.sharedMaterials = mats;
    }
}
