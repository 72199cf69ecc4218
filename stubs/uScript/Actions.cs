// Stand-in for uScript's nodes: the action nodes (uScriptAct_*) the four graphs call, written from those calls.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public class uScriptAct_SetInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int Value, out int Target)
    {
        Target = Value;
    }
}

[Serializable]
public class uScriptAct_SetFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float Value, out float Target)
    {
        Target = Value;
    }
}

[Serializable]
public class uScriptAct_SetRandomFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float Min, float Max, out float TargetFloat)
    {
        TargetFloat = UnityEngine.Random.Range(Min, Max);
    }
}

[Serializable]
public class uScriptAct_SetRandomVector3 : uScriptLogic
{
    public void In(float MinX, float MaxX, float MinY, float MaxY, float MinZ, float MaxZ, out Vector3 TargetVector3)
    {
        TargetVector3 = new Vector3(UnityEngine.Random.Range(MinX, MaxX), UnityEngine.Random.Range(MinY, MaxY), UnityEngine.Random.Range(MinZ, MaxZ));
    }
}

[Serializable]
public class uScriptAct_SubtractFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float A, float B, out float FloatResult, out int IntResult)
    {
        FloatResult = A - B;
        IntResult = (int)FloatResult;
    }
}

// Product of every value in A and B.
[Serializable]
public class uScriptAct_MultiplyFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float[] A, float[] B, out float FloatResult, out int IntResult)
    {
        float product = 1f;
        foreach (float f in A)
        {
            product *= f;
        }
        foreach (float f in B)
        {
            product *= f;
        }
        FloatResult = product;
        IntResult = (int)product;
    }
}

[Serializable]
public class uScriptAct_DivideInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int A, int B, out int IntResult, out float FloatResult)
    {
        if (B == 0)
        {
            Debug.LogError("DivideInt: cannot divide by zero");
            IntResult = 0;
            FloatResult = 0f;
            return;
        }
        IntResult = A / B;
        FloatResult = (float)A / B;
    }
}

[Serializable]
public class uScriptAct_MultiplyVector3WithFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(Vector3 targetVector3, float targetFloat, out Vector3 Result)
    {
        Result = targetVector3 * targetFloat;
    }
}

[Serializable]
public class uScriptAct_Passthrough : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In()
    {
    }
}

// Logs Prefix, then each target, then Postfix, as one line.
[Serializable]
public class uScriptAct_Log : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(object Prefix, object[] Target, object Postfix)
    {
        StringBuilder line = new StringBuilder();
        line.Append(Prefix);
        foreach (object o in Target)
        {
            line.Append(o == null ? "null" : o.ToString());
        }
        line.Append(Postfix);
        Debug.Log(line.ToString());
    }
}

// A wait driven by its owner: In starts it, DrivenDelay() is called each frame and returns true
// while waiting and on the frame the wait ends (AfterDelay true then), false afterwards. Scaled time.
[Serializable]
public class uScriptAct_Delay : uScriptLogic
{
    private bool m_Waiting = false;
    private bool m_SingleFrame = false;
    private float m_TimeLeft = 0f;
    private bool m_AfterDelay = false;

    public bool AfterDelay { get { return m_AfterDelay; } }

    public void In(float Duration, bool SingleFrame)
    {
        m_Waiting = true;
        m_SingleFrame = SingleFrame;
        m_TimeLeft = Duration;
        m_AfterDelay = false;
    }

    public void Stop(float Duration, bool SingleFrame)
    {
        m_Waiting = false;
        m_AfterDelay = false;
    }

    public bool DrivenDelay()
    {
        m_AfterDelay = false;
        if (!m_Waiting)
        {
            return false;
        }
        m_TimeLeft -= Time.deltaTime;
        if (m_SingleFrame || m_TimeLeft <= 0f)
        {
            m_Waiting = false;
            m_AfterDelay = true;
        }
        return true;
    }
}

// SetActive on each target, and on all its children unless IgnoreChildren.
[Serializable]
public class uScriptAct_Toggle : uScriptLogic
{
    public event EventHandler OnOut;
    public event EventHandler OffOut;
    public event EventHandler ToggleOut;

    public bool Out { get { return true; } }

    public void TurnOn(GameObject[] Target, bool IgnoreChildren)
    {
        foreach (GameObject go in Target)
        {
            if (go != null)
            {
                SetActive(go, true, IgnoreChildren);
            }
        }
        if (OnOut != null)
        {
            OnOut(this, EventArgs.Empty);
        }
    }

    public void TurnOff(GameObject[] Target, bool IgnoreChildren)
    {
        foreach (GameObject go in Target)
        {
            if (go != null)
            {
                SetActive(go, false, IgnoreChildren);
            }
        }
        if (OffOut != null)
        {
            OffOut(this, EventArgs.Empty);
        }
    }

    public void Toggle(GameObject[] Target, bool IgnoreChildren)
    {
        foreach (GameObject go in Target)
        {
            if (go != null)
            {
                SetActive(go, !go.activeSelf, IgnoreChildren);
            }
        }
        if (ToggleOut != null)
        {
            ToggleOut(this, EventArgs.Empty);
        }
    }

    private static void SetActive(GameObject go, bool active, bool ignoreChildren)
    {
        go.SetActive(active);
        if (ignoreChildren)
        {
            return;
        }
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            SetActive(t.GetChild(i).gameObject, active, false);
        }
    }
}

// Sets enabled on each component of the targets whose type name is listed.
[Serializable]
public class uScriptAct_ToggleComponent : uScriptLogic
{
    public event EventHandler OnOut;
    public event EventHandler OffOut;
    public event EventHandler ToggleOut;

    public bool Out { get { return true; } }

    public void TurnOn(GameObject[] Target, string[] ComponentName)
    {
        Apply(Target, ComponentName, 1);
        if (OnOut != null)
        {
            OnOut(this, EventArgs.Empty);
        }
    }

    public void TurnOff(GameObject[] Target, string[] ComponentName)
    {
        Apply(Target, ComponentName, 0);
        if (OffOut != null)
        {
            OffOut(this, EventArgs.Empty);
        }
    }

    public void Toggle(GameObject[] Target, string[] ComponentName)
    {
        Apply(Target, ComponentName, -1);
        if (ToggleOut != null)
        {
            ToggleOut(this, EventArgs.Empty);
        }
    }

    // mode: 1 on, 0 off, -1 flip.
    private static void Apply(GameObject[] targets, string[] names, int mode)
    {
        foreach (GameObject go in targets)
        {
            if (go == null)
            {
                continue;
            }
            foreach (Component c in go.GetComponents<Component>())
            {
                if (Array.IndexOf(names, c.GetType().Name) < 0)
                {
                    continue;
                }
                Behaviour b = c as Behaviour;
                if (b != null)
                {
                    b.enabled = mode < 0 ? !b.enabled : mode == 1;
                    continue;
                }
                Collider col = c as Collider;
                if (col != null)
                {
                    col.enabled = mode < 0 ? !col.enabled : mode == 1;
                    continue;
                }
                Renderer r = c as Renderer;
                if (r != null)
                {
                    r.enabled = mode < 0 ? !r.enabled : mode == 1;
                }
            }
        }
    }
}

// Sets each target's rotation (world or local); as offset, applies Rotation on top of the current one.
[Serializable]
public class uScriptAct_SetGameObjectRotationQ : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(GameObject[] Target, Quaternion Rotation, Space CoordinateSystem, bool AsOffset)
    {
        foreach (GameObject go in Target)
        {
            if (go == null)
            {
                continue;
            }
            Transform t = go.transform;
            if (CoordinateSystem == Space.World)
            {
                t.rotation = AsOffset ? Rotation * t.rotation : Rotation;
            }
            else
            {
                t.localRotation = AsOffset ? t.localRotation * Rotation : Rotation;
            }
        }
    }
}

// KeyDown / KeyHeld / KeyUp of one key this frame.
[Serializable]
public class uScriptAct_OnInputEventFilter : uScriptLogic
{
    private bool m_KeyDown;
    private bool m_KeyHeld;
    private bool m_KeyUp;

    public bool KeyDown { get { return m_KeyDown; } }
    public bool KeyHeld { get { return m_KeyHeld; } }
    public bool KeyUp { get { return m_KeyUp; } }

    public void In(KeyCode key)
    {
        m_KeyDown = Input.GetKeyDown(key);
        m_KeyHeld = Input.GetKey(key);
        m_KeyUp = Input.GetKeyUp(key);
    }
}

// Casts a ray from the cursor through the camera; include uses layerMask as is, otherwise every layer but
// those. No camera or no hit gives null, 0 and a zero normal, and HitLocation stays the last hit's point
// (FX_test copies it every call and spawns at "the last cursor hit point").
[Serializable]
public class uScriptAct_RaycastFromCursor : uScriptLogic
{
    private Vector3 m_LastLocation = Vector3.zero;

    public void In(Camera camera, float Distance, LayerMask layerMask, bool include, bool showRay, out GameObject HitObject, out float HitDistance, out Vector3 HitLocation, out Vector3 HitNormal)
    {
        HitObject = null;
        HitDistance = 0f;
        HitLocation = m_LastLocation;
        HitNormal = Vector3.zero;
        if (camera == null)
        {
            return;
        }
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        int mask = include ? layerMask.value : ~layerMask.value;
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, Distance, mask))
        {
            HitObject = hit.transform.gameObject;
            HitDistance = hit.distance;
            HitLocation = m_LastLocation = hit.point;
            HitNormal = hit.normal;
        }
    }
}

// The target's children (every descendant when recursive), in hierarchy order, active or not.
[Serializable]
public class uScriptAct_GetAllChildren : uScriptLogic
{
    private int m_Count;

    public bool ChildrenFound { get { return m_Count > 0; } }

    public void In(GameObject Target, bool recursive, out GameObject FirstChild, out GameObject[] Children, out int ChildrenCount)
    {
        List<GameObject> found = new List<GameObject>();
        if (Target != null)
        {
            Collect(Target.transform, recursive, found);
        }
        m_Count = found.Count;
        FirstChild = m_Count > 0 ? found[0] : null;
        Children = found.ToArray();
        ChildrenCount = m_Count;
    }

    private static void Collect(Transform t, bool recursive, List<GameObject> found)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            found.Add(child.gameObject);
            if (recursive)
            {
                Collect(child, true, found);
            }
        }
    }
}

// Each In hands out the next item (Iteration); after the last one, the next In reports Done (null,
// index 0) and the loop starts over. Reset starts again at the first item and hands it out.
[Serializable]
public class uScriptAct_ForEachListGameObject : uScriptLogic
{
    private int m_Next = 0;
    private bool m_Done = false;
    private bool m_Iteration = false;

    public bool Done { get { return m_Done; } }
    public bool Iteration { get { return m_Iteration; } }

    public void In(GameObject[] GameObjectList, out GameObject go, out int currentIndex)
    {
        if (m_Next < GameObjectList.Length)
        {
            go = GameObjectList[m_Next];
            currentIndex = m_Next;
            m_Next++;
            m_Iteration = true;
            m_Done = false;
            return;
        }
        go = null;
        currentIndex = 0;
        m_Next = 0;
        m_Iteration = false;
        m_Done = true;
    }

    public void Reset(GameObject[] GameObjectList, out GameObject go, out int currentIndex)
    {
        m_Next = 0;
        In(GameObjectList, out go, out currentIndex);
    }
}

// The item at the first, last, a random or the given index; zero when there is no such item.
[Serializable]
public class uScriptAct_AccessListVector3 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void First(Vector3[] List, int Index, out Vector3 Value)
    {
        Value = Item(List, 0);
    }

    public void Last(Vector3[] List, int Index, out Vector3 Value)
    {
        Value = Item(List, List.Length - 1);
    }

    public void Random(Vector3[] List, int Index, out Vector3 Value)
    {
        Value = Item(List, UnityEngine.Random.Range(0, List.Length));
    }

    public void AtIndex(Vector3[] List, int Index, out Vector3 Value)
    {
        Value = Item(List, Index);
    }

    private static Vector3 Item(Vector3[] list, int index)
    {
        return index >= 0 && index < list.Length ? list[index] : Vector3.zero;
    }
}

// In schedules Destroy of each target after DelayTime; WaitOneTick then has nothing left to wait for.
[Serializable]
public class uScriptAct_Destroy : uScriptLogic
{
    public void In(GameObject[] Target, float DelayTime)
    {
        foreach (GameObject go in Target)
        {
            if (go != null)
            {
                UnityEngine.Object.Destroy(go, DelayTime);
            }
        }
    }

    public bool WaitOneTick()
    {
        return false;
    }
}
