/*
 * Drives game runs through GameRun by stepping frames, waiting and pressing Q, then checks
 * obstacle knockback, hit-stop length, recycling, slow-motion boss death and the boss's stab
 * state. FramesStopped measures hit-stop as the number of frames Time.timeScale stays at zero.
 */
using UnityEngine;
using Xunit;

public class ObstacleTests
{
    /// <summary>
    /// Steps one frame at a time while time is frozen, and stops at 20 frames so a stop that never
    /// ends cannot hang the test.
    /// </summary>
    static int FramesStopped()
    {
        int frames = 0;
        while (Time.timeScale == 0f && frames < 20)
        {
            GameRun.Steps(1);
            frames++;
        }
        return frames;
    }

    [Fact]
    public void ObstacleIsKnockedBackAndRecycledWhenBeaten()
    {
        Role role = GameRun.Run(14f);
        ObstacleBase box = GameObject.Find("Box").GetComponent<ObstacleBase>();
        GameRun.Wait(0.7f);
        GameRun.Key(KeyCode.Q);
        GameRun.Steps(1);
        // One Q hit leaves the box at 10 hp and pushes it past x 16. After recycling, its hp reads
        // 20 again.
        Assert.Equal(10, box.hp);
        Assert.True(box.transform.position.x > 16f);
        // This is the stop length for a hit that does not beat the box. The finishing hit must
        // freeze time for longer.
        int shortStop = FramesStopped();

        GameRun.Key(KeyCode.Q);
        GameRun.Steps(1);
        Assert.False(box.gameObject.activeSelf);
        Assert.Equal(20, box.hp);
        Assert.True(FramesStopped() > shortStop);
    }

    [Fact]
    public void BossDiesInSlowMotionAndIsRecycled()
    {
        var listener = new Listener();
        Role role = GameRun.Run(48f);
        MonoSingleton<PropManager>.Instance.RegisterNotify(listener);
        MonsterBoss boss = GameObject.Find("Boss").GetComponent<MonsterBoss>();
        // Setting the boss to 5 hp lets a single Q attack kill it.
        boss.hp = 5;
        string said = GameRun.Output(() =>
        {
            GameRun.Wait(0.6f);
            GameRun.Key(KeyCode.Q);
            GameRun.Wait(0.5f);
            // Half a second after the killing hit, time runs slowed rather than frozen. The boss
            // still plays "stand" and stays active until the death sequence finishes.
            Assert.InRange(Time.timeScale, 0.15f, 0.95f);
            Assert.True(boss.GetComponent<Animation>().IsPlaying("stand"));
            Assert.True(boss.gameObject.activeSelf);
            GameRun.Wait(8f);
        });
        Assert.Equal(3101, listener.got.ID);
        Assert.Contains("[audio] play boss_dead", said);
        // The output must contain "play 40200" exactly once across the whole death sequence.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(said, "play 40200"));
        Assert.Contains("Boss recycled", said);
        Assert.False(boss.gameObject.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // Reactivating the boss and dealing its full hp checks that the death path runs again
        // after a recycle.
        boss.gameObject.SetActive(true);
        boss.BeAttack(boss.hp, 0f);
        GameRun.Wait(8f);
        Assert.False(boss.gameObject.activeSelf);
    }

    [Fact]
    public void StabIsDisarmedByInjuryAndConsumedByOneContact()
    {
        Role role = GameRun.Run(-100f);
        MonsterBoss boss = GameObject.Find("Boss").GetComponent<MonsterBoss>();
        // Recycle(true) arms the stab in the Attack state. Any injury, even 1 damage, resets it to
        // None.
        boss.Recycle(true);
        Assert.Equal(EStabState.Attack, boss.mLogic.mStabState);
        boss.BeAttack(1, 0f);
        Assert.Equal(EStabState.None, boss.mLogic.mStabState);

        boss.Recycle(true);
        boss.gameObject.SetActive(true);
        // Placing the boss 1.2 units in front of the role makes them touch within one step. The
        // stab then ends and the role turns invincible.
        boss.transform.position = role.transform.position + new Vector3(1.2f, 0f, 0f);
        GameRun.Steps(1);
        Assert.Equal(EStabState.End, boss.mLogic.mStabState);
        Assert.True(role.Invincible);
    }

    class Listener : IProp
    {
        /// <summary>
        /// Holds the last PropTotalInfo passed to PropDetailInfo, so the test can read the notified
        /// ID.
        /// </summary>
        public PropTotalInfo got;
        public void PropDetailInfo(PropTotalInfo val) { got = val; }
    }
}
