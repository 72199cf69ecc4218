using System;
using UnityEngine;

/// <summary>
/// uScript node of the project: `sides` points on a circle in the XZ plane around a position.
/// 0 degrees lies along +Z and angles turn towards +X (as Quaternion.Euler(0, a, 0) turns
/// forward). With slice set, the points are spread evenly from sliceFrom to sliceTo, both ends
/// included (one point sits midway); otherwise they go round the whole circle from 0.
/// </summary>
[Serializable]
public class veldaNo_CircleVector3 : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    /// <summary>
    /// objectPosition: a Vector3, or a GameObject or Component whose position is used.
    /// objectRadius: a number; with useCollider and a SphereCollider on the position's object,
    /// that collider's radius is used instead.
    /// </summary>
    public void In(object objectPosition, object objectRadius, bool useCollider, int sides, bool slice, float sliceFrom, float sliceTo, out Vector3[] circle)
    {
        Vector3 center = Vector3.zero;
        GameObject go = null;

        if (objectPosition is Vector3)
        {
            center = (Vector3)objectPosition;
        }
        else
        {
            go = objectPosition as GameObject;
            Component c = objectPosition as Component;
            if (go == null && c != null)
                go = c.gameObject;
            if (go != null)
                center = go.transform.position;
        }

        float radius = 0f;
        if (objectRadius is float || objectRadius is int || objectRadius is double)
            radius = Convert.ToSingle(objectRadius);

        if (useCollider && go != null)
        {
            SphereCollider sc = go.GetComponent<SphereCollider>();
            if (sc)
                radius = sc.radius;
        }

        if (sides < 1)
        {
            circle = new Vector3[0];
            return;
        }

        circle = new Vector3[sides];
        for (int i = 0; i < sides; i++)
        {
            float angle;
            if (!slice)
                angle = 360f * i / sides;
            else if (sides == 1)
                angle = (sliceFrom + sliceTo) * 0.5f;
            else
                angle = sliceFrom + (sliceTo - sliceFrom) * i / (sides - 1);

            circle[i] = center + Quaternion.Euler(0f, angle, 0f) * Vector3.forward * radius;
        }
    }
}
