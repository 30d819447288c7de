/*
 * Each call adds a new child named after the effect type and logs it; repeated calls stack rather
 * than replace.
 */
using UnityEngine;

/// <summary>
/// 全屏特效。没有美术资源，特效是一秒后移除的空占位物体。
/// </summary>
public class ScreenEffectManager : MonoSingleton<ScreenEffectManager>
{
    public void CreateScreenEffect(EScreenEffectType effectType)
    {
        GameObject effect = new GameObject(effectType.ToString());
        effect.transform.SetParent(transform);
        Destroy(effect, 1f);
        Debug.Log("[screen effect] " + effect.name);
    }
}
