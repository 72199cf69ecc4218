using UnityEngine;

/// <summary>
/// Flight of one coin of a testCoinsFlight burst. The graph sets ImpulsVector, impulsPower and
/// ForceMoveDirection and then switches this component on: it launches the coin along
/// ImpulsVector * impulsPower (an impulse on its Rigidbody, or as a unit-mass velocity when it has
/// none) and drifts it by ForceMoveDirection per second.
/// </summary>
public class testCoinsFlight_move_Component : MonoBehaviour
{
    public Vector3 ImpulsVector;
    public float impulsPower;
    public Vector3 ForceMoveDirection;

    Vector3 velocity;

    void OnEnable()
    {
        Vector3 impulse = ImpulsVector * impulsPower;

        Rigidbody rb = GetComponent<Rigidbody>();
        if (rb)
            rb.AddForce(impulse, ForceMode.Impulse);
        else
            velocity = impulse;
    }

    void Update()
    {
        transform.position += (velocity + ForceMoveDirection) * Time.deltaTime;
    }
}
