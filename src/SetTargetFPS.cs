/*
 * Caps the application frame rate at 60 when this object wakes.
 */
using UnityEngine;

public class SetTargetFPS : MonoBehaviour
{
    void Awake()
    {
        Application.targetFrameRate = 60;
    }
}
