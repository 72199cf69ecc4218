using UnityEngine;

/// <summary>
/// Mirrors the movement of Target. Data only here.
/// </summary>
public class MirrorMove : MonoBehaviour
{
    public GameObject Target;
}
