using UnityEngine;

/// <summary>
/// A gun. Data only here: the distance it starts shooting at, its time between shots and its
/// damage (mods change the last two).
/// </summary>
public class Turret : MonoBehaviour
{
    public float StartShootDistance;
    public float Time;
    public float Damage;
}
