/*
 * Base for boss phases built on ObstacleLogic. Each logic update takes the player position from
 * GameData and passes it to the virtual OnUpdatePosition hook, then ticks the attack and injury
 * timers. The animation helpers keep a static state and a static Animation shared by every
 * BossLogic instance. They skip re-queuing when the state already matches and chain intro clips
 * before looping ones. mStabState decides whether touching a role counts: Attack after an attack
 * finishes, None on injury, End on death or after one contact. Activity zeroes counters and timers
 * before the subclass hook runs.
 */
using UnityEngine;
using System.Collections;

public class BossLogic : ObstacleLogic {
    protected const int RANDOM_RANGE = 1000000;
	protected int mLogicId;
	protected MonsterBoss mBoss;
	protected RaycastHit mHit;
	/// <summary>
	/// Static, so the first initialised logic fills it from its obstacle's children and all logics
	/// share it. OnRecycleObject clears it so the next init fetches it again.
	/// </summary>
	protected static Animation mAnimation;
	protected static EMonsterState mCurrentState;
    protected EBossLogicType mLogicType;
	protected float mDuration;
	protected float mTimePass;
    protected float mResetTime;
    protected float mResetTimePass;
	protected Vector3 mStartPos;
    protected Timer mAttackTimer;
    protected Timer mInjuryTimer;
	

    /// <summary>
    /// Clip names as they appear in the boss Animation component.
    /// </summary>
    private class AnimationCfg
    {
        public const string Attack = "atk";
        public const string AtkBack = "atkback";
        public const string Run = "run";
        public const string Stand = "stand";
        public const string StartRun = "startrun";
        public const string StopRun = "stoprun";
        public const string Taunt = "sneer";
    }

	public int pLogicId
	{
		get
		{
			return mLogicId;
		}
	}

    public EBossLogicType pLogicType
    {
        get
        {
            return mLogicType;
        }
    }

	public void SetLogicId(int id)
	{
		mLogicId = id;
	}

	protected override void OnLogicInit()
	{
		base.OnLogicInit();
		// mBoss stays null when the obstacle is not a MonsterBoss, and OnDead depends on it.
		mBoss = mAttachObstacle as MonsterBoss;
		if(null == mBoss)
		{
			Logger.Error("Define Error Boss Object");
		}

		if(null == mAnimation)
		{
			mAnimation = mAttachObstacle.GetComponentInChildren<Animation>();
		}
	}

	protected override void OnLogicUpdate(float deltaTime)
	{
		base.OnLogicUpdate(deltaTime);

		UpdatePosition(deltaTime);

        if (null != mAttackTimer)
        {
            mAttackTimer.Update(deltaTime);
        }

        if (null != mInjuryTimer)
        {
            mInjuryTimer.Update(deltaTime);
        }
	}

	protected void PlayStand()
	{
		if(mCurrentState == EMonsterState.Stand)
		{
			return;
		}
		// Coming from Run, stoprun plays at once and stand is queued with CompleteOthers, so stand
		// waits for stoprun to end.
		bool wasRunning = mCurrentState == EMonsterState.Run;
		mCurrentState = EMonsterState.Stand;
		QueueMode standQueueMode = QueueMode.PlayNow;
		if(wasRunning)
		{
			mAnimation.PlayQueued(AnimationCfg.StopRun,QueueMode.PlayNow);
			standQueueMode = QueueMode.CompleteOthers;
		}
		mAnimation.PlayQueued(AnimationCfg.Stand, standQueueMode);
	}

	protected void PlayRun()
	{
		if(mCurrentState == EMonsterState.Run)
		{
			return;
		}
		mCurrentState = EMonsterState.Run;
		// startrun plays first, and the looping run clip begins only after it completes.
		mAnimation.PlayQueued(AnimationCfg.StartRun,QueueMode.PlayNow);
		mAnimation.PlayQueued(AnimationCfg.Run,QueueMode.CompleteOthers);
	}

	protected void PlayAttack()
	{
		if(mCurrentState == EMonsterState.Attack)
		{
			return;
		}
		mCurrentState = EMonsterState.Attack;
		// StopAll cuts any current clip, atkback follows the attack, and after 0.5 seconds
		// AtkFinish runs.
		mAnimation.PlayQueued(AnimationCfg.Attack,QueueMode.PlayNow,PlayMode.StopAll);
		mAnimation.PlayQueued(AnimationCfg.AtkBack, QueueMode.CompleteOthers);
        mAttackTimer = Timer.CreateTimer(0.5f, AtkFinish, null);
	}

	protected void AtkFinish(ParamTable table)
	{
		// Only a boss still attacking returns to stand, so a state change within the 0.5 seconds
		// is not overwritten.
		if(mCurrentState == EMonsterState.Attack)
		{
			PlayStand();
			mStabState = EStabState.Attack;
        } 
	}

	protected void PlayTaunt()
	{
		if(mCurrentState == EMonsterState.Taunt)
		{
			return;
		}
		mCurrentState = EMonsterState.Taunt;
		mAnimation.PlayQueued(AnimationCfg.Taunt,QueueMode.PlayNow,PlayMode.StopAll);
	}

	protected void PlayHitDown()
	{
		
	}

	protected void HitDownFinish(ParamTable table)
	{
	}

	protected void PlayDead()
	{
		if(mCurrentState == EMonsterState.Dead)
		{
			return;
		}
		mCurrentState = EMonsterState.Dead;
		// The dead state reuses the stand clip, stopping everything else.
		mAnimation.PlayQueued(AnimationCfg.Stand,QueueMode.PlayNow,PlayMode.StopAll);
	}

	protected override void OnInjury (int hpDecrease)
	{
		// Clearing the stab state means touching a role while injured does no harm.
		mStabState = EStabState.None;
	}

	protected override void OnDead()
	{
        // Hands control to the boss's Dead logic, such as BL_Dead.
        mBoss.ActivityLogic(EBossLogicType.Dead);

        if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSBattleSpace)
        {
        }

        mStabState = EStabState.End;
	}

    protected override void OnLogicDestroy()
    {
        base.OnLogicDestroy();
    }

    protected override IEnumerator Recycle()
    {
        // Fixed 0.8 second delay; BL_Dead overrides this with its configured time.
        yield return new WaitForSeconds(0.8f);
        if (null != mAttachObstacle)
        {
            mAttachObstacle.Recycle(true);
        }
    }

    protected override void NotifyTriggerEnter(GameObject thisGameObject, Collider collider)
    {
        base.NotifyTriggerEnter(thisGameObject, collider);
        Role role =  collider.gameObject.GetComponentInChildren<Role>();
        // Contact counts only in the Attack state, and setting End afterwards limits it to one
        // contact per attack.
        if( null != role && mStabState == EStabState.Attack)
        {
            Role curRole = SingletonNoMono<RoleService>.Instance.GetRunningRole();
            if(curRole.Invincible)
            {
                
            }
            else
            {
            }
            mStabState = EStabState.End;
        }
    }

    protected override void OnRecycleObject()
    {
        base.OnRecycleObject();
        // Resets shared and per-logic state so a pooled boss starts fresh when reused.
        mStabState = EStabState.Attack;
        mAnimation = null;
        mCurrentState = EMonsterState.Stand;
    }

	public void Activity()
	{
		// Counters and timers are cleared before OnActivity so a subclass begins its phase from
		// zero.
		mTimePass = 0;
        mResetTimePass = 0;
        mAttackTimer = null;
        mInjuryTimer = null;
		OnActivity();
	}

	public void Deactivity()
	{
		OnDeactivity();
	}


	protected void UpdatePosition(float deltaTime)
	{
		Vector3 originalPos = GameData.Instance.Player.position;

		OnUpdatePosition(originalPos, deltaTime);
	}

	protected virtual void OnUpdatePosition(Vector3 originalPos, float deltaTime)
	{
	}

	protected virtual void OnActivity()
	{
	}

	protected virtual void OnDeactivity()
	{
	}
}
