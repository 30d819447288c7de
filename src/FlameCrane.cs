/*
 * Declares FlameCrane, a Role subclass whose Init only passes its arguments unchanged to
 * Role.Init.
 */
using UnityEngine;
using RoleAniStates;
using RoleMoveStates;
using RoleBuffStates;
public class FlameCrane : Role
{

	public FlameCrane() : base()
	{

	}
	public override void Init (int roleId, Transform parent)
	{
		base.Init (roleId, parent);
	}
}
