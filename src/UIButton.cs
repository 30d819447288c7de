/*
 * Receives Unity pointer events and passes the button's own GameObject to its handlers. Binding
 * adds to a multicast delegate, so binding the same handler twice calls it twice, and this class
 * offers no way to unbind.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 按钮控件，把点击和按下事件连同按钮的GameObject交给绑定的处理函数
/// </summary>
public class UIButton : UIElement, IPointerDownHandler, IPointerClickHandler
{
    private Action<GameObject> onClick;
    private Action<GameObject> onDown;

    public void OnBindEventClick(Action<GameObject> handler)
    {
        onClick += handler;
    }

    public void OnBindEventDown(Action<GameObject> handler)
    {
        onDown += handler;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null) onClick(gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null) onDown(gameObject);
    }
}
