/*
 * Reads a JSON map of names to integers once, when Instance is first read, and answers each query
 * by indexing it, so a missing key throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 平台SDK接口。没有SDK，回答来自Resources/Config/SystemCaller.json（平台SDK的替身）。
/// </summary>
public class SystemCaller : SingletonNoMono<SystemCaller>
{
    private readonly Dictionary<string, int> settings =
        JsonConvert.DeserializeObject<Dictionary<string, int>>(Resources.Load<TextAsset>("Config/SystemCaller").text);

    public int AboutInfoShow_Function()
    {
        return settings["AboutInfoShow"];
    }

    public int AboutInfoSimple_Function()
    {
        return settings["AboutInfoSimple"];
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
