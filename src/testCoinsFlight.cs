/*
 * Spreads the direct children of the graph's owner object over a sliced circle of vectors and
 * launches them one by one. When the uScript root object raises its start event, the children are
 * collected, the CircleVector node builds a vector array with one side per child, and a loop gives
 * each child an impulse vector, an impulse power and a downward force on its
 * testCoinsFlight_move_Component. After the loop, that component is switched on for every child
 * and the owner object is passed to a delayed destroy, which Update then polls each frame. Control
 * moves as a chain of Relay_ methods, each filling one node's inputs from fields, calling it,
 * copying its results back into fields and calling the next Relay_ method when an output flag is
 * set. The Set_Refresh helpers write into whichever child local_9_UnityEngine_GameObject holds, so
 * they rely on the loop having set that field first.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The attributes place this graph in the uScript editor's node tree and let Unity serialize it, so
/// the public fields below show up as tunable values on the component.
/// </summary>
[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[System.Serializable]
public class testCoinsFlight : uScriptLogic
{
/// <summary>
/// Tells the enable and start hooks whether root events are already subscribed. OnDisable clears
/// it, so a later OnEnable can subscribe again without Start running a second time.
/// </summary>
private bool m_RegisteredForEvents = false;

/// <summary>
/// Set by SetParent and copied into both owner connections by SyncUnityHooks. Those connections are
/// the object whose children get launched and the object that is finally destroyed.
/// </summary>
private GameObject parentGameObject = null;
private uScript_GUI thisScriptsOnGuiListener = null;

// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
public veldaNo_CircleVector3 CircleVector = new veldaNo_CircleVector3();
/// <summary>
/// Declared as object but given a boxed Vector3 in Relay_In_2 before CircleVector.In reads it, so
/// its starting value is never passed to the node.
/// </summary>
private object logic_veldaNo_CircleVector3_objectPosition_2 = string.Empty;
private object logic_veldaNo_CircleVector3_objectRadius_2 = string.Empty;
private bool logic_veldaNo_CircleVector3_useCollider_2 = (bool)(false);
/// <summary>
/// Overwritten in Relay_In_2 with the child count, so the circle gets one side per child found.
/// Example: three children give sides = 3.
/// </summary>
private int logic_veldaNo_CircleVector3_sides_2 = (int)(0);
/// <summary>
/// Slicing is on, with the range set by the next two fields. The -90 to 90 bounds describe a half
/// turn, centred where the node places zero.
/// </summary>
private bool logic_veldaNo_CircleVector3_slice_2 = (bool)(true);
private float logic_veldaNo_CircleVector3_sliceFrom_2 = (float)(-90);
private float logic_veldaNo_CircleVector3_sliceTo_2 = (float)(90);
private UnityEngine.Vector3[] logic_veldaNo_CircleVector3_circle_2 = new UnityEngine.Vector3[]{};
private bool logic_veldaNo_CircleVector3_Out_2 = true;

/// <summary>
/// The vector array built by CircleVector; every AccessListVector3 relay copies it into a fresh
/// array before reading from it. It is public, so it can be inspected in the editor after a run.
/// </summary>
public UnityEngine.Vector3[] Circle_Vectors = new UnityEngine.Vector3[]{};
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_AccessListVector3 logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4 = new uScriptAct_AccessListVector3( );
/// <summary>
/// Refreshed from local_7_System_Int32, the loop's current index, just before each list access, so
/// child N reads vector N.
/// </summary>
private int logic_uScriptAct_AccessListVector3_Index_4 = (int)0;
private UnityEngine.Vector3[] logic_uScriptAct_AccessListVector3_List_4 = new UnityEngine.Vector3[]{};
private UnityEngine.Vector3 logic_uScriptAct_AccessListVector3_Value_4;
private bool logic_uScriptAct_AccessListVector3_Out_4 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private UnityEngine.GameObject local_9_UnityEngine_GameObject = default(UnityEngine.GameObject);
// pointer to script instanced logic node
private UnityEngine.GameObject owner_Connection_1 = null;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
private GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = new GameObject[]{};
/// <summary>
/// The one component type that TurnOn, TurnOff and Toggle act on in every target child.
/// </summary>
private string[] logic_uScriptAct_ToggleComponent_ComponentName_8 = {"testCoinsFlight_move_Component"};
private bool logic_uScriptAct_ToggleComponent_Out_8 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12 = new uScriptAct_SetFloat( );
private float logic_uScriptAct_SetFloat_Value_12 = (float)0;
private float logic_uScriptAct_SetFloat_Target_12;
private bool logic_uScriptAct_SetFloat_Out_12 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_SetRandomFloat logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_14 = new uScriptAct_SetRandomFloat( );
/// <summary>
/// Min and max for the random factor applied to the impulse power. With the public default
/// impulsPower of 0.15, the result lies between about 0.135 and 0.165.
/// </summary>
private float logic_uScriptAct_SetRandomFloat_Min_14 = (float)0.9;
private float logic_uScriptAct_SetRandomFloat_Max_14 = (float)1.1;
private float logic_uScriptAct_SetRandomFloat_TargetFloat_14;
private bool logic_uScriptAct_SetRandomFloat_Out_14 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_MultiplyFloat logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_15 = new uScriptAct_MultiplyFloat( );
/// <summary>
/// MultiplyFloat takes arrays; Relay_In_15 refills both arrays with one value each right before the
/// call.
/// </summary>
private float[] logic_uScriptAct_MultiplyFloat_A_15 = new float[]{};
private float[] logic_uScriptAct_MultiplyFloat_B_15 = new float[]{};
private float logic_uScriptAct_MultiplyFloat_FloatResult_15;
private int logic_uScriptAct_MultiplyFloat_IntResult_15;
private bool logic_uScriptAct_MultiplyFloat_Out_15 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18 = new uScriptCon_CompareBool( );
private bool logic_uScriptCon_CompareBool_Bool_18 = (bool)(false);
private bool logic_uScriptCon_CompareBool_True_18 = true;
private bool logic_uScriptCon_CompareBool_False_18 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_20 = new uScriptAct_SetFloat( );
private float logic_uScriptAct_SetFloat_Value_20 = (float)0;
private float logic_uScriptAct_SetFloat_Target_20;
private bool logic_uScriptAct_SetFloat_Out_20 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_MultiplyVector3WithFloat logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_25 = new uScriptAct_MultiplyVector3WithFloat( );
private UnityEngine.Vector3 logic_uScriptAct_MultiplyVector3WithFloat_targetVector3_25 = UnityEngine.Vector3.zero;
private float logic_uScriptAct_MultiplyVector3WithFloat_targetFloat_25 = (float)0;
private UnityEngine.Vector3 logic_uScriptAct_MultiplyVector3WithFloat_Result_25;
private bool logic_uScriptAct_MultiplyVector3WithFloat_Out_25 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_26 = new uScriptCon_CompareBool( );
private bool logic_uScriptCon_CompareBool_Bool_26 = (bool)(false);
private bool logic_uScriptCon_CompareBool_True_26 = true;
private bool logic_uScriptCon_CompareBool_False_26 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_28 = new uScriptAct_SetFloat( );
private float logic_uScriptAct_SetFloat_Value_28 = (float)0;
private float logic_uScriptAct_SetFloat_Target_28;
private bool logic_uScriptAct_SetFloat_Out_28 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_SetRandomFloat logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_29 = new uScriptAct_SetRandomFloat( );
/// <summary>
/// The same 0.9 to 1.1 range as node 14, used here to vary the downward speed instead of the
/// impulse power.
/// </summary>
private float logic_uScriptAct_SetRandomFloat_Min_29 = (float)0.9;
private float logic_uScriptAct_SetRandomFloat_Max_29 = (float)1.1;
private float logic_uScriptAct_SetRandomFloat_TargetFloat_29;
private bool logic_uScriptAct_SetRandomFloat_Out_29 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_MultiplyFloat logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_31 = new uScriptAct_MultiplyFloat( );
private float[] logic_uScriptAct_MultiplyFloat_A_31 = new float[]{};
private float[] logic_uScriptAct_MultiplyFloat_B_31 = new float[]{};
private float logic_uScriptAct_MultiplyFloat_FloatResult_31;
private int logic_uScriptAct_MultiplyFloat_IntResult_31;
private bool logic_uScriptAct_MultiplyFloat_Out_31 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_MultiplyVector3WithFloat logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_33 = new uScriptAct_MultiplyVector3WithFloat( );
private UnityEngine.Vector3 logic_uScriptAct_MultiplyVector3WithFloat_targetVector3_33 = UnityEngine.Vector3.zero;
private float logic_uScriptAct_MultiplyVector3WithFloat_targetFloat_33 = (float)0;
private UnityEngine.Vector3 logic_uScriptAct_MultiplyVector3WithFloat_Result_33;
private bool logic_uScriptAct_MultiplyVector3WithFloat_Out_33 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_Passthrough logic_uScriptAct_Passthrough_uScriptAct_Passthrough_35 = new uScriptAct_Passthrough( );
private bool logic_uScriptAct_Passthrough_Out_35 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_GetAllChildren logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_37 = new uScriptAct_GetAllChildren( );
private GameObject logic_uScriptAct_GetAllChildren_Target_37 = default(UnityEngine.GameObject);
/// <summary>
/// Only direct children of the owner are collected, not grandchildren, so nested objects are not
/// launched or counted in the circle.
/// </summary>
private bool logic_uScriptAct_GetAllChildren_recursive_37 = (bool)(false);
private UnityEngine.GameObject logic_uScriptAct_GetAllChildren_FirstChild_37 = default(UnityEngine.GameObject);
private UnityEngine.GameObject[] logic_uScriptAct_GetAllChildren_Children_37 = new UnityEngine.GameObject[]{};
private int logic_uScriptAct_GetAllChildren_ChildrenCount_37 = (int)0;
private bool logic_uScriptAct_GetAllChildren_Out_37 = true;
private bool logic_uScriptAct_GetAllChildren_ChildrenFound_37 = true;
private bool logic_uScriptAct_GetAllChildren_ChildrenNotFound_37 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_ForEachListGameObject logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38 = new uScriptAct_ForEachListGameObject( );
private UnityEngine.GameObject[] logic_uScriptAct_ForEachListGameObject_GameObjectList_38 = new UnityEngine.GameObject[]{};
private UnityEngine.GameObject logic_uScriptAct_ForEachListGameObject_go_38 = default(UnityEngine.GameObject);
// pointer to script instanced logic node
private UnityEngine.GameObject owner_Connection_103 = null;
private bool logic_uScriptAct_ForEachListGameObject_Immediate_38 = true;
private int logic_uScriptAct_ForEachListGameObject_currentIndex_38 = (int)0;
private bool logic_uScriptAct_ForEachListGameObject_Done_38 = true;
private bool logic_uScriptAct_ForEachListGameObject_Iteration_38 = true;
// [COMPLETE AND VERIFIED] Auto-generated Prefix Instances and Custom Values 
private uScriptAct_Destroy logic_uScriptAct_Destroy_uScriptAct_Destroy_99 = new uScriptAct_Destroy( );
private UnityEngine.GameObject[] logic_uScriptAct_Destroy_Target_99 = new UnityEngine.GameObject[]{};
/// <summary>
/// Replaced by local_DestroyDelayTime_System_Single in each destroy relay, so the value set here
/// never reaches the node.
/// </summary>
private float logic_uScriptAct_Destroy_DelayTime_99 = (float)0;
private bool logic_uScriptAct_Destroy_Out_99 = true;
/// <summary>
/// Set true by Relay_In_99 and then reset to the result of each WaitOneTick call. Update keeps
/// calling Relay_WaitOneTick_99 for as long as it stays true.
/// </summary>
private bool logic_uScriptAct_Destroy_WaitOneTick_99 = (bool)(false);
private bool logic_uScriptAct_Destroy_ObjectsDestroyed_99 = true;

// Detox Set&Get Parameters and Variables 
private UnityEngine.Vector3 property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10 = UnityEngine.Vector3.zero;

/// <summary>
/// Reads the impulse vector back from the current child's move component. It returns Vector3.zero
/// when that child has no such component.
/// </summary>
private UnityEngine.Vector3 property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10_Get_Refresh()
{
    testCoinsFlight_move_Component theScript = (testCoinsFlight_move_Component)local_9_UnityEngine_GameObject.GetComponent(typeof(testCoinsFlight_move_Component));
    if (theScript != null)
    {
        return theScript.ImpulsVector;
    }
    return UnityEngine.Vector3.zero;
}

/// <summary>
/// Pushes the cached impulse vector into the current child's move component. A child without that
/// component is skipped silently and keeps its own value.
/// </summary>
private void property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10_Set_Refresh()
{
    testCoinsFlight_move_Component theScript = (testCoinsFlight_move_Component)local_9_UnityEngine_GameObject.GetComponent(typeof(testCoinsFlight_move_Component));
    if (theScript != null)
    {
        theScript.ImpulsVector = property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10;
    }
}

/// <summary>
/// Cache for the power written into the child component, filled by SetFloat node 12 or 20 just
/// before Set_Refresh copies it across.
/// </summary>
private float property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11 = (float)0;
/// <summary>
/// Base impulse power set in the inspector. The loop either copies it to each child unchanged or
/// multiplies it by a random factor, depending on impulsPower_Random.
/// </summary>
public float impulsPower = (float)0.15;

/// <summary>
/// Returns the current child's impulsPower, or 0 when the child has no move component.
/// </summary>
private float property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11_Get_Refresh()
{
    testCoinsFlight_move_Component theScript = (testCoinsFlight_move_Component)local_9_UnityEngine_GameObject.GetComponent(typeof(testCoinsFlight_move_Component));
    if (theScript != null)
    {
        return theScript.impulsPower;
    }
    return (float)0;
}

/// <summary>
/// Copies the cached power into the current child's component, skipping children that lack it.
/// </summary>
private void property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11_Set_Refresh()
{
    testCoinsFlight_move_Component theScript = (testCoinsFlight_move_Component)local_9_UnityEngine_GameObject.GetComponent(typeof(testCoinsFlight_move_Component));
    if (theScript != null)
    {
        theScript.impulsPower = property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11;
    }
}

/// <summary>
/// Chooses the branch in Relay_In_18. True scales impulsPower by a random factor per child; false
/// gives every child the same power.
/// </summary>
public bool impulsPower_Random = (bool)(true);
/// <summary>
/// Holds the random factor from node 14 so Relay_In_15 can multiply it by impulsPower.
/// </summary>
private float local_16_System_Single = (float)0;
/// <summary>
/// Holds the randomised impulse power from node 15. Example: a factor of 1.05 times 0.15 gives
/// 0.1575, which Relay_In_12 then writes to the child.
/// </summary>
private float local_17_System_Single = (float)0;
/// <summary>
/// Cache for the force vector handed to the child component by either MultiplyVector3WithFloat
/// relay.
/// </summary>
private UnityEngine.Vector3 property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22 = UnityEngine.Vector3.zero;

/// <summary>
/// Returns the current child's ForceMoveDirection, or Vector3.zero without a move component.
/// </summary>
private UnityEngine.Vector3 property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22_Get_Refresh()
{
    testCoinsFlight_move_Component theScript = (testCoinsFlight_move_Component)local_9_UnityEngine_GameObject.GetComponent(typeof(testCoinsFlight_move_Component));
    if (theScript != null)
    {
        return theScript.ForceMoveDirection;
    }
    return UnityEngine.Vector3.zero;
}

/// <summary>
/// Copies the cached force vector into the current child's component when it has one.
/// </summary>
private void property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22_Set_Refresh()
{
    testCoinsFlight_move_Component theScript = (testCoinsFlight_move_Component)local_9_UnityEngine_GameObject.GetComponent(typeof(testCoinsFlight_move_Component));
    if (theScript != null)
    {
        theScript.ForceMoveDirection = property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22;
    }
}

/// <summary>
/// Direction of the downward force. The default points along negative z, and it is scaled either by
/// MoveDownSpeed or by a randomised speed.
/// </summary>
public UnityEngine.Vector3 MoveDownDirection = new UnityEngine.Vector3(0.0f, 0.0f, -1.0f);
/// <summary>
/// Downward speed. With the defaults, the non-random branch gives each child a force of (0, 0, -1).
/// </summary>
public float MoveDownSpeed = (float)1;
/// <summary>
/// Random factor from node 29, in the range 0.9 to 1.1.
/// </summary>
private float local_30_System_Single = (float)0;
/// <summary>
/// Randomised speed, equal to the factor times MoveDownSpeed. Example: 0.95 times 1 gives 0.95.
/// </summary>
private float local_32_System_Single = (float)0;
/// <summary>
/// Copy of the randomised speed made by SetFloat node 28. Relay_In_33 uses it to scale
/// MoveDownDirection, giving (0, 0, -0.95) in the example above.
/// </summary>
private float local_34_System_Single = (float)0;
/// <summary>
/// Chooses the branch in Relay_In_26. True gives each child a randomly scaled downward speed; false
/// gives all children MoveDownSpeed unchanged.
/// </summary>
public bool MoveDown_Random = (bool)(true);
/// <summary>
/// Loop index from the ForEach node. It picks which entry of Circle_Vectors the current child
/// receives.
/// </summary>
private int local_7_System_Int32 = (int)0;
/// <summary>
/// Number of children found. It becomes the side count of the circle, which ties the circle's size
/// to the child list the loop walks.
/// </summary>
private int local_Count_System_Int32 = (int)0;
/// <summary>
/// Circle radius passed to CircleVector; fixed at 1 here.
/// </summary>
private float local_21_System_Single = (float)1;
/// <summary>
/// Circle centre passed to CircleVector; fixed at the zero vector here.
/// </summary>
private UnityEngine.Vector3 local_36_UnityEngine_Vector3 = new UnityEngine.Vector3(0.000f, 0.000f, 0.000f);
/// <summary>
/// Children of the owner from GetAllChildren. Each relay that passes this array to a node copies it
/// into a new array first.
/// </summary>
private UnityEngine.GameObject[] local_allChilds_UnityEngine_GameObjectArray = new UnityEngine.GameObject[]{};
/// <summary>
/// Seconds of delay handed to the destroy node for the owner object, 5 by default.
/// </summary>
private float local_DestroyDelayTime_System_Single = (float)5;
/// <summary>
/// Last child seen by the loop. Each sync or loop step brings it in line with
/// local_9_UnityEngine_GameObject.
/// </summary>
private UnityEngine.GameObject local_9_UnityEngine_GameObject_previous = null;

    /// <summary>
    /// Stores the owning object and passes it to every node instance. SyncUnityHooks later reads
    /// parentGameObject, so this must be called before Start for the owner connections to be
    /// filled.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        
        
        CircleVector.SetParent(g);
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12.SetParent(g);
        logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_14.SetParent(g);
        logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_15.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_20.SetParent(g);
        logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_25.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_26.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_28.SetParent(g);
        logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_29.SetParent(g);
        logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_31.SetParent(g);
        logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_33.SetParent(g);
        logic_uScriptAct_Passthrough_uScriptAct_Passthrough_35.SetParent(g);
        logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_37.SetParent(g);
        logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.SetParent(g);
        logic_uScriptAct_Destroy_uScriptAct_Destroy_99.SetParent(g);
    }
    /// <summary>
    /// Hooks the toggle node's three output events to their relay methods. OnDestroy removes them
    /// with matching delegates, which works because delegate equality compares target and method.
    /// </summary>
    public void Awake()
    {
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
    }

    
    // Use this for initialization
    public void Start()
    {
        // Unity calls OnEnable before Start, and on the first enable owner_Connection_1 is still
        // null, so the subscription to the root's start events first happens here.
        SyncUnityHooks();

        m_RegisteredForEvents = true;
    }
    
    /// <summary>
    /// After a disable, owner_Connection_1 is already set and the flag is false, so this subscribes
    /// the root events again. On the very first enable it only sets the flag.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
    }
    
    /// <summary>
    /// Detaches from the root's start events so a disabled graph does not react to them. Clearing
    /// the flag lets the next OnEnable subscribe again.
    /// </summary>
    public void OnDisable()
    {
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    
    // Update is called once per frame
    public void Update()
    {
        // The listener sync is empty, so each frame only runs the destroy node's one-tick polling
        // while its flag is set.
        SyncEventListeners();

        if (logic_uScriptAct_Destroy_WaitOneTick_99 == true)
        {
            Relay_WaitOneTick_99();
        }

    }
    
    /// <summary>
    /// Removes exactly the three toggle handlers that Awake added.
    /// </summary>
    public void OnDestroy()
    {
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
    }
    
    /// <summary>
    /// Fills both owner connections from parentGameObject and subscribes to the root's uScriptStart
    /// and uScriptLateStart events. A uScript_Global component is added to the owner first if it
    /// has none, so the events have a source.
    /// </summary>
    private void SyncUnityHooks()
    {

        SyncEventListeners();

        // Keeps the previous-child copy in line with the current one. It has no other effect in
        // this method.
        if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
        }
        // Runs when no owner is cached yet or when events are not yet registered. Called from
        // Start, the owner is normally still null at this point, so this branch subscribes.
        if (null == owner_Connection_1 || m_RegisteredForEvents == false)
        {
            owner_Connection_1 = parentGameObject;
            
            if (null != owner_Connection_1)
            {
                // The root graph object carries uScript_Global, and its start event is what kicks
                // off Relay_In_37.
                uScript_Global rootScript = (uScript_Global)owner_Connection_1.GetComponent(typeof(uScript_Global));
                
                // If you don't have the uScript_Global script on your root graph object
                // then go ahead and add it dynamically to the root graph object.
                if (null == rootScript)
                {
                    // Adding the component here means a missing uScript_Global never leaves this
                    // graph without a start event.
                    rootScript = (uScript_Global)owner_Connection_1.AddComponent(typeof(uScript_Global));
                }
                
                if (null != rootScript)
                {
                    rootScript.uScriptStart += new uScript_Global.uScriptEventHandler(Instance_uScriptStart_0);
                    rootScript.uScriptLateStart += new uScript_Global.uScriptEventHandler(Instance_uScriptLateStart_0);
                }
            }
        }
        // The second connection is the object passed to the destroy node. It points to the same
        // parent as the first connection.
        if (null == owner_Connection_103 || m_RegisteredForEvents == false)
        {
            owner_Connection_103 = parentGameObject;
            
        }
    }
    
    /// <summary>
    /// Re-subscribes on enable, but only once an owner is cached and the flag is false, meaning
    /// after an earlier disable. Otherwise Start handles the first subscription.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        SyncEventListeners();

        if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
        }
        if (null != owner_Connection_1 && m_RegisteredForEvents == false)
        {
            uScript_Global rootScript = (uScript_Global)owner_Connection_1.GetComponent(typeof(uScript_Global));
            
            // If you don't have the uScript_Global script on your root graph object
            // then go ahead and add it dynamically to the root graph object.
            if (null == rootScript)
            {
                rootScript = (uScript_Global)owner_Connection_1.AddComponent(typeof(uScript_Global));
            }
            
            if (null != rootScript)
            {
                rootScript.uScriptStart += new uScript_Global.uScriptEventHandler(Instance_uScriptStart_0);
                rootScript.uScriptLateStart += new uScript_Global.uScriptEventHandler(Instance_uScriptLateStart_0);
            }
                    
        }
    }
    
    /// <summary>
    /// Left empty: this graph has no per-frame event listeners to keep in sync.
    /// </summary>
    private void SyncEventListeners()
    {
    }
    
    /// <summary>
    /// Undoes the root event subscription made by SyncUnityHooks or RegisterForUnityHooks. If the
    /// owner or its uScript_Global is gone, there is nothing to detach.
    /// </summary>
    private void UnregisterEventListeners()
    {
        if (null != owner_Connection_1)
        {
            uScript_Global rootScript = (uScript_Global)owner_Connection_1.GetComponent(typeof(uScript_Global));
            
            if (null != rootScript)
            {
                rootScript.uScriptStart -= new uScript_Global.uScriptEventHandler(Instance_uScriptStart_0);
                rootScript.uScriptLateStart -= new uScript_Global.uScriptEventHandler(Instance_uScriptLateStart_0);
            }
        }
    }
    
    /// <summary>
    /// Adapter from the root's event signature to the relay chain. This is where the whole launch
    /// sequence begins.
    /// </summary>
    void Instance_uScriptStart_0(object o, System.EventArgs e)
    {
        Relay_uScriptStart_0();
    }
    
    void Instance_uScriptLateStart_0(object o, System.EventArgs e)
    {
        Relay_uScriptLateStart_0();
    }
    
    /// <summary>
    /// The three toggle handlers forward to empty relays, so the toggle node's events trigger
    /// nothing further.
    /// </summary>
    void uScriptAct_ToggleComponent_OnOut_8(object o, System.EventArgs e)
    {
        Relay_OnOut_8();
    }
    
    void uScriptAct_ToggleComponent_OffOut_8(object o, System.EventArgs e)
    {
        Relay_OffOut_8();
    }
    
    void uScriptAct_ToggleComponent_ToggleOut_8(object o, System.EventArgs e)
    {
        Relay_ToggleOut_8();
    }
    
    /// <summary>
    /// Starting the graph means collecting the owner's children first, since the circle and the
    /// loop both depend on that list.
    /// </summary>
    void Relay_uScriptStart_0()
    {
        Relay_In_37();
    }
    
    /// <summary>
    /// Nothing is wired to the late-start event.
    /// </summary>
    void Relay_uScriptLateStart_0()
    {
    }
    
    /// <summary>
    /// Builds the vector array with CircleVector from the centre, radius, child count and slice
    /// settings, then starts the per-child loop if the node reports Out.
    /// </summary>
    void Relay_In_2()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_veldaNo_CircleVector3_objectPosition_2 = (UnityEngine.Vector3)local_36_UnityEngine_Vector3;
        // The radius is boxed into an object field, matching the node's parameter type.
        logic_veldaNo_CircleVector3_objectRadius_2 = (System.Single)local_21_System_Single;
        // Example: four children found gives sides = 4, so the circle matches the length of the
        // child list.
        logic_veldaNo_CircleVector3_sides_2 = (System.Int32)local_Count_System_Int32;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        CircleVector.In(logic_veldaNo_CircleVector3_objectPosition_2, logic_veldaNo_CircleVector3_objectRadius_2, logic_veldaNo_CircleVector3_useCollider_2, logic_veldaNo_CircleVector3_sides_2, logic_veldaNo_CircleVector3_slice_2, logic_veldaNo_CircleVector3_sliceFrom_2, logic_veldaNo_CircleVector3_sliceTo_2, out logic_veldaNo_CircleVector3_circle_2);
        
        // Published through Circle_Vectors, since every list-access relay reads from that field,
        // not from the node's output field.
        Circle_Vectors = logic_veldaNo_CircleVector3_circle_2;
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_veldaNo_CircleVector3_Out_2 = CircleVector.Out;
        
        // The loop is entered only when the circle node reports Out; otherwise no child receives
        // any values.
        if (logic_veldaNo_CircleVector3_Out_2 == true)
        {
            // END OF Event 
            Relay_In_38();}
        
    }
    
    /// <summary>
    /// Reads the first entry of Circle_Vectors, stores it as the current child's ImpulsVector, and
    /// continues to the impulse-power branch. The other list-access relays differ only in which
    /// node method they call.
    /// </summary>
    void Relay_First_4()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        // A copy of the vector array is passed, so the node never gets a reference to
        // Circle_Vectors itself.
        System.Collections.Generic.List<UnityEngine.Vector3> tmpValSC = new System.Collections.Generic.List<UnityEngine.Vector3>();
        tmpValSC.AddRange(this.Circle_Vectors);
        logic_uScriptAct_AccessListVector3_List_4 = tmpValSC.ToArray();
        }
        // The current loop index is passed even to First, Last and Random. How each method uses it
        // is up to the node.
        logic_uScriptAct_AccessListVector3_Index_4 = (System.Int32)local_7_System_Int32;
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.First(logic_uScriptAct_AccessListVector3_List_4, logic_uScriptAct_AccessListVector3_Index_4, out logic_uScriptAct_AccessListVector3_Value_4);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10 = logic_uScriptAct_AccessListVector3_Value_4;
        // Writes the picked vector into the move component on local_9_UnityEngine_GameObject, the
        // child the loop is currently on.
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_AccessListVector3_Out_4 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.Out;
        
        // After the vector is set, the chain always continues to the power branch when Out is
        // reported.
        if (logic_uScriptAct_AccessListVector3_Out_4 == true)
        {
            // END OF Event 
            Relay_In_18();}
        
    }
    
    /// <summary>
    /// Like Relay_First_4, but reads the last entry of the vector array.
    /// </summary>
    void Relay_Last_4()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.Vector3> tmpValSC = new System.Collections.Generic.List<UnityEngine.Vector3>();
        tmpValSC.AddRange(this.Circle_Vectors);
        logic_uScriptAct_AccessListVector3_List_4 = tmpValSC.ToArray();
        }
        logic_uScriptAct_AccessListVector3_Index_4 = (System.Int32)local_7_System_Int32;
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.Last(logic_uScriptAct_AccessListVector3_List_4, logic_uScriptAct_AccessListVector3_Index_4, out logic_uScriptAct_AccessListVector3_Value_4);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10 = logic_uScriptAct_AccessListVector3_Value_4;
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_AccessListVector3_Out_4 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.Out;
        
        if (logic_uScriptAct_AccessListVector3_Out_4 == true)
        {
            // END OF Event 
            Relay_In_18();}
        
    }
    
    /// <summary>
    /// Like Relay_First_4, but the node picks a random entry.
    /// </summary>
    void Relay_Random_4()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.Vector3> tmpValSC = new System.Collections.Generic.List<UnityEngine.Vector3>();
        tmpValSC.AddRange(this.Circle_Vectors);
        logic_uScriptAct_AccessListVector3_List_4 = tmpValSC.ToArray();
        }
        logic_uScriptAct_AccessListVector3_Index_4 = (System.Int32)local_7_System_Int32;
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.Random(logic_uScriptAct_AccessListVector3_List_4, logic_uScriptAct_AccessListVector3_Index_4, out logic_uScriptAct_AccessListVector3_Value_4);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10 = logic_uScriptAct_AccessListVector3_Value_4;
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_AccessListVector3_Out_4 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.Out;
        
        if (logic_uScriptAct_AccessListVector3_Out_4 == true)
        {
            // END OF Event 
            Relay_In_18();}
        
    }
    
    /// <summary>
    /// The loop's Iteration output leads here. Child i gets entry i of Circle_Vectors because
    /// local_7_System_Int32 was just set to the ForEach node's current index.
    /// </summary>
    void Relay_AtIndex_4()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.Vector3> tmpValSC = new System.Collections.Generic.List<UnityEngine.Vector3>();
        tmpValSC.AddRange(this.Circle_Vectors);
        logic_uScriptAct_AccessListVector3_List_4 = tmpValSC.ToArray();
        }
        // Example: on the third child the index is 2, so that child gets the third vector of the
        // circle.
        logic_uScriptAct_AccessListVector3_Index_4 = (System.Int32)local_7_System_Int32;
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.AtIndex(logic_uScriptAct_AccessListVector3_List_4, logic_uScriptAct_AccessListVector3_Index_4, out logic_uScriptAct_AccessListVector3_Value_4);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10 = logic_uScriptAct_AccessListVector3_Value_4;
        // The vector lands on the child the ForEach node produced in the same step, which keeps
        // children and vectors paired.
        property_ImpulsVector_Detox_ScriptEditor_Parameter_ImpulsVector_10_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_AccessListVector3_Out_4 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_4.Out;
        
        // Leads on to the choice between random and fixed impulse power.
        if (logic_uScriptAct_AccessListVector3_Out_4 == true)
        {
            // END OF Event 
            Relay_In_18();}
        
    }
    
    /// <summary>
    /// No graph logic hangs off the toggle node's event outputs.
    /// </summary>
    void Relay_OnOut_8()
    {
    }
    
    void Relay_OffOut_8()
    {
    }
    
    void Relay_ToggleOut_8()
    {
    }
    
    /// <summary>
    /// Switches on the named move component on every collected child, then hands the owner to the
    /// destroy node. The ForEach Done output leads here, so it happens after the per-child values
    /// are set.
    /// </summary>
    void Relay_TurnOn_8()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        // The target array is rebuilt from the current child list on every call.
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        tmpValSC.AddRange(this.local_allChilds_UnityEngine_GameObjectArray);
        logic_uScriptAct_ToggleComponent_Target_8 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
        
        // The destroy step is reached only when the toggle node reports Out.
        if (logic_uScriptAct_ToggleComponent_Out_8 == true)
        {
            // END OF Event 
            Relay_In_99();}
        
    }
    
    /// <summary>
    /// Same as Relay_TurnOn_8 but switches the component off before the destroy step.
    /// </summary>
    void Relay_TurnOff_8()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        tmpValSC.AddRange(this.local_allChilds_UnityEngine_GameObjectArray);
        logic_uScriptAct_ToggleComponent_Target_8 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
        
        if (logic_uScriptAct_ToggleComponent_Out_8 == true)
        {
            // END OF Event 
            Relay_In_99();}
        
    }
    
    /// <summary>
    /// Same as Relay_TurnOn_8 but flips the component's state on each child.
    /// </summary>
    void Relay_Toggle_8()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        tmpValSC.AddRange(this.local_allChilds_UnityEngine_GameObjectArray);
        logic_uScriptAct_ToggleComponent_Target_8 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
        
        if (logic_uScriptAct_ToggleComponent_Out_8 == true)
        {
            // END OF Event 
            Relay_In_99();}
        
    }
    
    /// <summary>
    /// Copies the randomised power from local_17 through SetFloat node 12 into the current child's
    /// component, then moves on to the downward-force branch.
    /// </summary>
    void Relay_In_12()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_uScriptAct_SetFloat_Value_12 = (System.Single)local_17_System_Single;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12.In(logic_uScriptAct_SetFloat_Value_12, out logic_uScriptAct_SetFloat_Target_12);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11 = logic_uScriptAct_SetFloat_Target_12;
        // Only the current loop child receives this power; each child gets its own random factor.
        property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_SetFloat_Out_12 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12.Out;
        
        // Both power branches meet at Relay_In_26, so every child then gets a downward force as
        // well.
        if (logic_uScriptAct_SetFloat_Out_12 == true)
        {
            // END OF Event 
            Relay_In_26();}
        
    }
    
    /// <summary>
    /// Draws a random factor between 0.9 and 1.1 and keeps it in local_16 for the multiply that
    /// follows.
    /// </summary>
    void Relay_In_14()
    {
        logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_14.In(logic_uScriptAct_SetRandomFloat_Min_14, logic_uScriptAct_SetRandomFloat_Max_14, out logic_uScriptAct_SetRandomFloat_TargetFloat_14);
        
        // The random value goes through this field because Relay_In_15 reads its input from it,
        // not from the node's output.
        local_16_System_Single = (System.Single)(logic_uScriptAct_SetRandomFloat_TargetFloat_14);
        // Out Event 
        
        logic_uScriptAct_SetRandomFloat_Out_14 = logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_14.Out;
        
        if (logic_uScriptAct_SetRandomFloat_Out_14 == true)
        {
            // END OF Event 
            Relay_In_15();}
        
    }
    
    /// <summary>
    /// Multiplies the random factor by impulsPower. Example: 1.1 times 0.15 gives 0.165, stored in
    /// local_17 for Relay_In_12.
    /// </summary>
    void Relay_In_15()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<System.Single> tmpValSC = new System.Collections.Generic.List<System.Single>();
        // A single-entry array on each side makes the product exactly A[0] times B[0].
        tmpValSC.Add(local_16_System_Single);
        logic_uScriptAct_MultiplyFloat_A_15 = tmpValSC.ToArray();
        }
        {
        System.Collections.Generic.List<System.Single> tmpValSC = new System.Collections.Generic.List<System.Single>();
        tmpValSC.Add(impulsPower);
        logic_uScriptAct_MultiplyFloat_B_15 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_15.In(logic_uScriptAct_MultiplyFloat_A_15, logic_uScriptAct_MultiplyFloat_B_15, out logic_uScriptAct_MultiplyFloat_FloatResult_15, out logic_uScriptAct_MultiplyFloat_IntResult_15);
        
        // Only the float result is used; the integer result is ignored.
        local_17_System_Single = (System.Single)(logic_uScriptAct_MultiplyFloat_FloatResult_15);
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_MultiplyFloat_Out_15 = logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_15.Out;
        
        // Continues to SetFloat node 12, which writes the value to the child.
        if (logic_uScriptAct_MultiplyFloat_Out_15 == true)
        {
            // END OF Event 
            Relay_In_12();}
        
    }
    
    /// <summary>
    /// Branches on impulsPower_Random for the current child: the true path randomises the power,
    /// the false path copies impulsPower directly.
    /// </summary>
    void Relay_In_18()
    {

        logic_uScriptCon_CompareBool_Bool_18 = impulsPower_Random;
        
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.In(logic_uScriptCon_CompareBool_Bool_18);
        
        logic_uScriptCon_CompareBool_True_18 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.True;
        logic_uScriptCon_CompareBool_False_18 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.False;
        
        // Both flags are checked one after the other. The graph's flow relies on the compare node
        // setting only the output that matches its input.
        if (logic_uScriptCon_CompareBool_True_18 == true)
        {
            // END OF Event 
            Relay_In_14();}
        
        // The non-random path; the child receives impulsPower as set in the inspector.
        if (logic_uScriptCon_CompareBool_False_18 == true)
        {
            // Out Event 
                // [COMPLETE] Auto-generated Prefix Event Node Name 
            // END OF Event 
            Relay_In_20();}
        
    }
    
    /// <summary>
    /// Writes the unscaled impulsPower to the current child, for example 0.15 with the defaults,
    /// then moves on to the force branch.
    /// </summary>
    void Relay_In_20()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_uScriptAct_SetFloat_Value_20 = (System.Single)impulsPower;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_20.In(logic_uScriptAct_SetFloat_Value_20, out logic_uScriptAct_SetFloat_Target_20);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11 = logic_uScriptAct_SetFloat_Target_20;
        // Unlike the random path, every child receives the same value here.
        property_impulsPower_Detox_ScriptEditor_Parameter_impulsPower_11_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_SetFloat_Out_20 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_20.Out;
        
        if (logic_uScriptAct_SetFloat_Out_20 == true)
        {
            // END OF Event 
            Relay_In_26();}
        
    }
    
    /// <summary>
    /// Non-random force: MoveDownDirection times MoveDownSpeed, written to the child. With the
    /// defaults this is (0, 0, -1) times 1, giving (0, 0, -1).
    /// </summary>
    void Relay_In_25()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_uScriptAct_MultiplyVector3WithFloat_targetVector3_25 = (UnityEngine.Vector3)MoveDownDirection;
        // Speed is taken directly from the public field, so changing MoveDownSpeed in the
        // inspector affects children handled afterwards.
        logic_uScriptAct_MultiplyVector3WithFloat_targetFloat_25 = (System.Single)MoveDownSpeed;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_25.In(logic_uScriptAct_MultiplyVector3WithFloat_targetVector3_25, logic_uScriptAct_MultiplyVector3WithFloat_targetFloat_25, out logic_uScriptAct_MultiplyVector3WithFloat_Result_25);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22 = logic_uScriptAct_MultiplyVector3WithFloat_Result_25;
        // Sets ForceMoveDirection on the current child only.
        property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_MultiplyVector3WithFloat_Out_25 = logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_25.Out;
        
        // Joins the random path at the pass-through node, which hands control back to the loop.
        if (logic_uScriptAct_MultiplyVector3WithFloat_Out_25 == true)
        {
            // END OF Event 
            Relay_In_35();}
        
    }
    
    /// <summary>
    /// Branches on MoveDown_Random for the current child. True scales the downward speed by a fresh
    /// random factor; false uses MoveDownSpeed as it stands.
    /// </summary>
    void Relay_In_26()
    {

        logic_uScriptCon_CompareBool_Bool_26 = MoveDown_Random;
        
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_26.In(logic_uScriptCon_CompareBool_Bool_26);
        
        logic_uScriptCon_CompareBool_True_26 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_26.True;
        logic_uScriptCon_CompareBool_False_26 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_26.False;
        
        // Random path: factor, then multiply, then copy, then scale the direction vector.
        if (logic_uScriptCon_CompareBool_True_26 == true)
        {
            // END OF Event 
            Relay_In_29();}
        
        // Fixed path straight to the direction-times-speed step.
        if (logic_uScriptCon_CompareBool_False_26 == true)
        {
            // Out Event 
                // [COMPLETE] Auto-generated Prefix Event Node Name 
            // END OF Event 
            Relay_In_25();}
        
    }
    
    /// <summary>
    /// Copies the randomised speed from local_32 into local_34 through SetFloat node 28.
    /// Relay_In_33 then reads it to scale the direction.
    /// </summary>
    void Relay_In_28()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_uScriptAct_SetFloat_Value_28 = (System.Single)local_32_System_Single;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_28.In(logic_uScriptAct_SetFloat_Value_28, out logic_uScriptAct_SetFloat_Target_28);
        
        // Relay_In_33 reads only this field, so the copy has to happen before the call below.
        local_34_System_Single = (System.Single)(logic_uScriptAct_SetFloat_Target_28);
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_SetFloat_Out_28 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_28.Out;
        
        if (logic_uScriptAct_SetFloat_Out_28 == true)
        {
            // END OF Event 
            Relay_In_33();}
        
    }
    
    /// <summary>
    /// Draws a fresh 0.9 to 1.1 factor for this child's downward speed, separate from the one used
    /// for impulse power.
    /// </summary>
    void Relay_In_29()
    {
        logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_29.In(logic_uScriptAct_SetRandomFloat_Min_29, logic_uScriptAct_SetRandomFloat_Max_29, out logic_uScriptAct_SetRandomFloat_TargetFloat_29);
        
        local_30_System_Single = (System.Single)(logic_uScriptAct_SetRandomFloat_TargetFloat_29);
        // Out Event 
        
        logic_uScriptAct_SetRandomFloat_Out_29 = logic_uScriptAct_SetRandomFloat_uScriptAct_SetRandomFloat_29.Out;
        
        if (logic_uScriptAct_SetRandomFloat_Out_29 == true)
        {
            // END OF Event 
            Relay_In_31();}
        
    }
    
    /// <summary>
    /// Multiplies the random factor by MoveDownSpeed. Example: 0.9 times 1 gives 0.9 in local_32.
    /// </summary>
    void Relay_In_31()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<System.Single> tmpValSC = new System.Collections.Generic.List<System.Single>();
        tmpValSC.Add(local_30_System_Single);
        logic_uScriptAct_MultiplyFloat_A_31 = tmpValSC.ToArray();
        }
        {
        System.Collections.Generic.List<System.Single> tmpValSC = new System.Collections.Generic.List<System.Single>();
        tmpValSC.Add(MoveDownSpeed);
        logic_uScriptAct_MultiplyFloat_B_31 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_31.In(logic_uScriptAct_MultiplyFloat_A_31, logic_uScriptAct_MultiplyFloat_B_31, out logic_uScriptAct_MultiplyFloat_FloatResult_31, out logic_uScriptAct_MultiplyFloat_IntResult_31);
        
        // The float product is kept for the copy in Relay_In_28.
        local_32_System_Single = (System.Single)(logic_uScriptAct_MultiplyFloat_FloatResult_31);
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_MultiplyFloat_Out_31 = logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_31.Out;
        
        if (logic_uScriptAct_MultiplyFloat_Out_31 == true)
        {
            // END OF Event 
            Relay_In_28();}
        
    }
    
    /// <summary>
    /// Random force: MoveDownDirection scaled by the randomised speed. Example: (0, 0, -1) times
    /// 0.9 gives (0, 0, -0.9).
    /// </summary>
    void Relay_In_33()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_uScriptAct_MultiplyVector3WithFloat_targetVector3_33 = (UnityEngine.Vector3)MoveDownDirection;
        // Uses local_34, the value SetFloat node 28 has just produced.
        logic_uScriptAct_MultiplyVector3WithFloat_targetFloat_33 = (System.Single)local_34_System_Single;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_33.In(logic_uScriptAct_MultiplyVector3WithFloat_targetVector3_33, logic_uScriptAct_MultiplyVector3WithFloat_targetFloat_33, out logic_uScriptAct_MultiplyVector3WithFloat_Result_33);
        
        // [COMPLETE] Auto-generated Set Event Parameter. 
        property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22 = logic_uScriptAct_MultiplyVector3WithFloat_Result_33;
        // The force lands on the same child that received the impulse vector and power earlier in
        // this pass.
        property_ForceMoveDirection_Detox_ScriptEditor_Parameter_ForceMoveDirection_22_Set_Refresh();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_MultiplyVector3WithFloat_Out_33 = logic_uScriptAct_MultiplyVector3WithFloat_uScriptAct_MultiplyVector3WithFloat_33.Out;
        
        // Leads to the pass-through node, which returns control to the ForEach node for the next
        // child.
        if (logic_uScriptAct_MultiplyVector3WithFloat_Out_33 == true)
        {
            // END OF Event 
            Relay_In_35();}
        
    }
    
    /// <summary>
    /// Shared join point of both force branches. Its Out flag calls Relay_In_38 again.
    /// </summary>
    void Relay_In_35()
    {
        logic_uScriptAct_Passthrough_uScriptAct_Passthrough_35.In();
        // Out Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_Passthrough_Out_35 = logic_uScriptAct_Passthrough_uScriptAct_Passthrough_35.Out;
        
        // Each child's pass ends by calling Relay_In_38 from inside the current call chain, so the
        // stack gets one level deeper for every child handled.
        if (logic_uScriptAct_Passthrough_Out_35 == true)
        {
            // END OF Event 
            Relay_In_38();}
        
    }
    
    /// <summary>
    /// Collects the direct children of owner_Connection_1 and stores both the array and its length.
    /// The circle is built only when children are found, so an owner without children launches
    /// nothing.
    /// </summary>
    void Relay_In_37()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        logic_uScriptAct_GetAllChildren_Target_37 = (UnityEngine.GameObject)owner_Connection_1;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_37.In(logic_uScriptAct_GetAllChildren_Target_37, logic_uScriptAct_GetAllChildren_recursive_37, out logic_uScriptAct_GetAllChildren_FirstChild_37, out logic_uScriptAct_GetAllChildren_Children_37, out logic_uScriptAct_GetAllChildren_ChildrenCount_37);
        
        // This array is both the loop's list and the toggle targets, so loop and toggle act on the
        // same set of children.
        local_allChilds_UnityEngine_GameObjectArray = (UnityEngine.GameObject[])(logic_uScriptAct_GetAllChildren_Children_37);
        // This count becomes the circle's side count in Relay_In_2.
        local_Count_System_Int32 = (System.Int32)(logic_uScriptAct_GetAllChildren_ChildrenCount_37);
        
        // ChildrenFound Event.
        logic_uScriptAct_GetAllChildren_ChildrenFound_37 = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_37.ChildrenFound;
        
        // Only ChildrenFound is acted on; the node's Out and ChildrenNotFound outputs have nothing
        // attached.
        if (logic_uScriptAct_GetAllChildren_ChildrenFound_37 == true)
        {
            // END OF Event 
            Relay_In_2();}
        
    }
    
    /// <summary>
    /// Like Relay_In_38, but calls the node's Reset method with the same child list, then acts on
    /// Done and Iteration in the same way.
    /// </summary>
    void Relay_Reset_38()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        tmpValSC.AddRange(this.local_allChilds_UnityEngine_GameObjectArray);
        logic_uScriptAct_ForEachListGameObject_GameObjectList_38 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.Reset(logic_uScriptAct_ForEachListGameObject_GameObjectList_38, out logic_uScriptAct_ForEachListGameObject_go_38, out logic_uScriptAct_ForEachListGameObject_currentIndex_38);
        
        local_9_UnityEngine_GameObject = (UnityEngine.GameObject)(logic_uScriptAct_ForEachListGameObject_go_38);
        // Keeps the previous-child copy in line whenever the loop produces a different child.
        if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
        }
        // The index chosen here decides which circle vector the child receives in Relay_AtIndex_4.
        local_7_System_Int32 = (System.Int32)(logic_uScriptAct_ForEachListGameObject_currentIndex_38);
        // Done Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ForEachListGameObject_Done_38 = logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.Done;
        
        // When the node reports Done, the components are switched on and the owner is handed to
        // the destroy node.
        if (logic_uScriptAct_ForEachListGameObject_Done_38 == true)
        {
            // END OF Event 
            Relay_TurnOn_8();}
        
        // Iteration Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ForEachListGameObject_Iteration_38 = logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.Iteration;
        
        // Each iteration sends the current child through the vector, power and force steps.
        if (logic_uScriptAct_ForEachListGameObject_Iteration_38 == true)
        {
            // END OF Event 
            Relay_AtIndex_4();}
        
    }
    
    /// <summary>
    /// The loop step, entered first from Relay_In_2 and again from the pass-through after each
    /// child. It sets local_9_UnityEngine_GameObject to the node's current child, which every
    /// Set_Refresh helper then writes to.
    /// </summary>
    void Relay_In_38()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        // The list is copied from local_allChilds on each entry, so the node sees the array as it
        // was after GetAllChildren.
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        tmpValSC.AddRange(this.local_allChilds_UnityEngine_GameObjectArray);
        logic_uScriptAct_ForEachListGameObject_GameObjectList_38 = tmpValSC.ToArray();
        }
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.In(logic_uScriptAct_ForEachListGameObject_GameObjectList_38, out logic_uScriptAct_ForEachListGameObject_go_38, out logic_uScriptAct_ForEachListGameObject_currentIndex_38);
        
        // This field must hold the current child before any Set_Refresh helper runs; otherwise
        // values would go to the wrong child.
        local_9_UnityEngine_GameObject = (UnityEngine.GameObject)(logic_uScriptAct_ForEachListGameObject_go_38);
        if (local_9_UnityEngine_GameObject_previous != local_9_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_9_UnityEngine_GameObject_previous = local_9_UnityEngine_GameObject;
        }
        // Example: on the first child the index is 0, so Relay_AtIndex_4 reads Circle_Vectors[0].
        local_7_System_Int32 = (System.Int32)(logic_uScriptAct_ForEachListGameObject_currentIndex_38);
        // Done Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ForEachListGameObject_Done_38 = logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.Done;
        
        // Done is checked before Iteration. If a call reports both, the toggle and destroy run
        // before this child's values are set.
        if (logic_uScriptAct_ForEachListGameObject_Done_38 == true)
        {
            // END OF Event 
            Relay_TurnOn_8();}
        
        // Iteration Event 
            // [COMPLETE] Auto-generated Prefix Event Node Name 
        
        logic_uScriptAct_ForEachListGameObject_Iteration_38 = logic_uScriptAct_ForEachListGameObject_uScriptAct_ForEachListGameObject_38.Iteration;
        
        // Starts this child's chain, which ends by calling Relay_In_38 again.
        if (logic_uScriptAct_ForEachListGameObject_Iteration_38 == true)
        {
            // END OF Event 
            Relay_AtIndex_4();}
        
    }
    
    /// <summary>
    /// Hands the owner connection to the destroy node with a delay of local_DestroyDelayTime (5
    /// seconds by default). It then raises the one-tick flag so Update carries on polling the node.
    /// </summary>
    void Relay_In_99()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        // The target is the graph's own parent object, not the children, so destroying it removes
        // the launched children along with it.
        tmpValSC.Add(owner_Connection_103);
        logic_uScriptAct_Destroy_Target_99 = tmpValSC.ToArray();
        }
        // Changing local_DestroyDelayTime_System_Single changes how long the children stay before
        // the owner is destroyed.
        logic_uScriptAct_Destroy_DelayTime_99 = (System.Single)local_DestroyDelayTime_System_Single;
        // [COMPLETE] Auto-generated Prefix Values 
        
        logic_uScriptAct_Destroy_uScriptAct_Destroy_99.In(logic_uScriptAct_Destroy_Target_99, logic_uScriptAct_Destroy_DelayTime_99);
        
        // COMPLETE Auto-generated WaitOneTick Support
        logic_uScriptAct_Destroy_WaitOneTick_99 = true;
    }
    
    /// <summary>
    /// Called from Update while the flag is set. It refreshes the node's inputs and stores
    /// WaitOneTick's return value, so polling stops once the node returns false.
    /// </summary>
    void Relay_WaitOneTick_99()
    {
        // [COMPLETE] Auto-generated Prefix Assign Values 
        {
        System.Collections.Generic.List<UnityEngine.GameObject> tmpValSC = new System.Collections.Generic.List<UnityEngine.GameObject>();
        tmpValSC.Add(owner_Connection_103);
        logic_uScriptAct_Destroy_Target_99 = tmpValSC.ToArray();
        }
        // Inputs are refreshed on each tick, so a changed delay field reaches the node before its
        // next WaitOneTick call.
        logic_uScriptAct_Destroy_DelayTime_99 = (System.Single)local_DestroyDelayTime_System_Single;
        // [COMPLETE] Auto-generated Prefix Values 
        
        
        // COMPLETE Auto-generated WaitOneTick Support
        logic_uScriptAct_Destroy_WaitOneTick_99 = (System.Boolean)logic_uScriptAct_Destroy_uScriptAct_Destroy_99.WaitOneTick();
        
    }
}
