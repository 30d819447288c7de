using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, on a fresh scene, fresh singletons and an empty save folder.
/// </summary>
static class GameRun
{
    public const float Frame = 1f / 30f;

    public static void Fresh()
    {
        Engine.Reset();
        foreach (Type t in typeof(GameRoot).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
        {
            try { typeof(SingletonNoMono<>).MakeGenericType(t).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null); }
            catch (ArgumentException) { }
        }
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
    }

    /// <summary>Starts the game; with keepSave the save of the earlier start is loaded.</summary>
    public static void Start(Action<PlayerData, RoleDataHandle> before = null, bool keepSave = false)
    {
        string save = Application.persistentDataPath;
        Fresh();
        if (keepSave) Application.persistentDataPath = save;
        if (before != null)
        {
            DataCenter.Instance.LoadConfigData();
            before(DataCenter.Instance.PlayerData, DataCenter.Instance.RoleDataHandle);
            DataCenter.Instance.SaveConfigData();
        }
        new GameObject("GameRoot").AddComponent<GameRoot>();
        Steps(2);
    }

    /// <summary>Marks today as already played, so no new-day popup opens.</summary>
    public static void Today(PlayerData p, RoleDataHandle r)
    {
        p.LandGameDay = DateTime.Now.DayOfYear;
        p.LandGameYear = DateTime.Now.Year;
    }

    /// <summary>Enters the endless run from the menu, as the player does, and puts the role at x.</summary>
    public static Role Run(float x = 0f)
    {
        Start(Today);
        Click("RushModPanel/EndlessModeBtn");
        Click("EndlessPanel/StartBtn");
        Role role = SingletonNoMono<RoleService>.Instance.GetRunningRole();
        role.transform.position = new Vector3(x, 0f, 0f);
        return role;
    }

    public static bool In(Role role, string state)
    {
        return role.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
    }

    public static void Steps(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(Frame);
    }

    public static void Wait(float seconds) { Steps((int)Math.Round(seconds / Frame)); }

    public static void Click(string path)
    {
        GameObject go = GameObject.Find(path);
        Assert.True(go != null, "no active object " + path);
        Engine.PointerDown(go);
        Engine.PointerClick(go);
        Steps(1);
    }

    public static void Key(KeyCode key)
    {
        Engine.PressKey(key);
        Steps(1);
    }

    public static UIButtonDotMode ButtonMode()
    {
        return GameObject.Find("RushModPanel/RoleChoose/UpRolebtn").GetComponent<UIButtonDot>().ButtonMode;
    }

    public static bool Active(string path) { return GameObject.Find(path) != null; }

    /// <summary>What the game prints while the action runs.</summary>
    public static string Output(Action action)
    {
        TextWriter old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { action(); }
        finally { Console.SetOut(old); }
        return text.ToString();
    }
}
