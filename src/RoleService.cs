/*
 * Instantiates roles from prefabs and remembers the latest one; each CreateRole replaces
 * runningRole, which BaseRoleState constructors read, so states built afterwards bind to the new
 * role.
 */
using UnityEngine;

/// <summary>
/// 正在跑的角色
/// </summary>
public class RoleService
{
    private Role runningRole;

    public Role GetRunningRole()
    {
        return runningRole;
    }

    /// <summary>
    /// 从Resources/Role/<roleId>.prefab创建角色
    /// </summary>
    public Role CreateRole(int roleId)
    {
        runningRole = Object.Instantiate(Resources.Load<GameObject>("Role/" + roleId)).GetComponent<Role>();
        runningRole.Init(roleId, null);
        return runningRole;
    }
}
