/*
 * Init stores the id, passes it to the MagicHitBoxChecker and disables the collider, so hits only
 * register between DoSkill and EndSkill. DoSkill also plays a one-second effect.
 */
using UnityEngine;

/// <summary>
/// 角色身上的技能物体（"magic1"、"magic2"）：技能期间打开攻击盒
/// </summary>
public class MagicSkill : MonoBehaviour, SkillInterface
{
    private int id;

    public void Init(int id)
    {
        this.id = id;
        GetComponent<MagicHitBoxChecker>().Init(id);
        GetComponent<BoxCollider>().enabled = false;
    }

    public void DoSkill(string effectName = null)
    {
        GetComponent<BoxCollider>().enabled = true;
        MonoSingleton<EffectManager>.Instance.PlayEffect(transform, effectName, false, true);
    }

    public void EndSkill()
    {
        GetComponent<BoxCollider>().enabled = false;
    }

    public int GetID()
    {
        return id;
    }
}
