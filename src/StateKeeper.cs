/*
 * Holds the global game state and raises Changed only when a different value is set.
 */
using UnityEngine;
using System;

public static class StateKeeper
{
	private static StateType state;

	public static event Action Changed;

	public static StateType State{
		get{
			return state;
		}
		set{
			if( state == value ) return;

			state = value;

			if( Changed != null ) Changed();
		}
	}
}
