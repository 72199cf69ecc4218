/*
 * Deactivates turrets, bullets, crates and NPCs at start, gives each a wake-up time from its z
 * position, and reactivates them in time order. The object switched is the child of the transform
 * named NPC that contains each found object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class S6TimeLine : MonoBehaviour
{
    public List<S6Obj> list;
    public float speed = 3;
    private float t;
    private int idx;

    private void Start()
    {
        list = new List<S6Obj>();
        Turret[] turrets = FindObjectsOfType<Turret>();
        foreach (Turret turret in turrets)
        {
            // Time is the distance past the top screen border divided by speed, minus a lead. For
            // z 50, StartShootDistance 10, ScreenBorderUp 10 and speed 3: (50-10-10)/3 - 2 = 8 s.
            list.Add(new S6Obj(turret.gameObject, (turret.transform.position.z - turret.StartShootDistance - CameraSlider.Instance.ScreenBorderUp) / speed - 2.0f));
        }
        Bullet[] bullets = FindObjectsOfType<Bullet>();
        foreach (Bullet bullet in bullets)
        {
            list.Add(new S6Obj(bullet.gameObject, (bullet.transform.position.z - CameraSlider.Instance.ScreenBorderUp) / speed - 0.1f));
        }
        CrateBonus[] crates = FindObjectsOfType<CrateBonus>();
        foreach (CrateBonus crate in crates)
        {
            list.Add(new S6Obj(crate.gameObject, (crate.transform.position.z - CameraSlider.Instance.ScreenBorderUp) / speed - 0.1f));
        }
        NPCControl[] npcs = FindObjectsOfType<NPCControl>();
        foreach (NPCControl npc in npcs)
        {
            list.Add(new S6Obj(npc.gameObject, (npc.transform.position.z - CameraSlider.Instance.ScreenBorderUp) / speed - 0.1f));
        }
        list.Sort(delegate(S6Obj o1, S6Obj o2) { if (o1.Time > o2.Time) return 1; if (o1.Time < o2.Time) return -1; return 0; });
        foreach (S6Obj obj in list)
        {
            // Entries due at -10 s or earlier are skipped and stay inactive.
            if (obj.Time > -10.0f)
            {
                break;
            }
            idx++;
        }
    }

    private void Update()
    {
        t += Time.deltaTime;
        // At most one object wakes per frame; the component removes itself after the last one.
        if (idx < list.Count && t >= list[idx].Time)
        {
            list[idx].GO.SetActive(true);
            idx++;
            if (idx == list.Count)
            {
                Destroy(this);
            }
        }
    }
}

[Serializable]
public class S6Obj
{
    public GameObject GO;
    public float Time;

    public S6Obj(GameObject g, float t)
    {
        GO = getParent(g);
        Time = t;
        GO.SetActive(false);
    }

    private GameObject getParent(GameObject g)
    {
        // Each object must sit somewhere under a transform named NPC; the walk stops at its direct
        // child.
        if (g.transform.parent.name == "NPC")
        {
            return g;
        }
        return getParent(g.transform.parent.gameObject);
    }
}
