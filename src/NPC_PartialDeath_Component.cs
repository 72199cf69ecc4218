/*
 * Forwards Awake, Start, OnEnable, OnDisable, Update and OnDestroy to the NPC_PartialDeath graph
 * it owns, with one call per message.
 */
using UnityEngine;

/// <summary>
/// Runs the NPC_PartialDeath graph on this object (uScript's graph component).
/// </summary>
[AddComponentMenu("uScript/Graphs/NPC_PartialDeath")]
public class NPC_PartialDeath_Component : MonoBehaviour
{
    public NPC_PartialDeath ExposedVariables = new NPC_PartialDeath();

    void Awake()
    {
        // The graph gets its owning object before its Awake, and that order is kept here.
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
