/*
 * Walks a fixed button sequence. Start binds the click handler and logs the first target, and each
 * click on the expected button advances index. The last click calls the subclass Finish and saves.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// 引导步骤：依次指向按钮，点到当前按钮后指向下一个，全部点完后记录完成并存档
/// </summary>
public abstract class GuideStep
{
    private readonly UIButton[] buttons;
    private int index;

    protected GuideStep(params UIButton[] buttons)
    {
        this.buttons = buttons;
    }

    public void Start()
    {
        index = 0;
        // Each distinct button is bound once, even when it repeats in the sequence.
        foreach (UIButton button in buttons.Distinct())
        {
            button.OnBindEventClick(ButtonClick);
        }
        PointAt();
    }

    private void PointAt()
    {
        Debug.Log("[guide] " + GetType().Name + ": press " + buttons[index].name);
    }

    private void ButtonClick(GameObject go)
    {
        // Clicks are ignored when another step is current, after the step has completed, or on any
        // button but the expected one.
        if (GuideManager.Instance.CurrentStep != this || index >= buttons.Length || go != buttons[index].gameObject)
        {
            return;
        }
        index++;
        if (index < buttons.Length)
        {
            PointAt();
            return;
        }
        Finish(DataCenter.Instance.PlayerData);
        DataCenter.Instance.PlayerData.SaveConfigData();
        Debug.Log("[guide] " + GetType().Name + " done");
    }

    protected abstract void Finish(PlayerData pData);
}
