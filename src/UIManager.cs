/*
 * GetPanel keeps one instance per panel type; the first time, it loads the prefab named after the
 * class, deactivates it and calls Create, so OnCreate always comes before Show. ShowPanel assigns
 * mData before Show, so OnShow sees it. HidePanel on a type never shown loads that panel just to
 * hide it. HasPopUps checks active panels whose UIInterface is marked PopUp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 界面管理：每个界面从Resources/UI/<界面名>.prefab创建一次，挂在UI根节点下
/// </summary>
public class UIManager : MonoSingleton<UIManager>
{
    private readonly Dictionary<Type, UIBoxBase> panels = new Dictionary<Type, UIBoxBase>();

    public T GetPanel<T>() where T : UIBoxBase
    {
        UIBoxBase panel;
        if (!panels.TryGetValue(typeof(T), out panel))
        {
            GameObject go = Instantiate(Resources.Load<GameObject>("UI/" + typeof(T).Name));
            go.transform.SetParent(transform);
            go.SetActive(false);
            panel = panels[typeof(T)] = go.GetComponent<T>();
            panel.Create();
        }
        return (T)panel;
    }

    public T ShowPanel<T>(object data = null) where T : UIBoxBase
    {
        T panel = GetPanel<T>();
        panel.mData = data;
        panel.Show();
        return panel;
    }

    public void HidePanel<T>() where T : UIBoxBase
    {
        GetPanel<T>().Hide();
    }

    public bool HasPopUps()
    {
        return panels.Values.Any(p => p.gameObject.activeSelf && p.GetComponent<UIInterface>() is UIInterface ui
            && ui.mUIType == EnumDataDef.EUI_TYPE.PopUp);
    }
}
