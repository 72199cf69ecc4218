/*
 * When the master object's late-start event fires, this graph logs DistanceBoost.UsedBoostTime and
 * subtracts it from time. If the remainder is above zero it waits that long; otherwise it acts at
 * once. It then either enables or disables the named components on the parent object and the
 * objects in Objects, as chosen by on. OnEnable and Start hook the uScript_Global events on
 * uScript_MasterComponent.LatestMaster. Update retries that hookup and drives the delay node each
 * frame. SetParent must supply the parent before Start, because Start copies it into the owner
 * connection that the component toggle targets.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using UnityEngine;

[FriendlyName("Untitled")]
[NodePath("Graphs")]
[Serializable]
public class ToggleComponentTimeDelay : uScriptLogic
{
	#region Public Variables
	/// <summary>
	/// Component names handed to the component toggle; they are applied only to the owner (parent)
	/// object, not to Objects.
	/// </summary>
	public string[] ComponentsName = new string[]
	{
	};

	/// <summary>
	/// Whole game objects switched together by the toggle node; each relay copies them into a new
	/// array before the call.
	/// </summary>
	public GameObject[] Objects = new GameObject[]
	{
	};

	/// <summary>
	/// Total wait before switching; the boost time already used is subtracted from it, so only the
	/// remainder is waited.
	/// </summary>
	public float time = 0f;

	/// <summary>
	/// Picks the direction: true turns the components and objects on, false turns them off.
	/// </summary>
	public bool on = true;

	#endregion Public Variables
	#region Variables
	uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1 = new uScriptAct_ToggleComponent( );
	GameObject[] logic_uScriptAct_ToggleComponent_Target_1 = new GameObject[] {};
	string[] logic_uScriptAct_ToggleComponent_ComponentName_1 = new string[] {};
	bool logic_uScriptAct_ToggleComponent_Out_1 = true;
	uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_5 = new uScriptAct_Delay( );
	bool logic_uScriptAct_Delay_Immediate_5 = true;
	float logic_uScriptAct_Delay_Duration_5 = 0f;
	bool logic_uScriptAct_Delay_SingleFrame_5 = false;
	bool logic_uScriptAct_Delay_AfterDelay_5 = true;
	bool logic_uScriptAct_Delay_Stopped_5 = true;
	/// <summary>
	/// Set to true when the delay starts; while it is true, Update polls the delay node every
	/// frame. It then takes the result of DrivenDelay(), so polling stops once that returns false.
	/// </summary>
	bool logic_uScriptAct_Delay_DrivenDelay_5 = false;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_Bool_6 = false;
	bool logic_uScriptCon_CompareBool_True_6 = true;
	bool logic_uScriptCon_CompareBool_False_6 = true;
	uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_8 = new uScriptAct_Toggle( );
	GameObject[] logic_uScriptAct_Toggle_Target_8 = new GameObject[] {};
	bool logic_uScriptAct_Toggle_IgnoreChildren_8 = (bool)false;
	bool logic_uScriptAct_Toggle_Out_8 = true;
	uScriptAct_SubtractFloat logic_uScriptAct_SubtractFloat_uScriptAct_SubtractFloat_11 = new uScriptAct_SubtractFloat( );
	float logic_uScriptAct_SubtractFloat_A_11 = (float)0;
	float logic_uScriptAct_SubtractFloat_B_11 = (float)0;
	float logic_uScriptAct_SubtractFloat_FloatResult_11;
	int logic_uScriptAct_SubtractFloat_IntResult_11;
	bool logic_uScriptAct_SubtractFloat_Out_11 = true;
	/// <summary>
	/// Remainder time minus UsedBoostTime, written by Relay_In_11 and read both by the float
	/// comparison and as the delay duration.
	/// </summary>
	float local_12_System_Single = (float)0;
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_13 = new uScriptCon_CompareFloat( );
	float logic_uScriptCon_CompareFloat_A_13 = (float)0;
	/// <summary>
	/// Never assigned, so the comparison threshold stays 0.
	/// </summary>
	float logic_uScriptCon_CompareFloat_B_13 = (float)0;
	bool logic_uScriptCon_CompareFloat_GreaterThan_13 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_13 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_13 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_13 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_13 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_13 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_31 = new uScriptAct_Log( );
	object logic_uScriptAct_Log_Prefix_31 = (object)"";
	object[] logic_uScriptAct_Log_Target_31 = new object[] {};
	object logic_uScriptAct_Log_Postfix_31 = (object)"";
	bool logic_uScriptAct_Log_Out_31 = true;
		/// <summary>
		/// Target of the component toggle, copied from parentGameObject in SyncUnityHooks; it stays
		/// null if SetParent ran after Start or not at all.
		/// </summary>
		GameObject owner_Connection_3 = null;
				
				
				
		GameObject event_UnityEngine_GameObject_Instance_0 = null;
		
		
		float property_UsedBoostTime_Detox_ScriptEditor_Parameter_UsedBoostTime_10 = (float)0.0;
		/// <summary>
		/// Reads the static DistanceBoost.UsedBoostTime at each call, so the log and the
		/// subtraction each see the value current at that moment.
		/// </summary>
		private float property_UsedBoostTime_Detox_ScriptEditor_Parameter_UsedBoostTime_10_Get_Refresh()
		{
			return DistanceBoost.UsedBoostTime;
		}
		private void property_UsedBoostTime_Detox_ScriptEditor_Parameter_UsedBoostTime_10_Set_Refresh()
		{
			DistanceBoost.UsedBoostTime = property_UsedBoostTime_Detox_ScriptEditor_Parameter_UsedBoostTime_10;
		}

	#endregion Variables

	#region Unity Methods
	
	private GameObject parentGameObject;
	private uScript_GUI thisScriptsOnGuiListener;
	/// <summary>
	/// False before the first OnEnable and again after OnDisable; while false, SyncEventListeners
	/// subscribes even if a master is already cached.
	/// </summary>
	private bool m_RegisteredForEvents = false;

	/// <summary>
	/// Hands the same parent to every logic node and keeps it for the owner connection.
	/// </summary>
	public override void SetParent(GameObject g) 
	{
		parentGameObject = g;
		
		
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.SetParent(g);
		
		logic_uScriptAct_Delay_uScriptAct_Delay_5.SetParent(g);
		
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.SetParent(g);
		
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.SetParent(g);
		
		logic_uScriptAct_SubtractFloat_uScriptAct_SubtractFloat_11.SetParent(g);
			
			
			
		logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_13.SetParent(g);
		
		logic_uScriptAct_Log_uScriptAct_Log_31.SetParent(g);
		
	}
	/// <summary>
	/// Connects the toggle nodes' output events to this graph's exit relays; OnDestroy removes
	/// these same handlers.
	/// </summary>
	public void Awake()
	{

		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut += uScriptAct_ToggleComponent_OnOut_1;
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut += uScriptAct_ToggleComponent_OffOut_1;
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut += uScriptAct_ToggleComponent_ToggleOut_1;
		
		
		
		
		
		
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OnOut += uScriptAct_Toggle_OnOut_8;
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OffOut += uScriptAct_Toggle_OffOut_8;
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.ToggleOut += uScriptAct_Toggle_ToggleOut_8;
		
		
		
		
		
		
		
	}
	
	/// <summary>
	/// Unity calls OnEnable before Start, so the flag is normally already true here and the
	/// listener sync only acts if no master was found yet.
	/// </summary>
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

	/// <summary>
	/// Removes the master's start handlers and clears the flag, so the next OnEnable subscribes
	/// again instead of skipping.
	/// </summary>
	public void OnDisable()
	{
		UnregisterEventListeners();
		m_RegisteredForEvents = false;
	}

	public void Update()
	{
		// While no master has been found, this retries the hookup every frame; once hooked and
		// registered it does nothing.
		SyncEventListeners();
		
		if (logic_uScriptAct_Delay_DrivenDelay_5)
		{
			Relay_DrivenDelay_5();
		}
	}

	public void OnDestroy()
	{
		// Mirrors Awake so the node events stop referring to this instance after it is destroyed.
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut -= uScriptAct_ToggleComponent_OnOut_1;
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut -= uScriptAct_ToggleComponent_OffOut_1;
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut -= uScriptAct_ToggleComponent_ToggleOut_1;
		
		
		
		
		
		
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OnOut -= uScriptAct_Toggle_OnOut_8;
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OffOut -= uScriptAct_Toggle_OffOut_8;
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.ToggleOut -= uScriptAct_Toggle_ToggleOut_8;
		
		
		
		
		
		
		
	}

	void SyncUnityHooks()
	{
		SyncEventListeners();

		// Fills the owner only when it is still empty or events are not registered, so a set owner
		// survives later calls.
		if (null == owner_Connection_3 || m_RegisteredForEvents == false)
		{
			owner_Connection_3 = parentGameObject;
		}

	}

	void RegisterForUnityHooks()
	{
		SyncEventListeners();
	}

	void SyncEventListeners()
	{
		// The null or unregistered check keeps Start and Update from adding the same handlers a
		// second time.
		if (null == event_UnityEngine_GameObject_Instance_0 || m_RegisteredForEvents == false)
		{
			event_UnityEngine_GameObject_Instance_0 = uScript_MasterComponent.LatestMaster;
			if (null != event_UnityEngine_GameObject_Instance_0)
			{
				uScript_Global component = event_UnityEngine_GameObject_Instance_0.GetComponent<uScript_Global>();
				if (null == component)
				{
					// Adds uScript_Global when the master lacks it, so the start events can be
					// subscribed.
					component = event_UnityEngine_GameObject_Instance_0.AddComponent<uScript_Global>();
				}
				if (null != component)
				{
					component.uScriptStart += Instance_uScriptStart_0;
					component.uScriptLateStart += Instance_uScriptLateStart_0;
				}
			}
		}
	}

	void UnregisterEventListeners()
	{
		if (null != event_UnityEngine_GameObject_Instance_0)
		{
			uScript_Global component = event_UnityEngine_GameObject_Instance_0.GetComponent<uScript_Global>();
			if (null != component)
			{
				component.uScriptStart -= Instance_uScriptStart_0;
				component.uScriptLateStart -= Instance_uScriptLateStart_0;
			}
		}
	}
	#endregion Unity Methods

	#region Event Handlers
	void Instance_uScriptStart_0(object o, EventArgs e) { Relay_uScriptStart_0(); }
	void Instance_uScriptLateStart_0(object o, EventArgs e) { Relay_uScriptLateStart_0(); }
	void uScriptAct_ToggleComponent_OnOut_1(object o, EventArgs e){ Relay_OnOut_1(); }
	void uScriptAct_ToggleComponent_OffOut_1(object o, EventArgs e){ Relay_OffOut_1(); }
	void uScriptAct_ToggleComponent_ToggleOut_1(object o, EventArgs e){ Relay_ToggleOut_1(); }
	void uScriptAct_Toggle_OnOut_8(object o, EventArgs e){ Relay_OnOut_8(); }
	void uScriptAct_Toggle_OffOut_8(object o, EventArgs e){ Relay_OffOut_8(); }
	void uScriptAct_Toggle_ToggleOut_8(object o, EventArgs e){ Relay_ToggleOut_8(); }
	
	#endregion Event Handlers

	#region Functions
	
	#endregion Functions

	#region Relays
    //Entry Relays
	void Relay_uScriptStart_0()
	{
	}
	void Relay_uScriptLateStart_0()
	{
		// Entry point of the graph: the late-start event starts the log, subtract, compare and
		// switch chain, while the plain start relay is empty.
		Relay_In_31();
	}

	//Exit Relays
	void Relay_OnOut_1()
	{
	}
	
	void Relay_OffOut_1()
	{
	}
	
	void Relay_ToggleOut_1()
	{
	}
	
	
	
	//In Relays
	void Relay_TurnOn_1()
	{
		// Builds a one-element target holding only the owner connection; the names are recopied
		// from ComponentsName on each call, so edits to that field apply to the next switch.
		List<GameObject> toUseForTarget = new List<GameObject>();
		toUseForTarget.Add(owner_Connection_3);
		logic_uScriptAct_ToggleComponent_Target_1 = toUseForTarget.ToArray();
		
		List<string> toUseForComponentName = new List<string>();
		toUseForComponentName.AddRange(ComponentsName);
		logic_uScriptAct_ToggleComponent_ComponentName_1 = toUseForComponentName.ToArray();
		
		
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOn(logic_uScriptAct_ToggleComponent_Target_1,logic_uScriptAct_ToggleComponent_ComponentName_1);
	}
	
	void Relay_TurnOff_1()
	{
		List<GameObject> toUseForTarget = new List<GameObject>();
		toUseForTarget.Add(owner_Connection_3);
		logic_uScriptAct_ToggleComponent_Target_1 = toUseForTarget.ToArray();
		
		List<string> toUseForComponentName = new List<string>();
		toUseForComponentName.AddRange(ComponentsName);
		logic_uScriptAct_ToggleComponent_ComponentName_1 = toUseForComponentName.ToArray();
		
		
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOff(logic_uScriptAct_ToggleComponent_Target_1,logic_uScriptAct_ToggleComponent_ComponentName_1);
	}
	
	void Relay_Toggle_1()
	{
		List<GameObject> toUseForTarget = new List<GameObject>();
		toUseForTarget.Add(owner_Connection_3);
		logic_uScriptAct_ToggleComponent_Target_1 = toUseForTarget.ToArray();
		
		List<string> toUseForComponentName = new List<string>();
		toUseForComponentName.AddRange(ComponentsName);
		logic_uScriptAct_ToggleComponent_ComponentName_1 = toUseForComponentName.ToArray();
		
		
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Toggle(logic_uScriptAct_ToggleComponent_Target_1,logic_uScriptAct_ToggleComponent_ComponentName_1);
	}
	
	
	
	void Relay_In_5()
	{
		logic_uScriptAct_Delay_Duration_5 = local_12_System_Single;
		// Starts the delay with the remainder as duration and sets the flag that makes Update poll
		// it; if the node already reports AfterDelay, the switch happens right away.
		logic_uScriptAct_Delay_uScriptAct_Delay_5.In(logic_uScriptAct_Delay_Duration_5, logic_uScriptAct_Delay_SingleFrame_5);
		logic_uScriptAct_Delay_DrivenDelay_5 = true;
		if (logic_uScriptAct_Delay_uScriptAct_Delay_5.AfterDelay == true)
		{
			Relay_In_6();
		}
	}
	
	void Relay_Stop_5()
	{
		logic_uScriptAct_Delay_Duration_5 = local_12_System_Single;
		logic_uScriptAct_Delay_uScriptAct_Delay_5.Stop(logic_uScriptAct_Delay_Duration_5, logic_uScriptAct_Delay_SingleFrame_5);
		logic_uScriptAct_Delay_DrivenDelay_5 = true;
		if (logic_uScriptAct_Delay_uScriptAct_Delay_5.AfterDelay == true)
		{
			Relay_In_6();
		}
	}
	
	void Relay_DrivenDelay_5()
	{
		logic_uScriptAct_Delay_Duration_5 = local_12_System_Single;
		
		logic_uScriptAct_Delay_DrivenDelay_5 = logic_uScriptAct_Delay_uScriptAct_Delay_5.DrivenDelay();
		// Switches only on a frame where DrivenDelay() returned true and the node reports
		// AfterDelay.
		if (logic_uScriptAct_Delay_DrivenDelay_5 == true && logic_uScriptAct_Delay_uScriptAct_Delay_5.AfterDelay == true)
		{
			Relay_In_6();
		}
	}
	
	void Relay_In_6()
	{
		// The CompareBool branches both toggle the owner's components first and then Objects, each
		// time in the same direction.
		logic_uScriptCon_CompareBool_Bool_6 = on;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.In(logic_uScriptCon_CompareBool_Bool_6);
		if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.True == true)
		{
			Relay_TurnOn_1();
			Relay_TurnOn_8();
		}
		if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.False == true)
		{
			Relay_TurnOff_1();
			Relay_TurnOff_8();
		}
	}
	
	//Exit Relays
	void Relay_OnOut_8()
	{
	}
	
	void Relay_OffOut_8()
	{
	}
	
	void Relay_ToggleOut_8()
	{
	}
	
	
	
	//In Relays
	void Relay_TurnOn_8()
	{
		List<GameObject> toUseForTarget = new List<GameObject>();
		toUseForTarget.AddRange(Objects);
		logic_uScriptAct_Toggle_Target_8 = toUseForTarget.ToArray();
		
		// IgnoreChildren is fixed at false for every toggle call here.
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.TurnOn(logic_uScriptAct_Toggle_Target_8,logic_uScriptAct_Toggle_IgnoreChildren_8);
	}
	
	void Relay_TurnOff_8()
	{
		List<GameObject> toUseForTarget = new List<GameObject>();
		toUseForTarget.AddRange(Objects);
		logic_uScriptAct_Toggle_Target_8 = toUseForTarget.ToArray();
		
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.TurnOff(logic_uScriptAct_Toggle_Target_8,logic_uScriptAct_Toggle_IgnoreChildren_8);
	}
	
	void Relay_Toggle_8()
	{
		List<GameObject> toUseForTarget = new List<GameObject>();
		toUseForTarget.AddRange(Objects);
		logic_uScriptAct_Toggle_Target_8 = toUseForTarget.ToArray();
		
		logic_uScriptAct_Toggle_uScriptAct_Toggle_8.Toggle(logic_uScriptAct_Toggle_Target_8,logic_uScriptAct_Toggle_IgnoreChildren_8);
	}
	
	
	
	void Relay_In_11()
	{
		logic_uScriptAct_SubtractFloat_A_11 = time;
		logic_uScriptAct_SubtractFloat_B_11 = property_UsedBoostTime_Detox_ScriptEditor_Parameter_UsedBoostTime_10_Get_Refresh();
		// Worked example: time 5 and UsedBoostTime 2 give 3, which later becomes the delay
		// duration. Time 2 and UsedBoostTime 5 give -3. The integer result is not used.
		logic_uScriptAct_SubtractFloat_uScriptAct_SubtractFloat_11.In(logic_uScriptAct_SubtractFloat_A_11, logic_uScriptAct_SubtractFloat_B_11, out logic_uScriptAct_SubtractFloat_FloatResult_11, out logic_uScriptAct_SubtractFloat_IntResult_11);
		local_12_System_Single = (System.Single)logic_uScriptAct_SubtractFloat_FloatResult_11;
		
		if (logic_uScriptAct_SubtractFloat_uScriptAct_SubtractFloat_11.Out == true)
		{
			Relay_In_13();
		}
	}
	
	void Relay_In_13()
	{
		logic_uScriptCon_CompareFloat_A_13 = local_12_System_Single;
		logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_13.In(logic_uScriptCon_CompareFloat_A_13, logic_uScriptCon_CompareFloat_B_13);
		// Against the zero threshold, a remainder of 3 goes through Relay_In_5 to a delay of 3. A
		// remainder of 0 or -3 goes through Relay_In_6 straight to the switch.
		if (logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_13.GreaterThan == true)
		{
			Relay_In_5();
		}
		if (logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_13.LessThanOrEqualTo == true)
		{
			Relay_In_6();
		}
	}
	
	
	
	void Relay_In_31()
	{
		List<object> toUseForTarget = new List<object>();
		toUseForTarget.Add(property_UsedBoostTime_Detox_ScriptEditor_Parameter_UsedBoostTime_10_Get_Refresh());
		logic_uScriptAct_Log_Target_31 = toUseForTarget.ToArray();
		
		// Logs the current UsedBoostTime with an empty prefix and postfix, and continues to the
		// subtraction when the log node reports Out.
		logic_uScriptAct_Log_uScriptAct_Log_31.In(logic_uScriptAct_Log_Prefix_31, logic_uScriptAct_Log_Target_31, logic_uScriptAct_Log_Postfix_31);
		if (logic_uScriptAct_Log_uScriptAct_Log_31.Out == true)
		{
			Relay_In_11();
		}
	}
	#endregion Relays
}
