/*
 * Sets up one endless run on Enter. It resets the stuck state and takes attack from the
 * RoleAttrData row keyed by BindIdWithLevel for the current role. It then creates that role and a
 * camera rig and stores them in GameData.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 无尽跑酷：创建当前角色、镜头架，以及Resources/Config/Road.json列出的障碍、道具和Boss（预制体路径 → x坐标）
/// </summary>
public class GSEndless : GameStateBase
{
    public GSEndless()
    {
        pGameState = EGameState.GSEndless;
    }

    public override void Enter()
    {
        RoleDataHandle roles = DataCenter.Instance.RoleDataHandle;
        GameData data = GameData.Instance;
        data.StuckState = 0;
        data.Atk = ConfigDataT<RoleAttrData>.dataMap[roles.BindIdWithLevel(roles.curRoleID)].atk;
        data.Player = SingletonNoMono<RoleService>.Instance.CreateRole(roles.curRoleID).transform;
        data.normalFsm = Object.Instantiate(Resources.Load<GameObject>("Prefabs/CameraRig")).GetComponent<NormalMoveFSM>();

        // Each key is a prefab path and its array lists x positions; a key with [10, 25] spawns
        // two copies at (10,0,0) and (25,0,0).
        var road = JsonConvert.DeserializeObject<Dictionary<string, float[]>>(Resources.Load<TextAsset>("Config/Road").text);
        foreach (KeyValuePair<string, float[]> row in road)
        {
            foreach (float x in row.Value)
            {
                Object.Instantiate(Resources.Load<GameObject>(row.Key)).transform.position = new Vector3(x, 0, 0);
            }
        }
        Debug.Log("[endless] run with role " + roles.curRoleID);
    }
}
