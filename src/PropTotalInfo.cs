/*
 * Read-only prop message: id, world position, count and game sub-mode, all fixed by the
 * constructor.
 */
using UnityEngine;

/// <summary>
/// 道具消息
/// </summary>
public class PropTotalInfo
{
    public int ID { get; private set; }
    public Vector3 Pos { get; private set; }
    public int Count { get; private set; }
    public EnumDataDef.GameOtherInfo SubMode { get; private set; }

    public PropTotalInfo(int id, Vector3 pos, int count, EnumDataDef.GameOtherInfo subMode)
    {
        ID = id;
        Pos = pos;
        Count = count;
        SubMode = subMode;
    }
}
