using UnityEngine;

/// <summary>
/// Moves its object along -Z at Speed, in world or local space. Data only here.
/// </summary>
public class SimpleMove : MonoBehaviour
{
    public float Speed;
    public bool WorldSpace;
}
