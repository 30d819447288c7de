/*
 * Runs a side-scrolling character each frame. Keys become input events for the current
 * BaseRoleState, and that state object follows whatever state the Animator is in. A
 * CharacterController moves the character forward and under gravity. At most one buff runs until
 * it ends or another replaces it, and obstacles stop forward motion through TouchObstacle.
 */
using System.Collections.Generic;
using RoleAniStates;
using RoleBuffStates;
using UnityEngine;

/// <summary>
/// 跑酷角色：动画状态机（Animator进入哪个状态就切到哪个BaseRoleState），按键输入，
/// 按x速度和重力移动，同一时间一个buff
/// </summary>
public class Role : Entity
{
    public string DefaultAnimate = AnimNameDefine.Run;
    public float Gravity = 9.8f;
    public float YSpeed;
    public bool Invincible;
    public Renderer meshRenderer;

    private readonly List<BaseRoleState> states = new List<BaseRoleState>();
    private BaseRoleState curState;
    private float lastTime;
    private bool clipEnded;
    private Animator ani;
    private CharacterController charaCont;
    private IBuffFSM buff;
    /// <summary>
    /// Forward speed in units per second; GetCurSpeed reports 50 times this.
    /// </summary>
    private float xMoveDelta = 3f;
    private bool shield;
    private bool blocked;

    public Role() : base()
    {
    }

    public float DefaultGravity
    {
        get { return 9.8f; }
    }

    public override void Init(int roleId, Transform parent)
    {
        Id = roleId;
        transform.SetParent(parent);
        ani = GetComponent<Animator>();
        charaCont = GetComponent<CharacterController>();
        meshRenderer = GetComponent<Renderer>();
        // Each state is found by comparing its aniName with the Animator's current state name.
        states.AddRange(new BaseRoleState[]
        {
            new RunState(), new DashState(), new Atk1State(), new Atk2State(), new Atk3State(), new JumpState(),
            new Skill1tate(), new Skill2State(), new FlipState(), new LoseState(), new WinState(), new ShowState(),
        });
        ani.Play(DefaultAnimate);
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q)) SendInputEvent(RoleEventType.Attack);
        if (Input.GetKeyDown(KeyCode.Space)) SendInputEvent(RoleEventType.Jump);
        if (Input.GetKeyDown(KeyCode.E)) SendInputEvent(RoleEventType.Magic1);
        if (Input.GetKeyDown(KeyCode.R)) SendInputEvent(RoleEventType.Magic2);

        AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);
        // The state object is re-entered when the Animator moves to another state or its
        // normalizedTime drops, as when a looping clip wraps from 0.98 to 0.02; re-entering the
        // same state is not logged.
        if (curState == null || !info.IsName(curState.aniName) || info.normalizedTime < lastTime)
        {
            BaseRoleState next = states.Find(s => info.IsName(s.aniName));
            if (next != null)
            {
                if (curState != null) curState.Exit();
                if (next != curState) Debug.Log("[role] " + next.aniName);
                curState = next;
                clipEnded = false;
                curState.Enter();
            }
        }
        lastTime = info.normalizedTime;
        curState.Execute();
        // OnAnimateEnd fires once per entry, when normalizedTime first reaches 1.
        if (!clipEnded && ani.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
        {
            clipEnded = true;
            curState.OnAnimateEnd();
        }

        // Gravity 9.8 lowers YSpeed each frame, by about 0.33 per frame at 30 fps; landing clamps
        // downward speed to 0.
        YSpeed -= Gravity * Time.deltaTime;
        // While blocked, x stays put but vertical motion continues.
        charaCont.Move(new Vector3(blocked ? 0f : xMoveDelta * Time.deltaTime, YSpeed * Time.deltaTime, 0f));
        if (charaCont.isGrounded && YSpeed < 0f) YSpeed = 0f;

        if (buff != null && !buff.Execute())
        {
            // The buff is cleared before Exit, so a buff set during Exit stays in place.
            IBuffFSM ended = buff;
            buff = null;
            ended.Exit();
            Debug.Log("[buff] end " + ended.GetType().Name);
        }
    }

    public void SendInputEvent(RoleEventType type)
    {
        if (curState != null) curState.InputEvent(type);
    }

    /// <summary>
    /// 新buff打断旧buff
    /// </summary>
    public void ChangeBuff(IBuffFSM newBuff)
    {
        if (buff != null)
        {
            buff.Interrupted();
            Debug.Log("[buff] interrupted " + buff.GetType().Name);
        }
        buff = newBuff;
        Debug.Log("[buff] start " + newBuff.GetType().Name);
        newBuff.Enter();
    }

    public void SetXMoveDelta(float delta)
    {
        xMoveDelta = delta;
    }

    /// <summary>
    /// 当前速度（StuckMoveFSM按它卷动镜头）
    /// </summary>
    public float GetCurSpeed()
    {
        // The default 3 gives 150.
        return xMoveDelta * 50f;
    }

    public void Shield()
    {
        shield = true;
    }

    public bool IsOpenShield()
    {
        return shield;
    }

    public void CancelShield()
    {
        shield = false;
    }

    /// <summary>
    /// 掉出跑道
    /// </summary>
    public void OutOfRoad()
    {
        Debug.Log("[role] out of road");
        ani.Play(AnimNameDefine.Lose);
    }

    /// <summary>
    /// pushOut为false时被障碍挡住；为true时被向前推distance，继续跑
    /// </summary>
    public void TouchObstacle(bool pushOut, float distance)
    {
        // pushOut true also clears an earlier block.
        blocked = !pushOut;
        if (pushOut)
        {
            transform.position += distance * Vector3.right;
        }
        else
        {
            GameData.Instance.StuckState = 1;
        }
    }
}

namespace RoleMoveStates
{
}

namespace CombatModel
{
}
