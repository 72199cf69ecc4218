using UnityEngine;

/// <summary>
/// A loot box linked to a mod: DropIfModEnabled drops in its place once that mod is enabled.
/// </summary>
public class SpecialLoot : MonoBehaviour
{
    public ModsType Mod = ModsType.None;
    public GameObject DropIfModEnabled;
}
