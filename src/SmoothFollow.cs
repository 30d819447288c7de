/*
 * Switches the camera between two AnimationBase movers chosen by GameData.StuckState, calling Exit
 * on the old one before Enter on the new one, then runs the current mover's Execute once per
 * Update.
 */
using UnityEngine;

/// <summary>
/// 镜头架：StuckState不为0时运行StuckMoveFSM（镜头自己卷动），否则运行NormalMoveFSM（跟随角色）
/// </summary>
public class SmoothFollow : MonoBehaviour
{
    public float PreShakeY;

    private AnimationBase current;
    private Vector3 stuckPosition;

    public void Start()
    {
        current = GetComponent<NormalMoveFSM>();
        current.Enter();
    }

    public void Update()
    {
        bool stuck = GameData.Instance.StuckState != 0;
        AnimationBase next = stuck ? GetComponent<StuckMoveFSM>() : GetComponent<NormalMoveFSM>();
        if (next != current)
        {
            current.Exit();
            current = next;
            current.Enter();
            // Recorded after the new mover's Enter, so a position that Enter sets becomes the
            // stuck baseline.
            stuckPosition = transform.position;
        }
        // NormalMoveFSM跟随角色写在FixedUpdate里，卡住时镜头从自己卷动到的位置继续
        if (stuck)
        {
            transform.position = stuckPosition;
        }
        current.Execute();
        stuckPosition = transform.position;
    }
}
