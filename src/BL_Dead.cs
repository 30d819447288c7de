/*
 * Runs the boss death phase. Activation hands a prop record to the prop manager, marks the boss
 * dead, switches to the dead pose and plays a death sound at the running role. Each position
 * update plays the configured death effect once and accumulates time. Once the configured duration
 * passes, it starts a coroutine on the obstacle that recycles it after recycleTime. Until
 * resetTime, it also slows global time toward 0.1 and then restores it to 1.
 */
using UnityEngine;
using System.Collections;

public class BL_Dead : BossLogic {
	protected BL_DeadData mData;
    protected bool mPlayDeadEffect;
    protected bool mDeadEffect;

	public BL_Dead()
	{
        mLogicType = EBossLogicType.Dead;
	}

	protected override void OnLogicInit()
	{
		base.OnLogicInit();
		// Config is looked up by mLogicId, so SetLogicId must run before initialisation.
		mData = CfgCollectorManager.Instance.pBossLogicDeadCfgReader.GetData(mLogicId);
		mDuration = mData.duration;
        mResetTime = mData.resetTime;
		mStartPos = mData.startPos;
	}
		
	protected override void OnActivity()
	{
		base.OnActivity();
        MonoSingleton<PropManager>.Instance.PropDetailItem(new PropTotalInfo(3101, Vector3.zero, 0, EnumDataDef.GameOtherInfo.ModeBarInfo));
		mIsDead = true;
        mDeadEffect = false;
        mPlayDeadEffect = false;
		PlayDead();
        AudioManager.Instance.PlayAudio("boss_dead", SingletonNoMono<RoleService>.Instance.GetRunningRole().transform, false);
	}

	protected override void OnUpdatePosition(Vector3 originalPos, float deltaTime)
	{
		base.OnUpdatePosition(originalPos, deltaTime);

        // OnActivity clears this flag, so the death effect plays on the first update after each
        // activation only.
        if (!mDeadEffect)
        {
            MonoSingleton<EffectManager>.Instance.PlayEffect(mAttachObstacle.transform, mData.deadEffectId, false, true);

            mDeadEffect = true;
        }

		mTimePass += deltaTime;
        // mPlayDeadEffect keeps the recycle coroutine from being started again on later updates.
        if (mTimePass >= mDuration && !mPlayDeadEffect)
		{
            if (null != mAttachObstacle)
            {
                mAttachObstacle.StartCoroutine(Recycle());
            }
            mPlayDeadEffect = true;
		}

        if (mTimePass < mResetTime)
        {
            // With resetTime 2 and 1 second passed, the scale is Lerp(1, 0.1, 0.5) = 0.55.
            Time.timeScale = Mathf.Lerp(1, 0.1f, mTimePass / mResetTime);
        }
        else
        {
            // A time scale of 0 is left alone, so a pause is not undone.
            if (Time.timeScale != 0)
            {
                Time.timeScale = 1;
            }
        }
	}

    protected override IEnumerator Recycle()
    {
        // WaitForSeconds counts scaled time, so any slowdown still in effect lengthens this wait.
        yield return new WaitForSeconds(mData.recycleTime);
        if (null != mAttachObstacle)
        {
            mAttachObstacle.Recycle(true);
            if (Time.timeScale != 0)
            {
                Time.timeScale = 1;
            }
        }
    }
}
