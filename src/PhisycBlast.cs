using UnityEngine;

public class PhisycBlast : MonoBehaviour
{
    public float BlastRadius = 3.0f;
    public float BlastForce = 1.0f;
    
    public void OnDestroy()
    {
        // Sweeping upward from the centre gathers bodies overlapping the blast sphere.
        RaycastHit[] Hits = Physics.SphereCastAll(gameObject.transform.position, BlastRadius, Vector3.up);
        foreach (RaycastHit Hit in Hits)
        {
            if (Hit.rigidbody == null)
                continue;
            Vector3 DirectionVector = Hit.transform.position - gameObject.transform.position;
            // Force scales down linearly with distance, e.g. at half the radius it is half of
            // BlastForce; beyond the radius Lerp clamps it to zero.
            Hit.rigidbody.AddForce(DirectionVector.normalized * Mathf.Lerp(BlastForce, 0.0f, (DirectionVector.magnitude / BlastRadius)), ForceMode.Impulse);
        }
    }

}
