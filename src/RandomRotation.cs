/*
 * Spins the object each frame by Angle degrees per second, optionally randomised at start.
 */
using UnityEngine;

[AddComponentMenu ("Game/Other/RandomRotation")]
public class RandomRotation : MonoBehaviour
{
    public Vector3 Angle;
    public float RotationSpeed = 1.0f;
    public bool UseRandom = true;
    // Use this for initialization
    void Start()
    {
        if (UseRandom)
        {
            // Only zero components are randomised, in -1 to 1, and retried until nonzero, so each
            // axis spins.
            while (Angle.x == 0)
            { Angle.x = Random.Range(-1f, 1f); }
            while (Angle.y == 0)
            { Angle.y = Random.Range(-1f, 1f); }
            while (Angle.z == 0)
            { Angle.z = Random.Range(-1f, 1f); }
            Angle *= RotationSpeed;
        }
    }

    // Update is called once per frame
    void Update ()
    {
        transform.Rotate(Angle * Time.deltaTime);
    }
}
