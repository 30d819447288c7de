using UnityEngine;

public class StuckMoveFSM : AnimationBase
{
    private Transform target;
    private SmoothFollow smoothFollow;
    public override void Enter()
    {
       
        if (!target || !target.gameObject.activeSelf)
        {
            target = GameObject.FindGameObjectWithTag("Player").transform;
        }

        smoothFollow = Camera.main.GetComponentInParent<SmoothFollow>();
    }


    public override void Execute()
    {
        base.Execute();
        // Y is reset to the follow height each call. The shake offset is not added here: the child
        // camera already carries it, so it neither doubles nor builds up.
        this.transform.position = new Vector3(this.transform.position.x, smoothFollow.PreShakeY, this.transform.position.z);
        // Scrolls right in proportion to run speed. A speed of 10 gives 0.003 units per call.
        this.transform.position += SingletonNoMono<RoleService>.Instance.GetRunningRole().GetCurSpeed() * 0.0003f * Vector3.right;

        Vector3 pos = Camera.main.WorldToScreenPoint(target.position);
        float posx = pos.x / Screen.width;
        // State 1 to 2 pushes back only once. The push is re-armed after the player returns past
        // 30% of the screen width.
        if (posx < 0 && GameData.Instance.StuckState == 1)
        {
            SingletonNoMono<RoleService>.Instance.GetRunningRole().TouchObstacle(true, SingletonNoMono<GameGlobalData>.Instance.roleScreenEdge);
            GameData.Instance.StuckState = 2;

        }

        if (posx >= 0.3f && GameData.Instance.StuckState == 2)
        {
            GameData.Instance.StuckState = 0;
        }


    }

    public override void Exit()
    {
        base.Exit();
    }
}
