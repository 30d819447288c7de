/*
 * Plain fields filled from the BL_DeadData config JSON by ConfigDataT.
 */
using UnityEngine;

/// <summary>
/// Boss死亡逻辑配置
/// </summary>
public class BL_DeadData
{
    public float duration;
    public float resetTime;
    public Vector3 startPos;
    public string deadEffectId;
    public float recycleTime;
}
