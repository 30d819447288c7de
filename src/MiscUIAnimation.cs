using UnityEngine;

/// <summary>
/// 界面小动画
/// </summary>
public static class MiscUIAnimation
{
    /// <summary>
    /// 在target处弹出分数标签（没有美术资源，是一秒后移除的空占位物体）
    /// </summary>
    public static void DowndateScoreShow(Transform target, bool down, string prefabPath)
    {
        // The name is the text after the last slash: "UI/Score" gives "Score", and a path without
        // a slash is used whole.
        GameObject label = new GameObject(prefabPath.Substring(prefabPath.LastIndexOf('/') + 1));
        label.transform.position = target.position;
        Object.Destroy(label, 1f);
        Debug.Log("[ui] " + label.name + " at " + target.position);
    }
}
