/*
 * Spawns copies of loadedAsset and gives each spawned Bullet a random direction, with relay
 * methods passing control from one uScript node to the next. Key events from the master object's
 * uScript_Input run a left-mouse filter, and while the key is held a cursor raycast from the
 * GameCamera camera stores its hit point in local_7_UnityEngine_Vector3. Separately, each OnUpdate
 * from uScript_Update feeds shoot_rate into a timed gate. The gate's Out event spawns the asset at
 * Curent_place if it is set, otherwise at the last stored hit point. Listeners are attached to
 * uScript_MasterComponent.LatestMaster and are re-attached after OnDisable through
 * m_RegisteredForEvents.
 */
using UnityEngine;
using System.Collections.Generic;

[FriendlyName("Untitled","")]
[NodePath("Graphs")]
[System.Serializable]
public class FX_test : uScriptLogic
{
/// <summary>
/// Preferred spawn point: when set, Relay_Instantiate_37 uses its transform position, and when
/// null, Relay_Instantiate_3 uses the last raycast hit instead.
/// </summary>
public UnityEngine.GameObject Curent_place = default(UnityEngine.GameObject);
private UnityEngine.GameObject Curent_place_previous;
/// <summary>
/// Asset passed to both Instantiate calls; each gate Out spawns one copy of it.
/// </summary>
public UnityEngine.GameObject loadedAsset = default(UnityEngine.GameObject);
private UnityEngine.GameObject loadedAsset_previous;
/// <summary>
/// Holds the raw Instantiate result until Relay_In_10 converts it to a GameObject.
/// </summary>
private UnityEngine.Object local_11_UnityEngine_Object = default(UnityEngine.Object);
/// <summary>
/// Last cursor-ray hit location, written only while the mouse key is held; it stays (0,0,0) until
/// the first raycast runs.
/// </summary>
private UnityEngine.Vector3 local_7_UnityEngine_Vector3 = new UnityEngine.Vector3(0f, 0f, 0f);
/// <summary>
/// Most recently spawned instance, which receives the random Bullet direction; each spawn replaces
/// it.
/// </summary>
private UnityEngine.GameObject local_12_UnityEngine_GameObject = default(UnityEngine.GameObject);
private UnityEngine.GameObject local_12_UnityEngine_GameObject_previous = null;
/// <summary>
/// Copied into the timed gate's Duration on every OnUpdate in Relay_In_4, so changing it at runtime
/// takes effect on the next update.
/// </summary>
public System.Single shoot_rate = 0.1f;
/// <summary>
/// Filled from the object named GameCamera in SyncUnityHooks; if no such object exists it stays
/// null and the raycast gets a null camera.
/// </summary>
private UnityEngine.Camera local_6_UnityEngine_Camera = default(UnityEngine.Camera);


#region Variables
private uScriptAct_OnInputEventFilter logic_uScriptAct_OnInputEventFilter_uScriptAct_OnInputEventFilter_0 = new uScriptAct_OnInputEventFilter( );
private UnityEngine.KeyCode logic_uScriptAct_OnInputEventFilter_KeyCode_0 = UnityEngine.KeyCode.Mouse0;
private System.Boolean logic_uScriptAct_OnInputEventFilter_KeyDown_0 = (bool)true;
private System.Boolean logic_uScriptAct_OnInputEventFilter_KeyHeld_0 = (bool)true;
private System.Boolean logic_uScriptAct_OnInputEventFilter_KeyUp_0 = (bool)true;
private uScriptCon_TimedGate logic_uScriptCon_TimedGate_uScriptCon_TimedGate_4 = new uScriptCon_TimedGate( );
private System.Single logic_uScriptCon_TimedGate_Duration_4 = (float)0;
private System.Boolean logic_uScriptCon_TimedGate_StartOpen_4 = (bool)true;
private System.Boolean logic_uScriptCon_TimedGate_TooSoon_4 = (bool)true;
private uScriptAct_RaycastFromCursor logic_uScriptAct_RaycastFromCursor_uScriptAct_RaycastFromCursor_5 = new uScriptAct_RaycastFromCursor( );
private UnityEngine.Camera logic_uScriptAct_RaycastFromCursor_Camera_5 = default(UnityEngine.Camera);
private System.Boolean logic_uScriptAct_RaycastFromCursor_showRay_5 = (bool)false;
private System.Single logic_uScriptAct_RaycastFromCursor_Distance_5 = (float)100;
/// <summary>
/// The layer mask and include flag are passed unchanged to the raycast node on every call.
/// </summary>
private UnityEngine.LayerMask logic_uScriptAct_RaycastFromCursor_layerMask_5 = (UnityEngine.LayerMask)2048;
private System.Boolean logic_uScriptAct_RaycastFromCursor_include_5 = (bool)true;
private UnityEngine.GameObject logic_uScriptAct_RaycastFromCursor_HitObject_5 = default(UnityEngine.GameObject);
private System.Single logic_uScriptAct_RaycastFromCursor_HitDistance_5 = (float)0;
private UnityEngine.Vector3 logic_uScriptAct_RaycastFromCursor_HitLocation_5 = UnityEngine.Vector3.zero;
private UnityEngine.Vector3 logic_uScriptAct_RaycastFromCursor_HitNormal_5 = UnityEngine.Vector3.zero;
private System.Boolean logic_uScriptAct_RaycastFromCursor_NotObstructed_5 = true;
private System.Boolean logic_uScriptAct_RaycastFromCursor_Obstructed_5 = true;
private veldaNo_ConvertObjectToGameObject logic_veldaNo_ConvertObjectToGameObject_veldaNo_ConvertObjectToGameObject_10 = new veldaNo_ConvertObjectToGameObject( );
private System.Object logic_veldaNo_ConvertObjectToGameObject_Target_10 = "";
private UnityEngine.GameObject logic_veldaNo_ConvertObjectToGameObject_GameObjectValue_10 = default(UnityEngine.GameObject);
private System.Boolean logic_veldaNo_ConvertObjectToGameObject_Out_10 = true;
private uScriptAct_SetRandomVector3 logic_uScriptAct_SetRandomVector3_uScriptAct_SetRandomVector3_14 = new uScriptAct_SetRandomVector3( );
/// <summary>
/// With these bounds, min and max are equal for Y (0) and Z (1), so only X varies between -1 and 1;
/// for example (0.4, 0, 1).
/// </summary>
private System.Single logic_uScriptAct_SetRandomVector3_MinX_14 = -1;
private System.Single logic_uScriptAct_SetRandomVector3_MaxX_14 = 1;
private System.Single logic_uScriptAct_SetRandomVector3_MinY_14 = 0;
private System.Single logic_uScriptAct_SetRandomVector3_MaxY_14 = 0;
private System.Single logic_uScriptAct_SetRandomVector3_MinZ_14 = 1;
private System.Single logic_uScriptAct_SetRandomVector3_MaxZ_14 = 1;
private UnityEngine.Vector3 logic_uScriptAct_SetRandomVector3_TargetVector3_14 = new Vector3( );
private System.Boolean logic_uScriptAct_SetRandomVector3_Out_14 = true;
private uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_31 = new uScriptCon_IsNull( );
/// <summary>
/// Rebuilt on each check in Relay_In_31 as a one-element array holding Curent_place.
/// </summary>
private UnityEngine.GameObject[] logic_uScriptCon_IsNull_Target_31 = new UnityEngine.GameObject[0] ;
private System.Boolean logic_uScriptCon_IsNull_IsNull_31 = true;
private System.Boolean logic_uScriptCon_IsNull_IsNotNull_31 = true;
/// <summary>
/// Staging value for the Bullet direction that the Set_Refresh method below copies onto the
/// component.
/// </summary>
private UnityEngine.Vector3 property_Direction_Detox_ScriptEditor_Parameter_Direction_13 = default(UnityEngine.Vector3);
private UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_35 = default(UnityEngine.Vector3);
private UnityEngine.Object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_original_3 = default(UnityEngine.Object);
private UnityEngine.Vector3 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_position_3 = new Vector3( );
private UnityEngine.Quaternion method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_rotation_3 = new UnityEngine.Quaternion(0f, 0f, 0f, 0f);
private UnityEngine.Object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_3 = default(UnityEngine.Object);
private UnityEngine.Object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_original_37 = default(UnityEngine.Object);
private UnityEngine.Vector3 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_position_37 = default(UnityEngine.Vector3);
private UnityEngine.Quaternion method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_rotation_37 = new UnityEngine.Quaternion(0f, 0f, 0f, 0f);
private UnityEngine.Object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_37 = default(UnityEngine.Object);
#endregion


#region Properties

private UnityEngine.Vector3 property_Direction_Detox_ScriptEditor_Parameter_Direction_13_Get_Refresh( )
{

	if ( null != (Bullet)local_12_UnityEngine_GameObject.GetComponent<Bullet>() )
	{
		return (UnityEngine.Vector3)((Bullet)local_12_UnityEngine_GameObject.GetComponent<Bullet>()).Direction;
	}
	else
	{
		return default(UnityEngine.Vector3);
	}
}

/// <summary>
/// Writes the staged direction into the Bullet on the spawned object; if that object has no Bullet
/// component, the value is simply dropped.
/// </summary>
private void property_Direction_Detox_ScriptEditor_Parameter_Direction_13_Set_Refresh( )
{

	if ( null != (Bullet)local_12_UnityEngine_GameObject.GetComponent<Bullet>() )
	{
		((Bullet)local_12_UnityEngine_GameObject.GetComponent<Bullet>()).Direction = (UnityEngine.Vector3)property_Direction_Detox_ScriptEditor_Parameter_Direction_13;
	}
}
/// <summary>
/// Reads Curent_place's world position. It is called only from Relay_Instantiate_37, which runs
/// after the null check has found Curent_place set.
/// </summary>
private UnityEngine.Vector3 property_position_Detox_ScriptEditor_Parameter_position_35_Get_Refresh( )
{

	if ( null != (UnityEngine.Transform)Curent_place.GetComponent<UnityEngine.Transform>() )
	{
		return (UnityEngine.Vector3)((UnityEngine.Transform)Curent_place.GetComponent<UnityEngine.Transform>()).position;
	}
	else
	{
		return default(UnityEngine.Vector3);
	}
}

private void property_position_Detox_ScriptEditor_Parameter_position_35_Set_Refresh( )
{

	if ( null != (UnityEngine.Transform)Curent_place.GetComponent<UnityEngine.Transform>() )
	{
		((UnityEngine.Transform)Curent_place.GetComponent<UnityEngine.Transform>()).position = (UnityEngine.Vector3)property_position_Detox_ScriptEditor_Parameter_position_35;
	}
}
#endregion

/// <summary>
/// Runs once from Start: it attaches the event listeners, refreshes the _previous copies, and looks
/// up the camera whenever it is still null or events are not yet registered.
/// </summary>
private void SyncUnityHooks()
{
SyncEventListeners();
if ( loadedAsset_previous != loadedAsset || m_RegisteredForEvents == false ) {
loadedAsset_previous = loadedAsset;
}
if ( (bool)(null == (UnityEngine.Object)local_6_UnityEngine_Camera) || m_RegisteredForEvents == false ) {
// Find is called twice, once to test for the object and once to fetch its Camera component.
if ( null != GameObject.Find("GameCamera") )
{
local_6_UnityEngine_Camera = (UnityEngine.Camera)((UnityEngine.GameObject)GameObject.Find("GameCamera")).GetComponent<UnityEngine.Camera>();
}
}
if ( local_12_UnityEngine_GameObject_previous != local_12_UnityEngine_GameObject || m_RegisteredForEvents == false ) {
local_12_UnityEngine_GameObject_previous = local_12_UnityEngine_GameObject;
}
if ( Curent_place_previous != Curent_place || m_RegisteredForEvents == false ) {
Curent_place_previous = Curent_place;
}
}

/// <summary>
/// Same refresh as SyncUnityHooks but without the camera lookup; OnEnable uses it so that a
/// re-enabled graph attaches its listeners again.
/// </summary>
void RegisterForUnityHooks( )
{
SyncEventListeners();
if ( loadedAsset_previous != loadedAsset || m_RegisteredForEvents == false ) {
loadedAsset_previous = loadedAsset;
}
if ( local_12_UnityEngine_GameObject_previous != local_12_UnityEngine_GameObject || m_RegisteredForEvents == false ) {
local_12_UnityEngine_GameObject_previous = local_12_UnityEngine_GameObject;
}
if ( Curent_place_previous != Curent_place || m_RegisteredForEvents == false ) {
Curent_place_previous = Curent_place;
}
}
private GameObject Instance_GameObject_1 = null;
private GameObject Instance_GameObject_9 = null;
/// <summary>
/// Also called from Update every frame. With m_RegisteredForEvents true, each block re-subscribes
/// only when its cached master object is null, so handlers are not added again each frame.
/// </summary>
void SyncEventListeners()
{
if ( null == Instance_GameObject_1 || m_RegisteredForEvents == false )
{
Instance_GameObject_1 = uScript_MasterComponent.LatestMaster;
if ( null != Instance_GameObject_1 )
{
uScript_Input listener = Instance_GameObject_1.GetComponent<uScript_Input>();
// Adds the listener component to the master object when it is missing, so the event source always
// exists once a master is found.
if ( null == listener ) {listener = Instance_GameObject_1.AddComponent<uScript_Input>();}
if ( null != listener )
{
listener.KeyEvent += new uScript_Input.uScriptEventHandler( Instance_KeyEvent_1 );
}
}
}
if ( null == Instance_GameObject_9 || m_RegisteredForEvents == false )
{
Instance_GameObject_9 = uScript_MasterComponent.LatestMaster;
if ( null != Instance_GameObject_9 )
{
uScript_Update listener = Instance_GameObject_9.GetComponent<uScript_Update>();
if ( null == listener ) {listener = Instance_GameObject_9.AddComponent<uScript_Update>();}
if ( null != listener )
{
listener.OnUpdate += new uScript_Update.uScriptEventHandler( Instance_OnUpdate_9 );
listener.OnLateUpdate += new uScript_Update.uScriptEventHandler( Instance_OnLateUpdate_9 );
listener.OnFixedUpdate += new uScript_Update.uScriptEventHandler( Instance_OnFixedUpdate_9 );
}
}
}
}
/// <summary>
/// Removes the same handlers from the cached master objects. OnDisable then clears
/// m_RegisteredForEvents so the next sync attaches them again.
/// </summary>
private void UnregisterEventListeners()
{
if ( null != Instance_GameObject_1 )
{
uScript_Input component = Instance_GameObject_1.GetComponent<uScript_Input>();
if ( null != component )
{
component.KeyEvent -= new uScript_Input.uScriptEventHandler( Instance_KeyEvent_1 );
}
}
if ( null != Instance_GameObject_9 )
{
uScript_Update component = Instance_GameObject_9.GetComponent<uScript_Update>();
if ( null != component )
{
component.OnUpdate -= new uScript_Update.uScriptEventHandler( Instance_OnUpdate_9 );
component.OnLateUpdate -= new uScript_Update.uScriptEventHandler( Instance_OnLateUpdate_9 );
component.OnFixedUpdate -= new uScript_Update.uScriptEventHandler( Instance_OnFixedUpdate_9 );
}
}
}
/// <summary>
/// False until Start or OnEnable finishes; while false, every "previous" check and listener sync
/// runs unconditionally.
/// </summary>
private bool m_RegisteredForEvents = false;
private GameObject parentGameObject;
private uScript_GUI thisScriptsOnGuiListener = null;

/// <summary>
/// Passes the owning object down to every logic node held in the fields above.
/// </summary>
public override void SetParent(GameObject g)
 {
parentGameObject = g;
logic_uScriptAct_OnInputEventFilter_uScriptAct_OnInputEventFilter_0.SetParent(g);
logic_uScriptCon_TimedGate_uScriptCon_TimedGate_4.SetParent(g);
logic_uScriptAct_RaycastFromCursor_uScriptAct_RaycastFromCursor_5.SetParent(g);
logic_veldaNo_ConvertObjectToGameObject_veldaNo_ConvertObjectToGameObject_10.SetParent(g);
logic_uScriptAct_SetRandomVector3_uScriptAct_SetRandomVector3_14.SetParent(g);
logic_uScriptCon_IsNull_uScriptCon_IsNull_31.SetParent(g);}


/// <summary>
/// Subscribes the gate's Out event once, for the object's whole lifetime; OnDestroy removes it.
/// </summary>
public void Awake()
{
logic_uScriptCon_TimedGate_uScriptCon_TimedGate_4.Out += new uScriptCon_TimedGate.uScriptEventHandler(uScriptCon_TimedGate_Out_4);
}
public void Start()
{
SyncUnityHooks();
m_RegisteredForEvents = true;
}
public void OnEnable()
{
RegisterForUnityHooks();
m_RegisteredForEvents = true;
}
public void OnDisable()
{
UnregisterEventListeners();
m_RegisteredForEvents = false;
}
#region Update

/// <summary>
/// Ticks the timed gate every frame, alongside the OnUpdate relay that calls its In, and retries
/// listener attachment.
/// </summary>
public void Update()
{
SyncEventListeners();
logic_uScriptCon_TimedGate_uScriptCon_TimedGate_4.Update();
}
#endregion


public void OnDestroy()
{
logic_uScriptCon_TimedGate_uScriptCon_TimedGate_4.Out -= new uScriptCon_TimedGate.uScriptEventHandler(uScriptCon_TimedGate_Out_4);
}

void Instance_KeyEvent_1(object o, System.EventArgs e)
{
Relay_KeyEvent_1();
}

void Instance_OnUpdate_9(object o, System.EventArgs e)
{
Relay_OnUpdate_9();
}

void Instance_OnLateUpdate_9(object o, System.EventArgs e)
{
Relay_OnLateUpdate_9();
}

void Instance_OnFixedUpdate_9(object o, System.EventArgs e)
{
Relay_OnFixedUpdate_9();
}
void uScriptCon_TimedGate_Out_4(object o, System.EventArgs e)
{
Relay_Out_4();
}

/// <summary>
/// Passes the Mouse0 key code to the filter, then reads its KeyHeld output; only a held key
/// triggers the raycast, so separate down and up events do nothing further here.
/// </summary>
void Relay_In_0()
{

logic_uScriptAct_OnInputEventFilter_uScriptAct_OnInputEventFilter_0.In(logic_uScriptAct_OnInputEventFilter_KeyCode_0);

{
bool test = logic_uScriptAct_OnInputEventFilter_uScriptAct_OnInputEventFilter_0.KeyHeld;
if (test == true)
{
Relay_In_5();


}
}

}


void Relay_KeyEvent_1()
{
Relay_In_0();
}


/// <summary>
/// Spawn path used when Curent_place is null: the copy is placed at the last cursor-ray hit and
/// uses the rotation field as given.
/// </summary>
void Relay_Instantiate_3()
{

if ( loadedAsset_previous != loadedAsset || m_RegisteredForEvents == false ) {
loadedAsset_previous = loadedAsset;
}
method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_original_3 = (UnityEngine.Object)loadedAsset;
method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_position_3 = (UnityEngine.Vector3)local_7_UnityEngine_Vector3;
method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_3 = (UnityEngine.Object)MonoBehaviour.Instantiate(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_original_3, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_position_3, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_rotation_3);

// The result is passed on through the shared local so that Relay_In_10 can handle output from both
// spawn paths.
local_11_UnityEngine_Object = method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_3;
Relay_In_10();
}


/// <summary>
/// Each time the gate opens, this runs the Curent_place null check that chooses the spawn position.
/// </summary>
void Relay_Out_4()
{
Relay_In_31();
}


/// <summary>
/// Runs once per OnUpdate; the gate receives shoot_rate as its duration and StartOpen true, and it
/// alone decides when Out fires.
/// </summary>
void Relay_In_4()
{
logic_uScriptCon_TimedGate_Duration_4 = (System.Single)(shoot_rate);

logic_uScriptCon_TimedGate_uScriptCon_TimedGate_4.In(logic_uScriptCon_TimedGate_Duration_4, logic_uScriptCon_TimedGate_StartOpen_4);
}


/// <summary>
/// Raycasts from the cursor through the found camera up to distance 100. Only the hit location is
/// kept, overwriting local_7_UnityEngine_Vector3 for the next spawn on the cursor path.
/// </summary>
void Relay_In_5()
{
logic_uScriptAct_RaycastFromCursor_Camera_5 = (UnityEngine.Camera)(local_6_UnityEngine_Camera);

logic_uScriptAct_RaycastFromCursor_uScriptAct_RaycastFromCursor_5.In(logic_uScriptAct_RaycastFromCursor_Camera_5, logic_uScriptAct_RaycastFromCursor_Distance_5, logic_uScriptAct_RaycastFromCursor_layerMask_5, logic_uScriptAct_RaycastFromCursor_include_5, logic_uScriptAct_RaycastFromCursor_showRay_5, out logic_uScriptAct_RaycastFromCursor_HitObject_5, out logic_uScriptAct_RaycastFromCursor_HitDistance_5, out logic_uScriptAct_RaycastFromCursor_HitLocation_5, out logic_uScriptAct_RaycastFromCursor_HitNormal_5);
local_7_UnityEngine_Vector3 = (UnityEngine.Vector3)logic_uScriptAct_RaycastFromCursor_HitLocation_5;
}


/// <summary>
/// Couples spawning to the per-frame update rather than to input, so spawns can occur whether or
/// not the mouse is pressed.
/// </summary>
void Relay_OnUpdate_9()
{
Relay_In_4();
}
/// <summary>
/// The late and fixed update relays are subscribed but do nothing.
/// </summary>
void Relay_OnLateUpdate_9()
{
}
void Relay_OnFixedUpdate_9()
{
}


/// <summary>
/// Converts the spawned Object into a GameObject and stores it as the current spawned instance; the
/// random direction is applied only when the conversion node reports Out.
/// </summary>
void Relay_In_10()
{
logic_veldaNo_ConvertObjectToGameObject_Target_10 = (object)(local_11_UnityEngine_Object);

logic_veldaNo_ConvertObjectToGameObject_veldaNo_ConvertObjectToGameObject_10.In(logic_veldaNo_ConvertObjectToGameObject_Target_10, out logic_veldaNo_ConvertObjectToGameObject_GameObjectValue_10);
local_12_UnityEngine_GameObject = (UnityEngine.GameObject)logic_veldaNo_ConvertObjectToGameObject_GameObjectValue_10;
if ( local_12_UnityEngine_GameObject_previous != local_12_UnityEngine_GameObject || m_RegisteredForEvents == false ) {
local_12_UnityEngine_GameObject_previous = local_12_UnityEngine_GameObject;
}

if (true == logic_veldaNo_ConvertObjectToGameObject_veldaNo_ConvertObjectToGameObject_10.Out)
{
Relay_In_14();
}
}


/// <summary>
/// Draws a random vector within the configured bounds and pushes it straight onto the spawned
/// object's Bullet.Direction.
/// </summary>
void Relay_In_14()
{
logic_uScriptAct_SetRandomVector3_uScriptAct_SetRandomVector3_14.In(logic_uScriptAct_SetRandomVector3_MinX_14, logic_uScriptAct_SetRandomVector3_MaxX_14, logic_uScriptAct_SetRandomVector3_MinY_14, logic_uScriptAct_SetRandomVector3_MaxY_14, logic_uScriptAct_SetRandomVector3_MinZ_14, logic_uScriptAct_SetRandomVector3_MaxZ_14, out logic_uScriptAct_SetRandomVector3_TargetVector3_14);

property_Direction_Detox_ScriptEditor_Parameter_Direction_13 = (UnityEngine.Vector3)logic_uScriptAct_SetRandomVector3_TargetVector3_14;

property_Direction_Detox_ScriptEditor_Parameter_Direction_13_Set_Refresh();
}


/// <summary>
/// Wraps Curent_place in a one-element array for the IsNull node, then follows either the IsNull or
/// the IsNotNull output, choosing which spawn method runs.
/// </summary>
void Relay_In_31()
{
System.Collections.Generic.List<UnityEngine.GameObject> Null31Default = new System.Collections.Generic.List<UnityEngine.GameObject>();
if ( Curent_place_previous != Curent_place || m_RegisteredForEvents == false ) {
Curent_place_previous = Curent_place;
}

Null31Default.Add((UnityEngine.GameObject)Curent_place);

logic_uScriptCon_IsNull_Target_31 = Null31Default.ToArray();

logic_uScriptCon_IsNull_uScriptCon_IsNull_31.In(logic_uScriptCon_IsNull_Target_31);

{
bool test = logic_uScriptCon_IsNull_uScriptCon_IsNull_31.IsNull;
if (test == true)
{
Relay_Instantiate_3();


}
}
{
bool test = logic_uScriptCon_IsNull_uScriptCon_IsNull_31.IsNotNull;
if (test == true)
{
Relay_Instantiate_37();


}
}
}


/// <summary>
/// Spawn path used when Curent_place is set: the copy is placed at Curent_place's current position,
/// read fresh at the moment of spawning.
/// </summary>
void Relay_Instantiate_37()
{

if ( loadedAsset_previous != loadedAsset || m_RegisteredForEvents == false ) {
loadedAsset_previous = loadedAsset;
}
method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_original_37 = (UnityEngine.Object)loadedAsset;
method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_position_37 = (UnityEngine.Vector3)property_position_Detox_ScriptEditor_Parameter_position_35_Get_Refresh();
method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_37 = (UnityEngine.Object)MonoBehaviour.Instantiate(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_original_37, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_position_37, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_rotation_37);
// Uses the same hand-off as Relay_Instantiate_3, so both paths end in the conversion step and the
// random direction.
local_11_UnityEngine_Object = method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_37;
Relay_In_10();
}

}
