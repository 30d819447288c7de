/// <summary>
/// 任务和成就，SetStateData选择页签（0任务，2成就）
/// </summary>
public class TaskPanel : UIBoxBase
{
    /// <summary>
    /// Persists between shows; set it through GetPanel before ShowPanel, since ShowPanel calls
    /// OnShow at once.
    /// </summary>
    private int state;

    public void SetStateData(int state)
    {
        this.state = state;
    }

    protected override void OnShow()
    {
        base.OnShow();
        GetElement<UIText>("Tab").SetText(state.ToString());
    }
}
