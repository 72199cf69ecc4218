/*
 * Drives a three-stage damage display for one NPC. It records the NPC's health once, at the start
 * event. Then, on every update, it compares current health as a fraction of that value against
 * three thresholds, and stage by stage it hides one set of objects and shows another. Control
 * enters two ways: the parent's uScript_Global start event runs Relay_In_4 to store StartHealth
 * and open the gate node, and the master object's uScript_Update OnUpdate pushes that gate every
 * frame. While the gate is open, each pass goes through Relay_In_6, which writes the ratio into
 * CheckedDeathStep, then through the manual switch, which runs the branch matching Step. A branch
 * whose threshold is met raises Step, hides its *_hide objects and shows its *_FX objects; Awake
 * must have wired the node outputs first or none of this chain is reached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Step, the thresholds and the object arrays are public fields, so each NPC can be set up
/// separately; the private fields after them hold each node object with the input and output values
/// passed to it between calls.
/// </summary>
[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[Serializable]
public class NPC_PartialDeath : uScriptLogic
{
   /// <summary>
   /// Object handed in through SetParent; SyncUnityHooks copies it into owner_Connection_3 to find
   /// the uScript_Global whose start event begins the logic.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// False until Start or OnEnable has run, and false again after OnDisable; while false, each
   /// hook method re-reads its source objects and subscribes even if a reference is already cached.
   /// </summary>
   private bool m_RegisteredForEvents = false;

   /// <summary>
   /// Selects which stage the manual switch runs next: 1 checks step1, 2 checks step2, 3 checks
   /// step3. Relays 25, 31 and 36 raise it to 2, 3 and 4; at 4 the switch reaches Output4, whose
   /// relay is empty, so progress stops there.
   /// </summary>
   public System.Int32 Step = (int) 1;
   /// <summary>
   /// Current health divided by StartHealth as a float, rewritten on every open-gate update by
   /// Relay_In_6; for example, health 45 of 100 gives 0.45.
   /// </summary>
   public System.Single CheckedDeathStep = (float) 0;
   /// <summary>
   /// Object carrying the NPCControl whose Health is read; the health getter calls GetComponent on
   /// it on every read.
   /// </summary>
   public GameObject NPCControl_Owner = default(GameObject);
   private GameObject NPCControl_Owner_previous = null;
   /// <summary>
   /// Health captured once by Relay_In_4 at the start event; it is the denominator for every later
   /// ratio.
   /// </summary>
   public System.Int32 StartHealth = (int) 0;
   /// <summary>
   /// Each threshold is tested with &lt;=, so a ratio of exactly 0.6 triggers stage one; step2 and
   /// step3 work the same way for stages two and three.
   /// </summary>
   public System.Single step1 = (float) 0.6;
   /// <summary>
   /// Objects turned on when stage one triggers, after step1_hide is turned off.
   /// </summary>
   public GameObject[] step1_FX = new GameObject[] {};
   public GameObject[] step1_hide = new GameObject[] {};
   public System.Single step2 = (float) 0.3;
   public GameObject[] step2_FX = new GameObject[] {};
   public GameObject[] step2_hide = new GameObject[] {};
   /// <summary>
   /// With the default of 0, stage three triggers only once the ratio is 0 or below, that is, when
   /// health has reached 0 or less.
   /// </summary>
   public System.Single step3 = (float) 0;
   /// <summary>
   /// Optional source of the world rotation given to step3_FX before they are shown; when it is
   /// null, the FX are shown without being rotated.
   /// </summary>
   public GameObject step3_copyRotationFrom = default(GameObject);
   private GameObject step3_copyRotationFrom_previous = null;
   public GameObject[] step3_FX = new GameObject[] {};
   public GameObject[] step3_hide = new GameObject[] {};

   /// <summary>
   /// Cached parent whose uScript_Global start events are subscribed; SyncUnityHooks re-reads it
   /// when it is null or registration is not yet marked done.
   /// </summary>
   GameObject owner_Connection_3 = null;

   //Instance Nodes
   
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_4 = new uScriptAct_SetInt( );
   /// <summary>
   /// Overwritten with the NPC's live health right before each call; 0 is only the starting value.
   /// </summary>
   System.Int32 logic_uScriptAct_SetInt_Value_4 = (int) 0;
   System.Int32 logic_uScriptAct_SetInt_Target_4;
   System.Boolean logic_uScriptAct_SetInt_Out_4 = true;
   
   /// <summary>
   /// Divide node whose A is current health and whose B is StartHealth; only its float result is
   /// used.
   /// </summary>
   private uScriptAct_DivideInt logic_uScriptAct_DivideInt_uScriptAct_DivideInt_6 = new uScriptAct_DivideInt( );
   System.Int32 logic_uScriptAct_DivideInt_A_6 = (int) 0;
   System.Int32 logic_uScriptAct_DivideInt_B_6 = (int) 0;
   /// <summary>
   /// The integer quotient is received but not read by this class.
   /// </summary>
   System.Int32 logic_uScriptAct_DivideInt_IntResult_6;
   System.Single logic_uScriptAct_DivideInt_FloatResult_6 = (float) 0;
   System.Boolean logic_uScriptAct_DivideInt_Out_6 = true;
   
   /// <summary>
   /// Compare node for stage one; only its LessThanOrEqualTo output is acted on.
   /// </summary>
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_9 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_A_9 = (float) 0;
   System.Single logic_uScriptCon_CompareFloat_B_9 = (float) 0;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_9 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_9 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_9 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_9 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_9 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_9 = (bool) true;
   
   /// <summary>
   /// Switch node that fires the output numbered by CurrentOutput.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14 = new uScriptCon_ManualSwitch( );
   /// <summary>
   /// Copied from Step just before each switch call.
   /// </summary>
   System.Int32 logic_uScriptCon_ManualSwitch_CurrentOutput_14 = (int) 0;
   
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_15 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_A_15 = (float) 0;
   System.Single logic_uScriptCon_CompareFloat_B_15 = (float) 0;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_15 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_15 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_15 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_15 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_15 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_15 = (bool) true;
   
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_17 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_A_17 = (float) 0;
   System.Single logic_uScriptCon_CompareFloat_B_17 = (float) 0;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_17 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_17 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_17 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_17 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_17 = (bool) true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_17 = (bool) true;
   
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_19 = new uScriptAct_Toggle( );
   GameObject[] logic_uScriptAct_Toggle_Target_19 = new GameObject[] {};
   /// <summary>
   /// Passed as false, so the toggle is not told to skip the targets' children; the same holds for
   /// every toggle node here.
   /// </summary>
   System.Boolean logic_uScriptAct_Toggle_IgnoreChildren_19 = (bool) false;
   System.Boolean logic_uScriptAct_Toggle_Out_19 = (bool) true;
   
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_21 = new uScriptAct_Toggle( );
   GameObject[] logic_uScriptAct_Toggle_Target_21 = new GameObject[] {};
   System.Boolean logic_uScriptAct_Toggle_IgnoreChildren_21 = (bool) false;
   System.Boolean logic_uScriptAct_Toggle_Out_21 = (bool) true;
   
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_25 = new uScriptAct_SetInt( );
   /// <summary>
   /// Written into Step when stage one triggers, so the next update runs the stage-two check.
   /// </summary>
   System.Int32 logic_uScriptAct_SetInt_Value_25 = (int) 2;
   System.Int32 logic_uScriptAct_SetInt_Target_25;
   System.Boolean logic_uScriptAct_SetInt_Out_25 = (bool) true;
   
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_29 = new uScriptAct_Toggle( );
   GameObject[] logic_uScriptAct_Toggle_Target_29 = new GameObject[] {};
   System.Boolean logic_uScriptAct_Toggle_IgnoreChildren_29 = (bool) false;
   System.Boolean logic_uScriptAct_Toggle_Out_29 = (bool) true;
   
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_30 = new uScriptAct_Toggle( );
   GameObject[] logic_uScriptAct_Toggle_Target_30 = new GameObject[] {};
   System.Boolean logic_uScriptAct_Toggle_IgnoreChildren_30 = (bool) false;
   System.Boolean logic_uScriptAct_Toggle_Out_30 = (bool) true;
   
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_31 = new uScriptAct_SetInt( );
   /// <summary>
   /// Written into Step when stage two triggers, so the next update runs the stage-three check.
   /// </summary>
   System.Int32 logic_uScriptAct_SetInt_Value_31 = (int) 3;
   System.Int32 logic_uScriptAct_SetInt_Target_31;
   System.Boolean logic_uScriptAct_SetInt_Out_31 = (bool) true;
   
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_33 = new uScriptAct_Toggle( );
   GameObject[] logic_uScriptAct_Toggle_Target_33 = new GameObject[] {};
   System.Boolean logic_uScriptAct_Toggle_IgnoreChildren_33 = (bool) false;
   System.Boolean logic_uScriptAct_Toggle_Out_33 = (bool) true;
   
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_34 = new uScriptAct_Toggle( );
   GameObject[] logic_uScriptAct_Toggle_Target_34 = new GameObject[] {};
   System.Boolean logic_uScriptAct_Toggle_IgnoreChildren_34 = (bool) false;
   System.Boolean logic_uScriptAct_Toggle_Out_34 = (bool) true;
   
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_36 = new uScriptAct_SetInt( );
   /// <summary>
   /// Written into Step when stage three triggers; Output4 has no actions, so the display stays in
   /// its final state.
   /// </summary>
   System.Int32 logic_uScriptAct_SetInt_Value_36 = (int) 4;
   System.Int32 logic_uScriptAct_SetInt_Target_36;
   System.Boolean logic_uScriptAct_SetInt_Out_36 = (bool) true;
   
   /// <summary>
   /// Gate node that starts closed; Relay_In_4 opens it once, and from then on each update passed
   /// through it reaches Relay_Out_38 and the health check.
   /// </summary>
   private uScriptCon_Gate logic_uScriptCon_Gate_uScriptCon_Gate_38 = new uScriptCon_Gate( );
   private System.Boolean logic_uScriptCon_Gate_StartOpen_38 = (bool) false;
   private System.Int32 logic_uScriptCon_Gate_AutoCloseCount_38 = (int) 0;
   System.Boolean logic_uScriptCon_Gate_IsOpen_38 = (bool) false;
   
   /// <summary>
   /// Rotates the step3_FX objects to match step3_copyRotationFrom.
   /// </summary>
   private uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_79 = new uScriptAct_SetGameObjectRotationQ( );
   GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_79 = new GameObject[] {};
   private Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_79 = default(Quaternion);
   System.Boolean logic_uScriptAct_SetGameObjectRotationQ_Out_79 = (bool) true;
   /// <summary>
   /// The rotation is applied in world space rather than as an offset to the current rotation.
   /// </summary>
   private Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_79 = Space.World;
   private System.Boolean logic_uScriptAct_SetGameObjectRotationQ_AsOffset_79 = (bool) false;
   
   /// <summary>
   /// Null test on a one-element array holding step3_copyRotationFrom; its result decides whether
   /// the rotation step runs.
   /// </summary>
   private uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_80 = new uScriptCon_IsNull( );
   GameObject[] logic_uScriptCon_IsNull_Target_80 = new GameObject[] {};
   bool logic_uScriptCon_IsNull_IsNull_80 = true;
   System.Boolean logic_uScriptCon_IsNull_IsNotNull_80 = (bool) true;
   
   /// <summary>
   /// Master object found through uScript_MasterComponent.LatestMaster; its uScript_Update supplies
   /// the per-frame events.
   /// </summary>
   GameObject event_UnityEngine_GameObject_Instance_13 = null;

   private System.Int32 property_Health_Detox_ScriptEditor_Parameter_Health_0 = (int) 0;
   private Quaternion property_rotation_Detox_ScriptEditor_Parameter_rotation_78 = default(Quaternion);

   public NPC_PartialDeath()
   {}

   /// <summary>
   /// Reads NPCControl.Health from NPCControl_Owner on every call, so each ratio uses live health.
   /// If the object has no NPCControl, or the component was destroyed, the Unity-aware null check
   /// fails and 0 is returned.
   /// </summary>
   private System.Int32 property_Health_Detox_ScriptEditor_Parameter_Health_0_Get_Refresh( )
   {
      NPCControl instance = NPCControl_Owner.GetComponent<NPCControl>();
      if ( null != ((UnityEngine.Object)instance) )
      {
          return (System.Int32)instance.Health;
      }
      
      return (int) 0;
   }
   
   /// <summary>
   /// Writes the backing field into NPCControl.Health when the component exists, and does nothing
   /// otherwise.
   /// </summary>
   private void property_Health_Detox_ScriptEditor_Parameter_Health_0_Set_Refresh( )
   {
      NPCControl instance = NPCControl_Owner.GetComponent<NPCControl>();
      if ( null != ((UnityEngine.Object)instance) )
      {
         instance.Health = property_Health_Detox_ScriptEditor_Parameter_Health_0;
      }
   }
   
   /// <summary>
   /// Returns the world rotation of step3_copyRotationFrom's Transform, or the default quaternion
   /// when the Transform check fails.
   /// </summary>
   private Quaternion property_rotation_Detox_ScriptEditor_Parameter_rotation_78_Get_Refresh( )
   {
      Transform instance = step3_copyRotationFrom.GetComponent<Transform>();
      if ( null != ((UnityEngine.Object)instance) )
      {
          return instance.rotation;
      }
      
      return default(Quaternion);
   }
   
   private void property_rotation_Detox_ScriptEditor_Parameter_rotation_78_Set_Refresh( )
   {
      Transform instance = step3_copyRotationFrom.GetComponent<Transform>();
      if ( null != ((UnityEngine.Object)instance) )
      {
         instance.rotation = property_rotation_Detox_ScriptEditor_Parameter_rotation_78;
      }
   }

   /// <summary>
   /// Called from Start. It hooks the update events first, then binds the parent's uScript_Global
   /// start events, adding that component when it is missing.
   /// </summary>
   void SyncUnityHooks()
   {
      SyncEventListeners();
      
      
      if ( (NPCControl_Owner_previous != NPCControl_Owner)
          || m_RegisteredForEvents == false)
      {
         NPCControl_Owner_previous = NPCControl_Owner;
      }
      
      if ( (step3_copyRotationFrom_previous != step3_copyRotationFrom)
          || m_RegisteredForEvents == false)
      {
         step3_copyRotationFrom_previous = step3_copyRotationFrom;
      }
      
      // If OnEnable ran first, owner_Connection_3 is still null here, so this is where the start
      // event receives its handlers; a null parent at this point leaves the start event unbound.
      if ( null == owner_Connection_3
          || m_RegisteredForEvents == false)
      {
          owner_Connection_3 = parentGameObject;
          if ( null != owner_Connection_3 )
          {
             uScript_Global component = owner_Connection_3.GetComponent<uScript_Global>();
             if (null == component)
             {
                component = owner_Connection_3.AddComponent<uScript_Global>();
             }
             if ( null != component )
             {
                component.uScriptStart += new uScript_Global.uScriptEventHandler(Instance_uScriptStart_2);
                component.uScriptLateStart += new uScript_Global.uScriptEventHandler(Instance_uScriptLateStart_2);
             }
          }
      }
   }
   
   /// <summary>
   /// Called from OnEnable. It re-hooks the update events and, when registration is not yet marked
   /// done, the start events of the cached parent.
   /// </summary>
   void RegisterForUnityHooks()
   {
      SyncEventListeners();
      
      
      if ( (NPCControl_Owner_previous != NPCControl_Owner)
          || m_RegisteredForEvents == false )
      {
         NPCControl_Owner_previous = NPCControl_Owner;
      }
      
      if ( (step3_copyRotationFrom_previous != step3_copyRotationFrom)
          || m_RegisteredForEvents == false )
      {
         step3_copyRotationFrom_previous = step3_copyRotationFrom;
      }
      
      // Skipped until Start has cached owner_Connection_3; after a disable and re-enable, this is
      // what restores the start-event binding.
      if ( m_RegisteredForEvents == false && null != owner_Connection_3)
      {
          uScript_Global component = owner_Connection_3.GetComponent<uScript_Global>();
          if ( null == component )
          {
             component = owner_Connection_3.AddComponent<uScript_Global>();
          }
          if ( null != component )
          {
             component.uScriptStart += new uScript_Global.uScriptEventHandler(Instance_uScriptStart_2);
             component.uScriptLateStart += new uScript_Global.uScriptEventHandler(Instance_uScriptLateStart_2);
          }
      }
   }
   
   /// <summary>
   /// Finds the current master object and attaches this logic's OnUpdate, OnLateUpdate and
   /// OnFixedUpdate handlers, adding uScript_Update when it is missing. Update calls this every
   /// frame, but it rebinds only when the cached object is null or destroyed, or registration has
   /// been reset.
   /// </summary>
   void SyncEventListeners()
   {
      if ( null == event_UnityEngine_GameObject_Instance_13
         || m_RegisteredForEvents == false)
      {
         event_UnityEngine_GameObject_Instance_13 = uScript_MasterComponent.LatestMaster;
         if ( null != event_UnityEngine_GameObject_Instance_13 )
         {
            uScript_Update component = event_UnityEngine_GameObject_Instance_13.GetComponent<uScript_Update>();
            if ( null == component )
            {
               component = event_UnityEngine_GameObject_Instance_13.AddComponent<uScript_Update>();
            }
            if ( null != component )
            {
               component.OnUpdate += new uScript_Update.uScriptEventHandler(Instance_OnUpdate_13);
               component.OnLateUpdate += new uScript_Update.uScriptEventHandler(Instance_OnLateUpdate_13);
               component.OnFixedUpdate += new uScript_Update.uScriptEventHandler(Instance_OnFixedUpdate_13);
            }
         }
      }
   }
   
   /// <summary>
   /// Detaches the handlers that the hook methods attached to the cached parent and master objects.
   /// OnDisable then clears m_RegisteredForEvents, so the next enable rebinds.
   /// </summary>
   void UnregisterEventListeners()
   {
      
         if ( null != owner_Connection_3 )
         {
            uScript_Global component = owner_Connection_3.GetComponent<uScript_Global>();
            if ( null != component )
            {
               component.uScriptStart -= new uScript_Global.uScriptEventHandler(Instance_uScriptStart_2);
               component.uScriptLateStart -= new uScript_Global.uScriptEventHandler(Instance_uScriptLateStart_2);
            }
         }
      
      
      if ( null != event_UnityEngine_GameObject_Instance_13 )
      {
         uScript_Update component = event_UnityEngine_GameObject_Instance_13.GetComponent<uScript_Update>();
         if ( null != component )
         {
            component.OnUpdate -= new uScript_Update.uScriptEventHandler(Instance_OnUpdate_13);
            component.OnLateUpdate -= new uScript_Update.uScriptEventHandler(Instance_OnLateUpdate_13);
            component.OnFixedUpdate -= new uScript_Update.uScriptEventHandler(Instance_OnFixedUpdate_13);
         }
      }
   }
   
   /// <summary>
   /// Stores the parent for SyncUnityHooks and passes it to every node. It must run before Start,
   /// because the start event is taken from this object.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
      
      
      logic_uScriptAct_SetInt_uScriptAct_SetInt_4.SetParent(g);
      logic_uScriptAct_DivideInt_uScriptAct_DivideInt_6.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_9.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_15.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_17.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_25.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_31.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_36.SetParent(g);
      logic_uScriptCon_Gate_uScriptCon_Gate_38.SetParent(g);
      logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_79.SetParent(g);
      logic_uScriptCon_IsNull_uScriptCon_IsNull_80.SetParent(g);
   }
   
   /// <summary>
   /// Connects node outputs to their relays; without these, the gate's Out and the switch outputs
   /// would reach nothing and the health check would never run.
   /// </summary>
   public void Awake()
   {
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output1_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output2_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output3_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output4_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output5_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output6_14 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.OnOut += new System.EventHandler( uScriptAct_Toggle_OnOut_19 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.OffOut += new System.EventHandler( uScriptAct_Toggle_OffOut_19 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.ToggleOut += new System.EventHandler( uScriptAct_Toggle_ToggleOut_19 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.OnOut += new System.EventHandler( uScriptAct_Toggle_OnOut_21 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.OffOut += new System.EventHandler( uScriptAct_Toggle_OffOut_21 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.ToggleOut += new System.EventHandler( uScriptAct_Toggle_ToggleOut_21 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.OnOut += new System.EventHandler( uScriptAct_Toggle_OnOut_29 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.OffOut += new System.EventHandler( uScriptAct_Toggle_OffOut_29 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.ToggleOut += new System.EventHandler( uScriptAct_Toggle_ToggleOut_29 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.OnOut += new System.EventHandler( uScriptAct_Toggle_OnOut_30 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.OffOut += new System.EventHandler( uScriptAct_Toggle_OffOut_30 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.ToggleOut += new System.EventHandler( uScriptAct_Toggle_ToggleOut_30 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.OnOut += new System.EventHandler( uScriptAct_Toggle_OnOut_33 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.OffOut += new System.EventHandler( uScriptAct_Toggle_OffOut_33 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.ToggleOut += new System.EventHandler( uScriptAct_Toggle_ToggleOut_33 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.OnOut += new System.EventHandler( uScriptAct_Toggle_OnOut_34 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.OffOut += new System.EventHandler( uScriptAct_Toggle_OffOut_34 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.ToggleOut += new System.EventHandler( uScriptAct_Toggle_ToggleOut_34 );
      logic_uScriptCon_Gate_uScriptCon_Gate_38.Out += new uScriptCon_Gate.uScriptEventHandler( uScriptCon_Gate_Out_38 );
   }
   /// <summary>
   /// Binding runs before the flag is set, so the hook methods still see the unregistered state and
   /// subscribe.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
   }
   /// <summary>
   /// Setting the flag afterwards stops later calls from rebinding while references are cached.
   /// </summary>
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
   
   /// <summary>
   /// Keeps the update source current by picking up a new master object when the cached one is
   /// gone.
   /// </summary>
   public void Update()
   {
      SyncEventListeners();
   }
   
   /// <summary>
   /// Removes the node-output handlers added in Awake.
   /// </summary>
   public void OnDestroy()
   {
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output1_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output2_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output3_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output4_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output5_14 );
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output6_14 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.OnOut -= new System.EventHandler( uScriptAct_Toggle_OnOut_19 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.OffOut -= new System.EventHandler( uScriptAct_Toggle_OffOut_19 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.ToggleOut -= new System.EventHandler( uScriptAct_Toggle_ToggleOut_19 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.OnOut -= new System.EventHandler( uScriptAct_Toggle_OnOut_21 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.OffOut -= new System.EventHandler( uScriptAct_Toggle_OffOut_21 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.ToggleOut -= new System.EventHandler( uScriptAct_Toggle_ToggleOut_21 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.OnOut -= new System.EventHandler( uScriptAct_Toggle_OnOut_29 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.OffOut -= new System.EventHandler( uScriptAct_Toggle_OffOut_29 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.ToggleOut -= new System.EventHandler( uScriptAct_Toggle_ToggleOut_29 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.OnOut -= new System.EventHandler( uScriptAct_Toggle_OnOut_30 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.OffOut -= new System.EventHandler( uScriptAct_Toggle_OffOut_30 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.ToggleOut -= new System.EventHandler( uScriptAct_Toggle_ToggleOut_30 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.OnOut -= new System.EventHandler( uScriptAct_Toggle_OnOut_33 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.OffOut -= new System.EventHandler( uScriptAct_Toggle_OffOut_33 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.ToggleOut -= new System.EventHandler( uScriptAct_Toggle_ToggleOut_33 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.OnOut -= new System.EventHandler( uScriptAct_Toggle_OnOut_34 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.OffOut -= new System.EventHandler( uScriptAct_Toggle_OffOut_34 );
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.ToggleOut -= new System.EventHandler( uScriptAct_Toggle_ToggleOut_34 );
      logic_uScriptCon_Gate_uScriptCon_Gate_38.Out -= new uScriptCon_Gate.uScriptEventHandler( uScriptCon_Gate_Out_38 );
   }
   
   /// <summary>
   /// Adapters that turn the event signatures into calls to the parameterless relays.
   /// </summary>
   void Instance_uScriptStart_2(object o, EventArgs e){ Relay_uScriptStart_2();}
   void Instance_uScriptLateStart_2(object o, EventArgs e){ Relay_uScriptLateStart_2();}
   void Instance_OnUpdate_13(object o, EventArgs e){ Relay_OnUpdate_13();}
   void Instance_OnLateUpdate_13(object o, EventArgs e){ Relay_OnLateUpdate_13();}
   void Instance_OnFixedUpdate_13(object o, EventArgs e){ Relay_OnFixedUpdate_13();}
   void uScriptCon_ManualSwitch_Output1_14(object o, EventArgs e){ Relay_Output1_14();}
   void uScriptCon_ManualSwitch_Output2_14(object o, EventArgs e){ Relay_Output2_14();}
   void uScriptCon_ManualSwitch_Output3_14(object o, EventArgs e){ Relay_Output3_14();}
   void uScriptCon_ManualSwitch_Output4_14(object o, EventArgs e){ Relay_Output4_14();}
   void uScriptCon_ManualSwitch_Output5_14(object o, EventArgs e){ Relay_Output5_14();}
   void uScriptCon_ManualSwitch_Output6_14(object o, EventArgs e){ Relay_Output6_14();}
   void uScriptAct_Toggle_OnOut_19(object o, EventArgs e){ Relay_OnOut_19();}
   void uScriptAct_Toggle_OffOut_19(object o, EventArgs e){ Relay_OffOut_19();}
   void uScriptAct_Toggle_ToggleOut_19(object o, EventArgs e){ Relay_ToggleOut_19();}
   void uScriptAct_Toggle_OnOut_21(object o, EventArgs e){ Relay_OnOut_21();}
   void uScriptAct_Toggle_OffOut_21(object o, EventArgs e){ Relay_OffOut_21();}
   void uScriptAct_Toggle_ToggleOut_21(object o, EventArgs e){ Relay_ToggleOut_21();}
   void uScriptAct_Toggle_OnOut_29(object o, EventArgs e){ Relay_OnOut_29();}
   void uScriptAct_Toggle_OffOut_29(object o, EventArgs e){ Relay_OffOut_29();}
   void uScriptAct_Toggle_ToggleOut_29(object o, EventArgs e){ Relay_ToggleOut_29();}
   void uScriptAct_Toggle_OnOut_30(object o, EventArgs e){ Relay_OnOut_30();}
   void uScriptAct_Toggle_OffOut_30(object o, EventArgs e){ Relay_OffOut_30();}
   void uScriptAct_Toggle_ToggleOut_30(object o, EventArgs e){ Relay_ToggleOut_30();}
   void uScriptAct_Toggle_OnOut_33(object o, EventArgs e){ Relay_OnOut_33();}
   void uScriptAct_Toggle_OffOut_33(object o, EventArgs e){ Relay_OffOut_33();}
   void uScriptAct_Toggle_ToggleOut_33(object o, EventArgs e){ Relay_ToggleOut_33();}
   void uScriptAct_Toggle_OnOut_34(object o, EventArgs e){ Relay_OnOut_34();}
   void uScriptAct_Toggle_OffOut_34(object o, EventArgs e){ Relay_OffOut_34();}
   void uScriptAct_Toggle_ToggleOut_34(object o, EventArgs e){ Relay_ToggleOut_34();}
   void uScriptCon_Gate_Out_38(object o, EventArgs e){ Relay_Out_38();}

   
   /// <summary>
   /// Start event: captures the starting health and opens the gate.
   /// </summary>
   void Relay_uScriptStart_2()
   {
      Relay_In_4();
   }
   
   void Relay_uScriptLateStart_2()
   {
   }
   
   //Calls from the Logic. You can usually attach a breakpoint into these methods in order to trace when a specific node is called by the logic.
   void Relay_In_4()
   {
      
      // Live health, for example 100, passes through the SetInt node into StartHealth.
      logic_uScriptAct_SetInt_Value_4 = property_Health_Detox_ScriptEditor_Parameter_Health_0_Get_Refresh( );
      logic_uScriptAct_SetInt_uScriptAct_SetInt_4.In(logic_uScriptAct_SetInt_Value_4, out logic_uScriptAct_SetInt_Target_4);
      StartHealth = logic_uScriptAct_SetInt_Target_4;
      
      
      // Opening the gate here is what lets later updates reach the health check; before the start
      // event, updates hit a closed gate and do nothing.
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_4.Out == true)
         Relay_Open_38();
   }
   
   /// <summary>
   /// Per-update health check. For example, health 55 with StartHealth 100 gives 0.55 in
   /// CheckedDeathStep, and the switch then runs the branch for the current Step.
   /// </summary>
   void Relay_In_6()
   {
      
      logic_uScriptAct_DivideInt_A_6 = property_Health_Detox_ScriptEditor_Parameter_Health_0_Get_Refresh( );
      logic_uScriptAct_DivideInt_B_6 = StartHealth;
      logic_uScriptAct_DivideInt_uScriptAct_DivideInt_6.In(logic_uScriptAct_DivideInt_A_6, logic_uScriptAct_DivideInt_B_6, out logic_uScriptAct_DivideInt_IntResult_6, out logic_uScriptAct_DivideInt_FloatResult_6);
      CheckedDeathStep = logic_uScriptAct_DivideInt_FloatResult_6;
      
      
      if (logic_uScriptAct_DivideInt_uScriptAct_DivideInt_6.Out == true)
         Relay_In_14();
   }
   
   /// <summary>
   /// Stage one. In the example, 0.55 &lt;= 0.6 is true, so Relay_In_25 runs; a ratio of 0.61 would
   /// leave Step at 1 and be checked again on the next update.
   /// </summary>
   void Relay_In_9()
   {
      
      logic_uScriptCon_CompareFloat_A_9 = CheckedDeathStep;
      logic_uScriptCon_CompareFloat_B_9 = step1;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_9.In(logic_uScriptCon_CompareFloat_A_9, logic_uScriptCon_CompareFloat_B_9);
      if (logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_9.LessThanOrEqualTo == true)
      {
         Relay_In_25();
      }
   }
   
   /// <summary>
   /// Runs every frame from the master's uScript_Update and pushes the gate, which forwards to
   /// Relay_Out_38 only while open.
   /// </summary>
   void Relay_OnUpdate_13()
   {
      Relay_In_38();
   }
   
   void Relay_OnLateUpdate_13()
   {
   }
   
   void Relay_OnFixedUpdate_13()
   {
   }
   
   /// <summary>
   /// Branch for Step 1.
   /// </summary>
   void Relay_Output1_14()
   {
      
      Relay_In_9();
   }
   
   void Relay_Output2_14()
   {
      
      Relay_In_15();
   }
   
   void Relay_Output3_14()
   {
      
      Relay_In_17();
   }
   
   /// <summary>
   /// Reached once Step is 4; no check or change happens, so the stage-three state persists.
   /// </summary>
   void Relay_Output4_14()
   {
   }
   
   void Relay_Output5_14()
   {
   }
   
   void Relay_Output6_14()
   {
   }
   
   /// <summary>
   /// Only one branch runs per update, so a large drop advances one stage per frame. With a ratio
   /// of 0.1, Step goes from 1 to 2 on one update and from 2 to 3 on the next, then stays at 3
   /// until the ratio reaches step3.
   /// </summary>
   void Relay_In_14()
   {
      
      logic_uScriptCon_ManualSwitch_CurrentOutput_14 = Step;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_14.In(logic_uScriptCon_ManualSwitch_CurrentOutput_14);
   }
   
   /// <summary>
   /// Stage two: a ratio at or below step2 (0.3 by default) sets Step to 3 and swaps step2_hide for
   /// step2_FX.
   /// </summary>
   void Relay_In_15()
   {
      
      logic_uScriptCon_CompareFloat_A_15 = CheckedDeathStep;
      logic_uScriptCon_CompareFloat_B_15 = step2;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_15.In(logic_uScriptCon_CompareFloat_A_15, logic_uScriptCon_CompareFloat_B_15);
      if (logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_15.LessThanOrEqualTo == true)
      {
         Relay_In_31();
      }
   }
   
   /// <summary>
   /// Stage three: a ratio at or below step3 sets Step to 4 and starts the hide, rotate and show
   /// chain.
   /// </summary>
   void Relay_In_17()
   {
      
      logic_uScriptCon_CompareFloat_A_17 = CheckedDeathStep;
      logic_uScriptCon_CompareFloat_B_17 = step3;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_17.In(logic_uScriptCon_CompareFloat_A_17, logic_uScriptCon_CompareFloat_B_17);
      if (logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_17.LessThanOrEqualTo == true)
      {
         Relay_In_36();
      }
   }
   
   void Relay_OnOut_19()
   {
   }
   
   void Relay_OffOut_19()
   {
   }
   
   void Relay_ToggleOut_19()
   {
   }
   
   /// <summary>
   /// All three actions on the step1_hide node go on to Relay_TurnOn_21 when the node reports Out,
   /// so step1_FX come on after the hide set changes.
   /// </summary>
   void Relay_TurnOn_19()
   {
      // The array is rebuilt from step1_hide on every call, so edits to the public field apply the
      // next time this runs; the field must not be null, because List.AddRange throws on null.
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step1_hide);
      logic_uScriptAct_Toggle_Target_19 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.TurnOn(logic_uScriptAct_Toggle_Target_19, logic_uScriptAct_Toggle_IgnoreChildren_19);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_19.Out == true)
      {
         Relay_TurnOn_21();
      }
   }
   
   /// <summary>
   /// Used by stage one: turns step1_hide off, then shows step1_FX.
   /// </summary>
   void Relay_TurnOff_19()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step1_hide);
      logic_uScriptAct_Toggle_Target_19 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.TurnOff(logic_uScriptAct_Toggle_Target_19, logic_uScriptAct_Toggle_IgnoreChildren_19);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_19.Out == true)
      {
         Relay_TurnOn_21();
      }
   }
   
   void Relay_Toggle_19()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step1_hide);
      logic_uScriptAct_Toggle_Target_19 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_19.Toggle(logic_uScriptAct_Toggle_Target_19, logic_uScriptAct_Toggle_IgnoreChildren_19);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_19.Out == true)
      {
         Relay_TurnOn_21();
      }
   }
   
   void Relay_OnOut_21()
   {
   }
   
   void Relay_OffOut_21()
   {
   }
   
   void Relay_ToggleOut_21()
   {
   }
   
   /// <summary>
   /// Turns step1_FX on, ending the stage-one chain.
   /// </summary>
   void Relay_TurnOn_21()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step1_FX);
      logic_uScriptAct_Toggle_Target_21 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.TurnOn(logic_uScriptAct_Toggle_Target_21, logic_uScriptAct_Toggle_IgnoreChildren_21);
   }
   
   void Relay_TurnOff_21()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step1_FX);
      logic_uScriptAct_Toggle_Target_21 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.TurnOff(logic_uScriptAct_Toggle_Target_21, logic_uScriptAct_Toggle_IgnoreChildren_21);
   }
   
   void Relay_Toggle_21()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step1_FX);
      logic_uScriptAct_Toggle_Target_21 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_21.Toggle(logic_uScriptAct_Toggle_Target_21, logic_uScriptAct_Toggle_IgnoreChildren_21);
   }
   
   /// <summary>
   /// Step is updated before any objects change, so the next update already runs the stage-two
   /// check.
   /// </summary>
   void Relay_In_25()
   {
      
      logic_uScriptAct_SetInt_uScriptAct_SetInt_25.In(logic_uScriptAct_SetInt_Value_25, out logic_uScriptAct_SetInt_Target_25);
      Step = logic_uScriptAct_SetInt_Target_25;
      
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_25.Out == true)
         Relay_TurnOff_19();
   }
   
   void Relay_OnOut_29()
   {
   }
   
   void Relay_OffOut_29()
   {
   }
   
   void Relay_ToggleOut_29()
   {
   }
   
   /// <summary>
   /// Turns step2_FX on; this is the last action of stage two.
   /// </summary>
   void Relay_TurnOn_29()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step2_FX);
      logic_uScriptAct_Toggle_Target_29 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.TurnOn(logic_uScriptAct_Toggle_Target_29, logic_uScriptAct_Toggle_IgnoreChildren_29);
   }
   
   void Relay_TurnOff_29()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step2_FX);
      logic_uScriptAct_Toggle_Target_29 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.TurnOff(logic_uScriptAct_Toggle_Target_29, logic_uScriptAct_Toggle_IgnoreChildren_29);
   }
   
   void Relay_Toggle_29()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step2_FX);
      logic_uScriptAct_Toggle_Target_29 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_29.Toggle(logic_uScriptAct_Toggle_Target_29, logic_uScriptAct_Toggle_IgnoreChildren_29);
   }
   
   void Relay_OnOut_30()
   {
   }
   
   void Relay_OffOut_30()
   {
   }
   
   void Relay_ToggleOut_30()
   {
   }
   
   void Relay_TurnOn_30()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step2_hide);
      logic_uScriptAct_Toggle_Target_30 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.TurnOn(logic_uScriptAct_Toggle_Target_30, logic_uScriptAct_Toggle_IgnoreChildren_30);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_30.Out == true)
      {
         Relay_TurnOn_29();
      }
   }
   
   /// <summary>
   /// Used by stage two: turns step2_hide off, then turns step2_FX on through Relay_TurnOn_29.
   /// </summary>
   void Relay_TurnOff_30()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step2_hide);
      logic_uScriptAct_Toggle_Target_30 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.TurnOff(logic_uScriptAct_Toggle_Target_30, logic_uScriptAct_Toggle_IgnoreChildren_30);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_30.Out == true)
      {
         Relay_TurnOn_29();
      }
   }
   
   void Relay_Toggle_30()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step2_hide);
      logic_uScriptAct_Toggle_Target_30 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_30.Toggle(logic_uScriptAct_Toggle_Target_30, logic_uScriptAct_Toggle_IgnoreChildren_30);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_30.Out == true)
      {
         Relay_TurnOn_29();
      }
   }
   
   /// <summary>
   /// Sets Step to 3 so the next update checks step3, then hides step2_hide.
   /// </summary>
   void Relay_In_31()
   {
      
      logic_uScriptAct_SetInt_uScriptAct_SetInt_31.In(logic_uScriptAct_SetInt_Value_31, out logic_uScriptAct_SetInt_Target_31);
      Step = logic_uScriptAct_SetInt_Target_31;
      
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_31.Out == true)
         Relay_TurnOff_30();
   }
   
   void Relay_OnOut_33()
   {
   }
   
   void Relay_OffOut_33()
   {
   }
   
   void Relay_ToggleOut_33()
   {
   }
   
   /// <summary>
   /// Turns step3_FX on; reached from both outcomes of the null test, with or without the rotation
   /// step.
   /// </summary>
   void Relay_TurnOn_33()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_FX);
      logic_uScriptAct_Toggle_Target_33 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.TurnOn(logic_uScriptAct_Toggle_Target_33, logic_uScriptAct_Toggle_IgnoreChildren_33);
   }
   
   void Relay_TurnOff_33()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_FX);
      logic_uScriptAct_Toggle_Target_33 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.TurnOff(logic_uScriptAct_Toggle_Target_33, logic_uScriptAct_Toggle_IgnoreChildren_33);
   }
   
   void Relay_Toggle_33()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_FX);
      logic_uScriptAct_Toggle_Target_33 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_33.Toggle(logic_uScriptAct_Toggle_Target_33, logic_uScriptAct_Toggle_IgnoreChildren_33);
   }
   
   void Relay_OnOut_34()
   {
   }
   
   void Relay_OffOut_34()
   {
   }
   
   void Relay_ToggleOut_34()
   {
   }
   
   void Relay_TurnOn_34()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_hide);
      logic_uScriptAct_Toggle_Target_34 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.TurnOn(logic_uScriptAct_Toggle_Target_34, logic_uScriptAct_Toggle_IgnoreChildren_34);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_34.Out == true)
      {
         Relay_In_80();
      }
   }
   
   /// <summary>
   /// Used by stage three: turns step3_hide off, then tests step3_copyRotationFrom.
   /// </summary>
   void Relay_TurnOff_34()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_hide);
      logic_uScriptAct_Toggle_Target_34 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.TurnOff(logic_uScriptAct_Toggle_Target_34, logic_uScriptAct_Toggle_IgnoreChildren_34);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_34.Out == true)
      {
         Relay_In_80();
      }
   }
   
   void Relay_Toggle_34()
   {
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_hide);
      logic_uScriptAct_Toggle_Target_34 = gameObjectList.ToArray();
      logic_uScriptAct_Toggle_uScriptAct_Toggle_34.Toggle(logic_uScriptAct_Toggle_Target_34, logic_uScriptAct_Toggle_IgnoreChildren_34);
      if (logic_uScriptAct_Toggle_uScriptAct_Toggle_34.Out == true)
      {
         Relay_In_80();
      }
   }
   
   /// <summary>
   /// Step becomes 4, which routes every later update to the empty Output4 branch.
   /// </summary>
   void Relay_In_36()
   {
      
      logic_uScriptAct_SetInt_uScriptAct_SetInt_36.In(logic_uScriptAct_SetInt_Value_36, out logic_uScriptAct_SetInt_Target_36);
      Step = logic_uScriptAct_SetInt_Target_36;
      
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_36.Out == true)
         Relay_TurnOff_34();
   }
   
   /// <summary>
   /// The gate let the update through, so the health check runs.
   /// </summary>
   void Relay_Out_38()
   {
      Relay_In_6();
   }
   
   /// <summary>
   /// The gate starts closed and stays closed until Relay_Open_38; StartOpen and AutoCloseCount are
   /// passed unchanged on every call.
   /// </summary>
   void Relay_In_38()
   {
      
      logic_uScriptCon_Gate_uScriptCon_Gate_38.In(logic_uScriptCon_Gate_StartOpen_38, logic_uScriptCon_Gate_AutoCloseCount_38, out logic_uScriptCon_Gate_IsOpen_38);
   }
   
   /// <summary>
   /// Called only from Relay_In_4, at the start event.
   /// </summary>
   void Relay_Open_38()
   {
      
      logic_uScriptCon_Gate_uScriptCon_Gate_38.Open(logic_uScriptCon_Gate_StartOpen_38, logic_uScriptCon_Gate_AutoCloseCount_38, out logic_uScriptCon_Gate_IsOpen_38);
   }
   
   void Relay_Close_38()
   {
      
      logic_uScriptCon_Gate_uScriptCon_Gate_38.Close(logic_uScriptCon_Gate_StartOpen_38, logic_uScriptCon_Gate_AutoCloseCount_38, out logic_uScriptCon_Gate_IsOpen_38);
   }
   
   void Relay_Toggle_38()
   {
      
      logic_uScriptCon_Gate_uScriptCon_Gate_38.Toggle(logic_uScriptCon_Gate_StartOpen_38, logic_uScriptCon_Gate_AutoCloseCount_38, out logic_uScriptCon_Gate_IsOpen_38);
   }
   
   /// <summary>
   /// Reads the source's world rotation at this moment, so step3_FX take the rotation it has when
   /// stage three triggers; the FX are then shown.
   /// </summary>
   void Relay_In_79()
   {
      
      List<GameObject> gameObjectList = new List<GameObject>();
      gameObjectList.AddRange(step3_FX);
      logic_uScriptAct_SetGameObjectRotationQ_Target_79 = gameObjectList.ToArray();
      logic_uScriptAct_SetGameObjectRotationQ_Rotation_79 = property_rotation_Detox_ScriptEditor_Parameter_rotation_78_Get_Refresh( );
      logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_79.In(logic_uScriptAct_SetGameObjectRotationQ_Target_79, logic_uScriptAct_SetGameObjectRotationQ_Rotation_79, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_79, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_79);
      
      if (logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_79.Out == true)
         Relay_TurnOn_33();
   }
   
   /// <summary>
   /// The array always holds exactly one element, which may be null. IsNull sends the chain
   /// straight to showing step3_FX, and IsNotNull goes through Relay_In_79 first.
   /// </summary>
   void Relay_In_80()
   {
      
      List<GameObject> gameObjectList = new List<GameObject>();
      // Keeps the previous-value field in step with the current one; this does not affect the
      // test.
      if ( (step3_copyRotationFrom_previous != step3_copyRotationFrom)
          || m_RegisteredForEvents == false )
      {
         step3_copyRotationFrom_previous = step3_copyRotationFrom;
      }
      
      gameObjectList.Add(step3_copyRotationFrom);
      logic_uScriptCon_IsNull_Target_80 = gameObjectList.ToArray();
      logic_uScriptCon_IsNull_uScriptCon_IsNull_80.In(logic_uScriptCon_IsNull_Target_80);
      bool isNull = logic_uScriptCon_IsNull_uScriptCon_IsNull_80.IsNull;
      bool isNotNull = logic_uScriptCon_IsNull_uScriptCon_IsNull_80.IsNotNull;
      if (isNull == true)
      {
         Relay_TurnOn_33();
      }
      if (isNotNull == true)
      {
         Relay_In_79();
      }
   }

}
