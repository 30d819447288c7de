/*
 * Show activates the panel before OnShow and runs on every call, even when the panel is already
 * visible; Hide returns early when the panel is inactive, so OnHide runs once per visible period.
 * GetElement and AddElement call each control's Create, which UIElement guards, so calling them in
 * every OnShow does not repeat OnCreate.
 */
using UnityEngine;

/// <summary>
/// 界面的基类，由UIManager创建一次（OnCreate），Show/Hide时调用OnShow/OnHide
/// </summary>
public class UIBoxBase : MonoBehaviour
{
    /// <summary>
    /// 打开界面时传入的数据，在OnShow之前设置
    /// </summary>
    public object mData;

    public void Create()
    {
        OnCreate();
    }

    protected virtual void OnCreate()
    {
    }

    protected virtual void OnShow()
    {
    }

    protected virtual void OnHide()
    {
    }

    public virtual void PlayShowAnimation()
    {
    }

    public void Show()
    {
        gameObject.SetActive(true);
        OnShow();
    }

    public void Hide()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        gameObject.SetActive(false);
        OnHide();
    }

    protected T GetElement<T>(string childPath) where T : UIElement
    {
        // transform.Find takes a path relative to this panel; a wrong path gives null, and
        // GetComponent then throws.
        T element = transform.Find(childPath).GetComponent<T>();
        element.Create();
        return element;
    }

    /// <summary>
    /// 在模板旁边按名字取控件，没有就复制模板
    /// </summary>
    protected T AddElement<T>(GameObject template, string name) where T : UIElement
    {
        // Looks among the template's siblings, so a repeat call with the same name reuses the
        // earlier copy instead of cloning again.
        Transform item = template.transform.parent.Find(name);
        if (item == null)
        {
            item = Instantiate(template).transform;
            item.name = name;
            item.SetParent(template.transform.parent);
        }
        T element = item.GetComponent<T>();
        element.Create();
        return element;
    }

    protected T ShowPanel<T>(object data = null) where T : UIBoxBase
    {
        return UIManager.Instance.ShowPanel<T>(data);
    }

    protected void HidePanel<T>() where T : UIBoxBase
    {
        UIManager.Instance.HidePanel<T>();
    }

    protected void ShowAnimationPlay(bool play)
    {
        if (play)
        {
            PlayShowAnimation();
        }
    }

    protected void WaitMethod(string methodName, float delay)
    {
        Invoke(methodName, delay);
    }
}
