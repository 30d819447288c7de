/*
 * Picking up hides the item first. A defined buff id then becomes a new instance of the
 * RoleBuffStates class named after that enum member, and the running role receives it. InjuryBuff
 * and ids outside the enum add one prop instead.
 */
using System;
using RoleBuffStates;
using UnityEngine;

/// <summary>
/// 跑道上的道具：id是动物BuffEnum时给角色这个buff，否则加道具
/// </summary>
public class ItemBase : MonoBehaviour
{
    public int id;

    public void GetItem()
    {
        gameObject.SetActive(false);
        Debug.Log("[item] get " + id);
        if (id != (int)BuffEnum.InjuryBuff && Enum.IsDefined(typeof(BuffEnum), id))
        {
            IBuffFSM buff = (IBuffFSM)Activator.CreateInstance(Type.GetType("RoleBuffStates." + (BuffEnum)id));
            SingletonNoMono<RoleService>.Instance.GetRunningRole().ChangeBuff(buff);
        }
        else
        {
            DataCenter.Instance.PlayerData.AllAdd(id, 1);
        }
    }
}
