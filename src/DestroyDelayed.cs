using UnityEngine;

/// <summary>
/// Destroys its object after DelayTime seconds. Data only here.
/// </summary>
public class DestroyDelayed : MonoBehaviour
{
    public float DelayTime;
}
