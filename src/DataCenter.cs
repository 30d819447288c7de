/*
 * Holds the save's two objects and writes both to save.json under persistentDataPath; the Fields
 * member serialization makes Json.NET save the private backing fields. Assigning either property
 * writes the file at once, while LoadConfigData sets the fields directly and writes nothing.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 玩家存档：PlayerData和RoleDataHandle存在persistentDataPath下的一个json文件里，赋值时保存
/// </summary>
[JsonObject(MemberSerialization.Fields)]
public class DataCenter : SingletonNoMono<DataCenter>
{
    private PlayerData mPlayerData;
    private RoleDataHandle mRoleDataHandle;

    private static string SavePath
    {
        get { return Path.Combine(Application.persistentDataPath, "save.json"); }
    }

    public PlayerData PlayerData
    {
        get { return mPlayerData; }
        set { mPlayerData = value; SaveConfigData(); }
    }

    public RoleDataHandle RoleDataHandle
    {
        get { return mRoleDataHandle; }
        set { mRoleDataHandle = value; SaveConfigData(); }
    }

    /// <summary>
    /// 读档，没有存档时创建新玩家：第一个角色已解锁
    /// </summary>
    public void LoadConfigData()
    {
        if (File.Exists(SavePath))
        {
            // Replace makes saved collections such as Props replace the defaults a new PlayerData
            // starts with, instead of being merged into them.
            JsonConvert.PopulateObject(File.ReadAllText(SavePath), this,
                new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            // The bool switches are rebuilt from GameCtlState bits 0 and 1 on every load.
            mPlayerData.IsMusicOpen = mPlayerData.GameCtlStateCheck(0);
            mPlayerData.IsSoundOpen = mPlayerData.GameCtlStateCheck(1);
            return;
        }
        mPlayerData = new PlayerData();
        mRoleDataHandle = new RoleDataHandle();
        // Every configured role starts locked (0) in ascending id order, then the first key of
        // RoleStateDic becomes the current role and is unlocked (1). With no roles configured,
        // First throws.
        foreach (int roleId in ConfigDataT<RoleData>.dataMap.Keys.OrderBy(id => id))
        {
            mRoleDataHandle.RoleStateDic[roleId] = 0;
        }
        mRoleDataHandle.curRoleID = mRoleDataHandle.RoleStateDic.Keys.First();
        mRoleDataHandle.RoleStateDic[mRoleDataHandle.curRoleID] = 1;
    }

    public void SaveConfigData()
    {
        // Creates the folder first so the write cannot fail on a missing directory.
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(SavePath, JsonConvert.SerializeObject(this));
    }
}
