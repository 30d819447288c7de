/*
 * Tracks hp and forwards frame updates, damage, death, collisions and recycling to an optional
 * ObstacleLogic; without one it recycles itself on death. A collision with a live obstacle stops a
 * Role and either uses up its shield or injures it.
 */
using UnityEngine;

/// <summary>
/// 跑道上的障碍：被攻击掉血并被击退，血量为0时死亡；撞到角色时挡住角色，
/// 角色没有护盾也不是无敌时受伤
/// </summary>
public class ObstacleBase : MonoBehaviour
{
    public int hp = 10;
    public ObstacleLogic mLogic;

    /// <summary>
    /// Hp captured at Start and restored by Recycle.
    /// </summary>
    private int maxHp;

    public void Start()
    {
        maxHp = hp;
    }

    public void Update()
    {
        if (mLogic != null)
        {
            mLogic.LogicUpdate(Time.deltaTime);
        }
    }

    /// <summary>
    /// 返回false表示这一下打死了障碍（调用者为此停顿更久）
    /// </summary>
    public bool BeAttack(int atk, float hitBack)
    {
        // An obstacle already at 0 hp or below ignores further hits.
        if (hp <= 0)
        {
            return false;
        }
        // With hp 10, hits of 4 leave 6, then 2, then -2 on the third hit, which returns false;
        // hitBack 5 pushes it 0.5 units right on each hit.
        hp -= atk;
        transform.position += hitBack * 0.1f * Vector3.right;
        Debug.Log("[obstacle] " + name + " hit " + atk + ", hp " + hp);
        if (mLogic != null)
        {
            mLogic.Injury(atk);
        }
        if (hp > 0)
        {
            return true;
        }
        if (mLogic != null)
        {
            mLogic.Dead();
        }
        else
        {
            Recycle(true);
        }
        return false;
    }

    /// <summary>
    /// 回收：隐藏并恢复血量，等待再次摆放；toPool为false时销毁
    /// </summary>
    public void Recycle(bool toPool)
    {
        gameObject.SetActive(false);
        hp = maxHp;
        Debug.Log("[obstacle] " + name + " recycled");
        if (mLogic != null)
        {
            mLogic.RecycleObject();
        }
        if (!toPool)
        {
            Destroy(gameObject);
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        if (mLogic != null)
        {
            mLogic.TriggerEnter(gameObject, col);
        }
        Role role = col.GetComponent<Role>();
        // The logic hears about every collider first, but a dead obstacle never blocks a role.
        if (role == null || hp <= 0)
        {
            return;
        }
        // A shield absorbs one hit and is used up; an invincible role takes no injury but is still
        // stopped.
        if (role.IsOpenShield())
        {
            role.CancelShield();
        }
        else if (!role.Invincible)
        {
            role.ChangeBuff(new RoleBuffStates.InjuryBuff());
        }
        role.TouchObstacle(false, 0f);
    }
}
