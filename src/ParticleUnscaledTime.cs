using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script manually updates the particle systems in all children using the unscaled delta time.
/// </summary>
public class ParticleUnscaledTime : MonoBehaviour {
    public ParticleSystem[] list;

    // Use this for initialization
    private void Start () {

        GetParticleSystemInAllChildren();
    }

    private void GetParticleSystemInAllChildren()
    {
        List<ParticleSystem> lst = new List<ParticleSystem>();
        getParticleSystem(transform, lst);
        // The array is filled once in Start; particle systems added later are not simulated.
        list = new ParticleSystem[lst.Count];
        lst.CopyTo(list);
    }

    /// <summary>
    /// Depth-first walk that includes the root itself.
    /// </summary>
    private void getParticleSystem(Transform _transform, List<ParticleSystem> lst)
    {
        ParticleSystem p = _transform.gameObject.GetComponent<ParticleSystem>();
        if (p)
            lst.Add(p);

        for (int i = 0; i < _transform.childCount; i++)
        {
            getParticleSystem(_transform.GetChild(i), lst);
        }
    }

    public void OnEnable()
    {

    }

	// Update is called once per frame
	private void Update () {
        foreach (ParticleSystem ps in list)
        {
            // The list already holds the children, so each system is advanced once (not withChildren).
            if (ps)
                ps.Simulate(Time.unscaledDeltaTime, false, false);
        }
    }
}
