/*
 * Declares Bobby, a Role subclass that adds nothing beyond the base constructor.
 */
using UnityEngine;
using RoleAniStates;
using RoleBuffStates;
using RoleMoveStates;
public class Bobby : Role
{
	public Bobby() : base()
	{

	}
}
