/*
 * Gives obstacles a plug-in behaviour: each public method forwards to a protected virtual hook
 * that subclasses override. The base hooks do nothing, except OnLogicInit, which clears mIsDead.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 挂在障碍上的逻辑，障碍把初始化、每帧更新、受伤、死亡、碰撞和回收转给它
/// </summary>
public class ObstacleLogic
{
    public ObstacleBase mAttachObstacle;
    public EStabState mStabState;
    public bool mIsDead;

    public void Init(ObstacleBase obstacle)
    {
        // The obstacle is stored before the hook runs, so an override can use it.
        mAttachObstacle = obstacle;
        OnLogicInit();
    }

    public void LogicUpdate(float deltaTime)
    {
        OnLogicUpdate(deltaTime);
    }

    public void Injury(int hpDecrease)
    {
        OnInjury(hpDecrease);
    }

    public void Dead()
    {
        OnDead();
    }

    public void TriggerEnter(GameObject thisGameObject, Collider collider)
    {
        NotifyTriggerEnter(thisGameObject, collider);
    }

    public void RecycleObject()
    {
        OnRecycleObject();
    }

    /// <summary>
    /// An override that skips the base call leaves mIsDead unchanged.
    /// </summary>
    protected virtual void OnLogicInit()
    {
        mIsDead = false;
    }

    protected virtual void OnLogicUpdate(float deltaTime)
    {
    }

    protected virtual void OnInjury(int hpDecrease)
    {
    }

    protected virtual void OnDead()
    {
    }

    protected virtual void OnLogicDestroy()
    {
    }

    protected virtual IEnumerator Recycle()
    {
        yield break;
    }

    protected virtual void NotifyTriggerEnter(GameObject thisGameObject, Collider collider)
    {
    }

    protected virtual void OnRecycleObject()
    {
    }
}
