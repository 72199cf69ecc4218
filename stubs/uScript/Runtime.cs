// Stand-in for the uScript runtime (the commercial uScript asset's base classes, attributes and event components), written from the four graphs' calls.
using System;
using UnityEngine;

// Base of every graph and node.
[Serializable]
public class uScriptLogic
{
    public virtual void SetParent(GameObject g)
    {
    }
}

[AttributeUsage(AttributeTargets.All)]
public class FriendlyNameAttribute : Attribute
{
    public FriendlyNameAttribute(string friendlyName)
        : this(friendlyName, "")
    {
    }

    public FriendlyNameAttribute(string friendlyName, string description)
    {
    }
}

[AttributeUsage(AttributeTargets.All)]
public class NodePathAttribute : Attribute
{
    public NodePathAttribute(string path)
    {
    }
}

// The scene's uScript master object; graphs hang their per-frame listeners on it.
public class uScript_MasterComponent : MonoBehaviour
{
    public static GameObject LatestMaster;

    void Awake()
    {
        LatestMaster = gameObject;
    }
}

// Raises uScriptStart on its first Update and uScriptLateStart on its first LateUpdate, once each.
public class uScript_Global : MonoBehaviour
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler uScriptStart;
    public event uScriptEventHandler uScriptLateStart;

    private bool m_StartSent = false;
    private bool m_LateStartSent = false;

    void Update()
    {
        if (m_StartSent)
        {
            return;
        }
        m_StartSent = true;
        if (uScriptStart != null)
        {
            uScriptStart(this, EventArgs.Empty);
        }
    }

    void LateUpdate()
    {
        if (m_LateStartSent)
        {
            return;
        }
        m_LateStartSent = true;
        if (uScriptLateStart != null)
        {
            uScriptLateStart(this, EventArgs.Empty);
        }
    }
}

// Forwards its own Update, LateUpdate and FixedUpdate messages as events.
public class uScript_Update : MonoBehaviour
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler OnUpdate;
    public event uScriptEventHandler OnLateUpdate;
    public event uScriptEventHandler OnFixedUpdate;

    void Update()
    {
        if (OnUpdate != null)
        {
            OnUpdate(this, EventArgs.Empty);
        }
    }

    void LateUpdate()
    {
        if (OnLateUpdate != null)
        {
            OnLateUpdate(this, EventArgs.Empty);
        }
    }

    void FixedUpdate()
    {
        if (OnFixedUpdate != null)
        {
            OnFixedUpdate(this, EventArgs.Empty);
        }
    }
}

// Raises KeyEvent on every frame where a key or mouse button went down or is held, and on the frame
// the last one was released (anyKey held last frame, not this one).
public class uScript_Input : MonoBehaviour
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler KeyEvent;

    private bool m_AnyKeyLastFrame = false;

    void Update()
    {
        bool anyKey = Input.anyKey;
        bool send = anyKey || Input.anyKeyDown || m_AnyKeyLastFrame;
        m_AnyKeyLastFrame = anyKey;
        if (send && KeyEvent != null)
        {
            KeyEvent(this, EventArgs.Empty);
        }
    }
}

// The graphs only declare a field of this type.
public class uScript_GUI : MonoBehaviour
{
}
