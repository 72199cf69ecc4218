using UnityEngine;

/// <summary>
/// A mod's icon in the lab, holding the mod it shows.
/// </summary>
public class UI_Mod : MonoBehaviour
{
    public Modificator Mod;
}
