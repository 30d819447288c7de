/*
 * Drives the endless run from outside the game: each test starts a fresh game with GameRun.Run,
 * which clicks from the menu into the run and puts the role at a chosen x, then feeds key presses
 * and fixed 1/30 s frames and checks animator states, attack colliders, buff effects, the camera
 * and GameData counters. The x is 12 for the box, 6 for the rhino pickup and 88 for the dead line;
 * -100 is used where only the role's own actions are checked.
 */
using RoleBuffStates;
using UnityEngine;
using Xunit;

public class EndlessTests
{
    [Fact]
    public void AttackComboChainsOnlyOnPressesDuringTheHit()
    {
        Role role = GameRun.Run(-100f);
        Assert.False(GameRun.Active("RushModPanel"));
        Assert.True(GameRun.In(role, "run"));
        BoxCollider box1 = role.transform.Find("atk1").GetComponent<BoxCollider>();
        Assert.False(box1.enabled);

        GameRun.Key(KeyCode.Q);
        GameRun.Steps(1);
        Assert.True(GameRun.In(role, "atk1"));
        Assert.True(box1.enabled);
        GameRun.Key(KeyCode.Q);
        GameRun.Steps(1);
        Assert.True(GameRun.In(role, "atk2"));
        Assert.False(box1.enabled);

        // 0.6 s is 18 frames, still inside atk2's hit, so the next press chains into atk3.
        GameRun.Wait(0.6f);
        GameRun.Key(KeyCode.Q);
        Assert.True(GameRun.In(role, "atk3"));
        GameRun.Key(KeyCode.Q);
        // Nothing follows atk3: 33 frames after this press the role runs again with the atk3
        // hitbox off.
        GameRun.Wait(1.1f);
        Assert.True(GameRun.In(role, "run"));
        Assert.False(role.transform.Find("atk3").GetComponent<BoxCollider>().enabled);

        // An attack started from running, with no further press, also ends within 33 frames.
        GameRun.Key(KeyCode.Q);
        GameRun.Wait(1.1f);
        Assert.True(GameRun.In(role, "run"));
    }

    [Fact]
    public void SkillHitsScaledByItsConfigAndCounts()
    {
        Role role = GameRun.Run(12f);
        ObstacleBase box = GameObject.Find("Box").GetComponent<ObstacleBase>();
        GameRun.Key(KeyCode.E);
        GameRun.Steps(1);
        Assert.True(GameRun.In(role, "magic1"));
        // On the first frame of magic1 the box is already down to 5 hp, skill 11011 is recorded as
        // in use and one SprintCnt task is counted.
        Assert.Equal(5, box.hp);
        Assert.Equal(11011, GameData.Instance.UsingSkillId);
        Assert.Equal(1, EndlessTaskManager.Instance.TaskCount[EnumDataDef.EndlessTaskType.SprintCnt]);
        GameRun.Wait(1.1f);
        Assert.False(role.transform.Find("magic1").GetComponent<BoxCollider>().enabled);

        var magic3 = new RoleAniStates.Skill3State();
        magic3.Enter();
        Assert.True(role.transform.Find("magic3").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void JumpRisesAndLands()
    {
        Role role = GameRun.Run(-100f);
        GameRun.Key(KeyCode.Space);
        // Wait(0.4) is 12 frames and Wait(1.5) 45 more; by then the role must be exactly on the
        // road at y = 0 and back to running.
        GameRun.Wait(0.4f);
        Assert.True(role.transform.position.y > 1f);
        GameRun.Wait(1.5f);
        Assert.Equal(0f, role.transform.position.y);
        Assert.True(GameRun.In(role, "run"));
    }

    [Fact]
    public void PickingUpAnAnimalGivesItsBuff()
    {
        Role role = GameRun.Run(6f);
        // 21 frames carry the role from x = 6 into the rhino, which is removed on pickup and gives
        // the rhino buff: attack 20 and dash as the default animation.
        GameRun.Wait(0.7f);
        Assert.False(GameRun.Active("Rhino"));
        Assert.Equal(20, GameData.Instance.Atk);
        Assert.Equal(AnimNameDefine.Dash, role.DefaultAnimate);
        Assert.True(GameRun.In(role, "dash"));
    }

    [Fact]
    public void EachAnimalBuffEndsWhenTheNextStarts()
    {
        Role role = GameRun.Run(-100f);
        // Buffs are swapped straight through ChangeBuff; each group of asserts checks that the new
        // buff applied and the previous one's sound, speed, attack, gravity, shield, aura or
        // effect child was undone.
        role.ChangeBuff(new CheetaBuff());
        Assert.Equal(250f, role.GetCurSpeed());
        Assert.True(AudioManager.Instance.IsAudioPlaying("eggskill_Cheeta"));

        role.ChangeBuff(new RhinocerosBuff());
        Assert.Equal(AnimNameDefine.Dash, role.DefaultAnimate);
        Assert.Equal(150f, role.GetCurSpeed());
        Assert.False(AudioManager.Instance.IsAudioPlaying("eggskill_Cheeta"));
        Assert.Equal(20, GameData.Instance.Atk);

        role.ChangeBuff(new EagleBuff());
        Assert.Equal(10, GameData.Instance.Atk);
        Assert.Equal(2f, role.Gravity);

        role.ChangeBuff(new ArmadilloBuff());
        Assert.Equal(role.DefaultGravity, role.Gravity);
        Assert.True(role.IsOpenShield());
        role.CancelShield();
        GameRun.Steps(1);
        Assert.True(role.IsOpenShield());

        BoxCollider aura = role.transform.Find("magic3").GetComponent<BoxCollider>();
        role.ChangeBuff(new SkunkBuff());
        Assert.False(role.IsOpenShield());
        Assert.True(aura.enabled);
        Assert.NotNull(role.transform.Find("Effect40017"));

        role.ChangeBuff(new InjuryBuff());
        Assert.False(aura.enabled);
        Assert.Null(role.transform.Find("Effect40017"));
        Assert.Equal(AnimNameDefine.Run, role.DefaultAnimate);
        GameRun.Steps(2);
        role.ChangeBuff(new CheetaBuff());
        Assert.False(role.Invincible);
        Assert.Equal(Color.white, role.meshRenderer.material.GetColor("_Color"));
    }

    [Fact]
    public void ObstacleHurtsWithFlashingUntilInjuryEnds()
    {
        Role role = GameRun.Run(14f);
        GameRun.Wait(0.5f);
        Assert.True(role.Invincible);
        Assert.Equal(1, GameData.Instance.StuckState);
        Material material = role.meshRenderer.material;
        bool red = false, white = false;
        // Over the next 50 frames the colour must be red (r 1, g 0) at some frame and white at
        // another, so the hurt flash alternates.
        for (int i = 0; i < 50; i++)
        {
            GameRun.Steps(1);
            red |= material.GetColor("_Color").r == 1f && material.GetColor("_Color").g == 0f;
            white |= material.GetColor("_Color").g == 1f;
        }
        Assert.True(red && white);
        // Another 15 frames, 80 since the hit in all, end the injury and leave the colour white.
        GameRun.Wait(0.5f);
        Assert.False(role.Invincible);
        Assert.Equal(Color.white, material.GetColor("_Color"));
    }

    [Fact]
    public void RoadDeadLineLosesTheRun()
    {
        Role role = GameRun.Run(88f);
        GameRun.Wait(0.5f);
        Assert.True(GameRun.In(role, "lose"));
        float x = role.transform.position.x;
        GameRun.Wait(0.5f);
        Assert.Equal(x, role.transform.position.x);
    }

    [Fact]
    public void CameraFollowsStopsTimeOnHitsAndScrollsWhileStuck()
    {
        Role role = GameRun.Run(12f);
        GameRun.Wait(0.5f);
        Transform rig = GameData.Instance.normalFsm.transform;
        Assert.InRange(rig.position.x - role.transform.position.x, 3f, 4f);

        GameRun.Key(KeyCode.E);
        GameRun.Steps(1);
        // A skill hit stops time and starts a shake; three frames later time runs again, and the
        // rig's first child is offset only by shakeDelta.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(GameData.Instance.normalFsm.isShake);
        GameRun.Steps(3);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(Vector3.zero, rig.GetChild(0).localPosition - GameData.Instance.normalFsm.shakeDelta);

        GameRun.Wait(1.5f);
        Assert.Equal(1, GameData.Instance.StuckState);
        float scrolledFrom = rig.position.x;
        // While stuck the rig scrolls speed × 0.0003 units a frame, shaking or not: at speed 150,
        // 12 frames move it 0.54 units.
        GameData.Instance.normalFsm.Shake(10);
        GameRun.Steps(12);
        Assert.InRange(rig.position.x - scrolledFrom - 12 * role.GetCurSpeed() * 0.0003f, -0.001f, 0.001f);
        float blockedAt = role.transform.position.x;
        GameRun.Wait(6f);
        Assert.Equal(0, GameData.Instance.StuckState);
        Assert.True(role.transform.position.x > blockedAt + 4f);
    }
}
