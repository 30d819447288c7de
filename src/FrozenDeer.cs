/*
 * Declares FrozenDeer, a Role subclass with only a constructor that calls the base one.
 */
using RoleBuffStates;
using UnityEngine;
using CombatModel;
public class FrozenDeer : Role
{
	public FrozenDeer() : base()
	{
	}

}
