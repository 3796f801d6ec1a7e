using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// A state machine held by a scene script. States are registered under an ID and looked up by it;
/// a change runs the old state's OnExit and the new state's OnEnter. A state chosen before Activate
/// is entered by Activate, and UpdateFSM runs the current state's Reason and Act once activated.
/// </summary>
public class FSM
{
	public GameObject owner;

	private Dictionary<Enum, FSMState> states = new Dictionary<Enum, FSMState>();
	private FSMState currentState;
	private bool active;

	public FSM (GameObject argOwner)
	{
		owner = argOwner;
	}

	public void AddState (Enum id, FSMState state)
	{
		state.fsm = this;
		states[id] = state;
	}

	public void ChangeState (Enum id)
	{
		FSMState nextState = states[id];

		if(active && currentState != null)
		{
			currentState.OnExit();
		}

		currentState = nextState;

		if(active)
		{
			currentState.OnEnter();
		}
	}

	public void Activate ()
	{
		active = true;

		if(currentState != null)
		{
			currentState.OnEnter();
		}
	}

	public void UpdateFSM ()
	{
		if(!active || currentState == null)
		{
			return;
		}

		currentState.Reason();
		currentState.Act();
	}
}
