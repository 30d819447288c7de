/// <summary>
/// 新手引导
/// </summary>
public class GuideManager : SingletonNoMono<GuideManager>
{
    public GuideStep CurrentStep { get; private set; }

    /// <summary>
    /// Only the step set here reacts to clicks, so starting a new step silences earlier ones.
    /// </summary>
    public void StartGuide(GuideStep step)
    {
        CurrentStep = step;
        step.Start();
    }
}
