/*
 * After Delay seconds, destroys each Targets object and spawns a copy of Instance at this
 * transform's pose if it is set. It then destroys its own GameObject when DestroyThis is on and
 * moves each Childs transform under Parent.
 */
using UnityEngine;

using System.Collections;

public class DelayDestroyControler : MonoBehaviour {

	public bool DestroyThis=false;
	
	public GameObject[] Targets;
	public float Delay;

    public GameObject Instance;
    public Transform[] Childs;
    public Transform Parent;

    public void OnDestroy() {

        if(Instance == this)
            Instance = null;
    }
	
	void Start () {
		StartCoroutine(Upd());
	}
	
	IEnumerator Upd(){
		yield return new WaitForSeconds(Delay);

		foreach(GameObject go in Targets){
			Destroy(go);
		}

        if (Instance)
        {
            Instantiate(Instance, transform.position, transform.rotation);
        }

        if(DestroyThis)
			Destroy(gameObject);

        // Destroy takes effect at frame end, so these children are moved out first and survive the
        // object's destruction.
        foreach (Transform tr in Childs)
        {
            tr.parent = Parent;
        }

    }
}
