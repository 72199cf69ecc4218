/*
 * Ties the testCoinsFlight graph held in ExposedVariables to this object in Awake, then passes
 * every lifecycle message it receives (Awake, Start, OnEnable, OnDisable, Update, OnDestroy) on to
 * that graph.
 */
using UnityEngine;

/// <summary>
/// Runs the testCoinsFlight graph on this object (uScript's graph component).
/// </summary>
[AddComponentMenu("uScript/Graphs/testCoinsFlight")]
public class testCoinsFlight_Component : MonoBehaviour
{
    public testCoinsFlight ExposedVariables = new testCoinsFlight();

    void Awake()
    {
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
