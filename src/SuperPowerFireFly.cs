using UnityEngine;

/// <summary>
/// The red special's weapon. Data only here: time between shots and damage.
/// </summary>
public class SuperPowerFireFly : MonoBehaviour
{
    public float Time;
    public float Damage;
}
