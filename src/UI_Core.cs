using System;
using UnityEngine;

/// <summary>
/// A core's icon in the lab, holding its stock entry.
/// </summary>
public class UI_Core : MonoBehaviour
{
    public CoreStock core = new CoreStock();
}

/// <summary>
/// How many cores of one kind the player holds.
/// </summary>
[Serializable]
public class CoreStock
{
    public int Count;
}
