/*
 * Creates a 512x512 render texture with a 16-bit depth buffer and shows it on the RawImage. Idle
 * models are kept under an IdleRoot child of the image.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 把角色待机模型渲染到RawImage上；模型挂在IdleRoot下
/// </summary>
public class RenderIdleUnit
{
    public RenderTexture pTexture { get; private set; }
    public Transform IdleRoot { get; private set; }

    public RenderIdleUnit(RawImage image)
    {
        pTexture = new RenderTexture(512, 512, 16);
        image.texture = pTexture;
        IdleRoot = new GameObject("IdleRoot").transform;
        IdleRoot.SetParent(image.transform);
    }

    public void ClearIdles(float x)
    {
        // Every child is destroyed, then the root moves to x.
        for (int i = IdleRoot.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(IdleRoot.GetChild(i).gameObject);
        }
        IdleRoot.localPosition = new Vector3(x, 0, 0);
    }

    public Animator AddIdle(int roleId, Vector3 pos)
    {
        // Loads Idle/<roleId>; a missing prefab returns null and adds nothing.
        GameObject prefab = Resources.Load<GameObject>("Idle/" + roleId);
        if (prefab == null)
        {
            return null;
        }
        Transform idle = Object.Instantiate(prefab).transform;
        idle.SetParent(IdleRoot);
        idle.localPosition = pos;
        return idle.GetComponent<Animator>();
    }

    public void ReleaseSourse()
    {
        // Releases the texture and destroys the root, so the unit cannot hold idles afterwards.
        pTexture.Release();
        Object.Destroy(IdleRoot.gameObject);
    }
}
