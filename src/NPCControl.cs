using UnityEngine;

/// <summary>
/// An enemy. Data only here: its health.
/// </summary>
public class NPCControl : MonoBehaviour
{
    public int Health;
}
