/*
 * Gives every state empty lifecycle hooks by default and names it after its runtime class.
 */
using UnityEngine;

public abstract class BaseState : IState
{
	public virtual string name { get { return GetType().Name; } }
	
	public virtual void OnStateEnter() { }

	public virtual void OnStateLeave() { }
	
	public virtual void OnStateOverride() { }

	public virtual void OnStateResume() { }
}
