using UnityEngine;

/// <summary>
/// A bullet. Data only here: its flight direction.
/// </summary>
public class Bullet : MonoBehaviour
{
    public Vector3 Direction;
}
