/*
 * Empty virtual hooks; subclasses override only the phases of a camera move they need.
 */
using UnityEngine;

/// <summary>
/// 镜头移动状态的基类，由SmoothFollow调用Enter、Execute和Exit
/// </summary>
public class AnimationBase : MonoBehaviour
{
    public virtual void Enter()
    {
    }

    public virtual void Execute()
    {
    }

    public virtual void Exit()
    {
    }
}
