using UnityEngine;

/// <summary>
/// A bonus crate; only found by type (S6TimeLine).
/// </summary>
public class CrateBonus : MonoBehaviour
{
}
