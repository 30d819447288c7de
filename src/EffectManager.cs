/*
 * Creates an empty, named child at the parent's origin for each effect. A non-looping effect
 * destroys itself after one second; a looping one stays until StopEffect destroys it.
 */
using UnityEngine;

/// <summary>
/// 特效。没有美术资源，特效是空的占位物体。
/// </summary>
public class EffectManager : MonoSingleton<EffectManager>
{
    public Transform PlayEffect(Transform parent, string effectId, bool loop, bool follow)
    {
        Transform effect = new GameObject("Effect" + effectId).transform;
        effect.SetParent(parent);
        effect.localPosition = Vector3.zero;
        if (!loop)
        {
            Destroy(effect.gameObject, 1f);
        }
        Debug.Log("[effect] play " + effectId);
        return effect;
    }

    public void StopEffect(Transform effect)
    {
        Destroy(effect.gameObject);
        // Destroy takes effect at the end of the frame, so the name can still be read for the log.
        Debug.Log("[effect] stop " + effect.name);
    }
}
