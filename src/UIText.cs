/*
 * Wraps the Unity Text on the same GameObject, fetched once at creation, so its text can be set
 * and read.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIText : UIElement
{
    public Text board;

    protected override void OnCreate()
    {
        base.OnCreate();
        board = GetComponent(typeof(Text)) as Text;
    }

    public void SetText(string words)
    {
        board.text = words;
    }

    public string GetText()
    {
        return board.text;
    }
}
