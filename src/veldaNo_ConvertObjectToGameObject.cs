using System;
using UnityEngine;

/// <summary>
/// uScript node of the project: the GameObject of an object (the object itself, or a component's
/// object; null for anything else).
/// </summary>
[Serializable]
public class veldaNo_ConvertObjectToGameObject : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(object Target, out GameObject GameObjectValue)
    {
        GameObjectValue = null;

        GameObject go = Target as GameObject;
        Component c = Target as Component;
        if (go != null)
            GameObjectValue = go;
        else if (c != null)
            GameObjectValue = c.gameObject;
    }
}
