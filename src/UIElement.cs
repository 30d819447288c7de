/*
 * Create runs OnCreate at most once per component, however many panels or lookups call it.
 */
using UnityEngine;

/// <summary>
/// 界面控件的基类，所属界面第一次获取它时调用OnCreate
/// </summary>
public class UIElement : MonoBehaviour
{
    private bool created;

    public void Create()
    {
        if (!created)
        {
            created = true;
            OnCreate();
        }
    }

    protected virtual void OnCreate()
    {
    }
}
