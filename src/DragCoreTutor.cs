/*
 * A drag-and-drop core tutorial: once a forge mod is active and StartTime has passed, it spawns
 * Pref as a UI_DragDropTutorial from the first UI_Core holding any core to Forge. It then waits
 * until the active mod's points differ from its set points. Finally it marks the hint done,
 * increments the shared TutorInfo.Done and removes itself.
 */
using UnityEngine;
using System.Collections;

public class DragCoreTutor : MonoBehaviour {

	public string Id;
	public float StartTime;
	public GameObject Pref;
	public UI_Core[] Cores;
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
		}
		else
		{
			StartCoroutine(Scenario());
		}
	}

	IEnumerator Scenario()
	{
		while(UI_Forge.ActiveMod == null)
		{
			yield return null;
		}

		yield return new WaitForSeconds(StartTime);


		UI_Core GetCore = null;
		// Takes the first slot, in Cores order, whose core count is above zero as the drag source.
		foreach(UI_Core m in Cores)
		{
			if(m.core.Count>0)
			{
				GetCore = m;
				break;
			}
		}

		if(GetCore==null)
		{
			Destroy(this);
			yield return null;
		}

		GameObject go = Instantiate(Pref);
		go.transform.SetParent(transform.parent, false);

		UI_DragDropTutorial ddt = go.GetComponent<UI_DragDropTutorial>();
		ddt.DropPos = Forge.transform;
		ddt.GetPos = GetCore.transform;
		ddt.Parent = gameObject;
		while (UI_Forge.ActiveMod == null || UI_Forge.ActiveMod.Mod.SetPoints == UI_Forge.ActiveMod.Mod.Points)
		{
			yield return null;
		}

		// One extra frame passes after the points change before the hint is told it is done.
		yield return null;
		ddt.Done = true;
		Tut.Done++;
		Destroy(this);

    }
}
