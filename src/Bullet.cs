/*
 * Holds a public skill id that GetID returns unchanged.
 */
using UnityEngine;

/// <summary>
/// 技能子弹，id为技能id
/// </summary>
public class Bullet : MonoBehaviour
{
    public int id;

    public int GetID()
    {
        return id;
    }
}
