/*
 * Counts down only when its owner calls Update, and clears callback before invoking it, so it
 * fires at most once; for example, 1 second in steps of 0.4 fires on the third Update.
 */
using System;

/// <summary>
/// 手动推进的计时器，到时调用一次回调
/// </summary>
public class Timer
{
    private float time;
    private Action<ParamTable> callback;
    private ParamTable param;

    public static Timer CreateTimer(float seconds, Action<ParamTable> callback, ParamTable param)
    {
        return new Timer { time = seconds, callback = callback, param = param };
    }

    public void Update(float deltaTime)
    {
        if (callback == null)
        {
            return;
        }
        time -= deltaTime;
        if (time <= 0f)
        {
            Action<ParamTable> done = callback;
            callback = null;
            done(param);
        }
    }
}
