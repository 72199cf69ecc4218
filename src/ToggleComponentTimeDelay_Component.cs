/*
 * Forwards each lifecycle message Unity sends this component to the ToggleComponentTimeDelay graph
 * it owns, unchanged and one call per message.
 */
using UnityEngine;

/// <summary>
/// Runs the ToggleComponentTimeDelay graph on this object (uScript's graph component).
/// </summary>
[AddComponentMenu("uScript/Graphs/ToggleComponentTimeDelay")]
public class ToggleComponentTimeDelay_Component : MonoBehaviour
{
    public ToggleComponentTimeDelay ExposedVariables = new ToggleComponentTimeDelay();

    void Awake()
    {
        // Sets the graph's parent object first, so the graph has it by the time its own Awake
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
