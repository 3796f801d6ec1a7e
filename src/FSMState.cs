using UnityEngine;
using System;

/// <summary>
/// A state of an FSM. Each step is empty unless a state overrides it; ChangeState asks the FSM
/// that holds this state to move to another.
/// </summary>
public class FSMState
{
	public FSM fsm;

	public virtual void OnEnter ()
	{
	}

	public virtual void Reason ()
	{
	}

	public virtual void Act ()
	{
	}

	public virtual void OnExit ()
	{
	}

	protected void ChangeState (Enum id)
	{
		fsm.ChangeState(id);
	}
}
