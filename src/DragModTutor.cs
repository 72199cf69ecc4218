/*
 * A drag-and-drop mod tutorial: after StartTime, and only if no forge mod is active yet, it spawns
 * Pref as a UI_DragDropTutorial from the first enabled UI_Mod to Forge. It then waits until a mod
 * becomes active. Finally it marks the hint done, increments the shared TutorInfo.Done and removes
 * this component.
 */
using UnityEngine;
using System.Collections;

public class DragModTutor : MonoBehaviour {

    public string Id;
    public float StartTime;
    public GameObject Pref;
	public UI_Mod[] Mods;
	public GameObject Forge;

    TutorInfo Tut;
    public void Start()
    {
        foreach (TutorInfo t in GameEnvironment.Tutorials)
        {
            if (t.Id == Id)
            {
                Tut = t;
                break;
            }
        }
        if (Tut.Done >= Tut.Count)
        {
            Destroy(this);
            return;
        }

		StartCoroutine(Scenario());
    }

    IEnumerator Scenario()
    {
        yield return new WaitForSeconds(StartTime);

		// The hint applies only while no mod is active in the forge at the time the delay ends.
		if(UI_Forge.ActiveMod != null)
		{
			Destroy(this);
			yield return null;
		}
			
		UI_Mod GetMod = null;
		// Picks the first enabled mod, in Mods order, as the drag source.
		foreach(UI_Mod m in Mods)
		{
			if(m.Mod.Enabled)
			{
				GetMod = m;
				break;
			}
		}

		if (GetMod == null)
		{
			Destroy(this);
			yield return null;
		}

		GameObject go = Instantiate(Pref);
		go.transform.SetParent(transform.parent, false);

		UI_DragDropTutorial ddt = go.GetComponent<UI_DragDropTutorial>();
		ddt.DropPos = Forge.transform;
		ddt.GetPos = GetMod.transform;
		ddt.Parent = gameObject;
		// An active mod appearing is what counts as the drag being completed.
		while (UI_Forge.ActiveMod == null)
		{
			yield return null;
		}

		yield return null;
		ddt.Done = true;


		Tut.Done++;
		Destroy(this);
    }

}
