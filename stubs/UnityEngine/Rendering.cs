// Stand-in for Unity's engine (UnityEngine): rendering state records: Material, Renderer, Sprite, RenderSettings, ParticleSystem, Animator, Canvas.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Plain records that draw nothing; the only logic is in ParticleSystem.Simulate, which carries
    /// the time down to child systems, and in Animator's table of bools.
    /// </summary>
    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] sharedMaterials = new Material[0];
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Sprite : Object
    {
    }

    public static class RenderSettings
    {
        public static Color fogColor = Color.gray;
        public static float fogStartDistance = 0f;
        public static float fogEndDistance = 300f;
    }

    // Simulates nothing: keeps the playback time that Simulate advances.
    public class ParticleSystem : Component
    {
        public float time;

        public void Simulate(float t, bool withChildren = true, bool restart = true)
        {
            if (restart)
            {
                time = 0f;
            }
            time += t;
            if (withChildren)
            {
                SimulateChildren(transform, t, restart);
            }
        }

        static void SimulateChildren(Transform parent, float t, bool restart)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                ParticleSystem ps = child.GetComponent<ParticleSystem>();
                if (ps != null)
                {
                    ps.Simulate(t, true, restart);
                }
                else
                {
                    SimulateChildren(child, t, restart);
                }
            }
        }
    }

    // Keeps the parameters it is given; plays no animation.
    public class Animator : Behaviour
    {
        Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            m_Bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool v;
            return m_Bools.TryGetValue(name, out v) && v;
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }
}
