/*
 * Keeps each listener once and passes every prop message to all of them. Dispatch walks a copy, so
 * a listener may unregister during its own callback.
 */
using System.Collections.Generic;

/// <summary>
/// 道具消息分发给注册的IProp
/// </summary>
public class PropManager : MonoSingleton<PropManager>
{
    private readonly List<IProp> listeners = new List<IProp>();

    public void RegisterNotify(IProp listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnRegisterNotify(IProp listener)
    {
        listeners.Remove(listener);
    }

    public void PropDetailItem(PropTotalInfo info)
    {
        foreach (IProp listener in listeners.ToArray())
        {
            listener.PropDetailInfo(info);
        }
    }
}
