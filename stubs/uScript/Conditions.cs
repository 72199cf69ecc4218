// Stand-in for uScript's nodes: the condition nodes (uScriptCon_*) the four graphs call, written from those calls.
using System;
using UnityEngine;

[Serializable]
public class uScriptCon_CompareBool : uScriptLogic
{
    private bool m_Value;

    public bool True { get { return m_Value; } }
    public bool False { get { return !m_Value; } }

    public void In(bool Bool)
    {
        m_Value = Bool;
    }
}

[Serializable]
public class uScriptCon_CompareFloat : uScriptLogic
{
    private bool m_GreaterThan;
    private bool m_LessThanOrEqualTo;

    public bool GreaterThan { get { return m_GreaterThan; } }
    public bool LessThanOrEqualTo { get { return m_LessThanOrEqualTo; } }

    public void In(float A, float B)
    {
        m_GreaterThan = A > B;
        m_LessThanOrEqualTo = A <= B;
    }
}

// IsNotNull when every target is a live object (Unity null: a destroyed object counts as null).
[Serializable]
public class uScriptCon_IsNull : uScriptLogic
{
    private bool m_IsNotNull;

    public bool IsNull { get { return !m_IsNotNull; } }
    public bool IsNotNull { get { return m_IsNotNull; } }

    public void In(GameObject[] Target)
    {
        m_IsNotNull = Target.Length > 0;
        foreach (GameObject go in Target)
        {
            if (go == null)
            {
                m_IsNotNull = false;
            }
        }
    }
}

// Raises the output whose number is given (1 to 6); any other number raises nothing.
[Serializable]
public class uScriptCon_ManualSwitch : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler Output1;
    public event uScriptEventHandler Output2;
    public event uScriptEventHandler Output3;
    public event uScriptEventHandler Output4;
    public event uScriptEventHandler Output5;
    public event uScriptEventHandler Output6;

    public void In(int CurrentOutput)
    {
        uScriptEventHandler handler = null;
        switch (CurrentOutput)
        {
            case 1: handler = Output1; break;
            case 2: handler = Output2; break;
            case 3: handler = Output3; break;
            case 4: handler = Output4; break;
            case 5: handler = Output5; break;
            case 6: handler = Output6; break;
        }
        if (handler != null)
        {
            handler(this, EventArgs.Empty);
        }
    }
}

// The first call of any input takes StartOpen. In raises Out while open; with AutoCloseCount > 0 the
// gate closes after that many passes since it last opened.
[Serializable]
public class uScriptCon_Gate : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler Out;

    private bool m_Started = false;
    private bool m_Open = false;
    private int m_Passes = 0;

    private void Begin(bool startOpen)
    {
        if (!m_Started)
        {
            m_Started = true;
            m_Open = startOpen;
            m_Passes = 0;
        }
    }

    public void In(bool StartOpen, int AutoCloseCount, out bool IsOpen)
    {
        Begin(StartOpen);
        if (!m_Open)
        {
            IsOpen = false;
            return;
        }
        m_Passes++;
        if (AutoCloseCount > 0 && m_Passes >= AutoCloseCount)
        {
            m_Open = false;
        }
        IsOpen = m_Open;
        if (Out != null)
        {
            Out(this, EventArgs.Empty);
        }
    }

    public void Open(bool StartOpen, int AutoCloseCount, out bool IsOpen)
    {
        Begin(StartOpen);
        m_Open = true;
        m_Passes = 0;
        IsOpen = m_Open;
    }

    public void Close(bool StartOpen, int AutoCloseCount, out bool IsOpen)
    {
        Begin(StartOpen);
        m_Open = false;
        IsOpen = m_Open;
    }

    public void Toggle(bool StartOpen, int AutoCloseCount, out bool IsOpen)
    {
        Begin(StartOpen);
        m_Open = !m_Open;
        m_Passes = 0;
        IsOpen = m_Open;
    }
}

// In raises Out when the gate is open and then shuts it for Duration seconds; Update runs its clock
// (scaled time). A gate that does not start open is shut for Duration from its first In.
[Serializable]
public class uScriptCon_TimedGate : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler Out;

    private bool m_Started = false;
    private float m_ShutFor = 0f;

    public void In(float Duration, bool StartOpen)
    {
        if (!m_Started)
        {
            m_Started = true;
            if (!StartOpen)
            {
                m_ShutFor = Duration;
            }
        }
        if (m_ShutFor > 0f)
        {
            return;
        }
        m_ShutFor = Duration;
        if (Out != null)
        {
            Out(this, EventArgs.Empty);
        }
    }

    public void Update()
    {
        if (m_ShutFor > 0f)
        {
            m_ShutFor -= Time.deltaTime;
        }
    }
}
