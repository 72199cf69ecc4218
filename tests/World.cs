using System;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does at launch: an empty world, and the game's static state back to
/// its initial values (as a fresh process would have it).
/// </summary>
public abstract class World : IDisposable
{
    protected World()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach (Type t in typeof(MainGUI).Assembly.GetTypes())
        {
            if (!t.ContainsGenericParameters)
                Relaunch(t);
        }
    }

    /// <summary>
    /// Gives a type's static fields their initial values again, as a new process would. Reflection's
    /// Invoke skips a static constructor that has run, so its body is called directly.
    /// </summary>
    protected static void Relaunch(Type t)
    {
        foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!f.IsLiteral && !f.IsInitOnly)
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }
        if (t.TypeInitializer == null)
            return;
        DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, t.Module, true);
        ILGenerator il = init.GetILGenerator();
        il.Emit(OpCodes.Call, t.TypeInitializer);
        il.Emit(OpCodes.Ret);
        init.Invoke(null, null);
    }

    public void Dispose()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }
}
