/*
 * Forwards each Unity lifecycle message it receives to the FX_test graph it owns, with one call
 * per message.
 */
using UnityEngine;

/// <summary>
/// Runs the FX_test graph on this object (uScript's graph component).
/// </summary>
[AddComponentMenu("uScript/Graphs/FX_test")]
public class FX_test_Component : MonoBehaviour
{
    public FX_test ExposedVariables = new FX_test();

    void Awake()
    {
        // Hands the graph its game object first, so this is done before the graph's own Awake
        // runs.
        ExposedVariables.SetParent(gameObject);
        ExposedVariables.Awake();
    }

    void Start()
    {
        ExposedVariables.Start();
    }

    void OnEnable()
    {
        ExposedVariables.OnEnable();
    }

    void OnDisable()
    {
        ExposedVariables.OnDisable();
    }

    void Update()
    {
        ExposedVariables.Update();
    }

    void OnDestroy()
    {
        ExposedVariables.OnDestroy();
    }
}
