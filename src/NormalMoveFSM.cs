/*
 * Moves a camera rig after the object tagged Player, smoothing X on every physics step, following
 * Y only when the player leaves a central screen band, and keeping Z at a fixed offset. Update
 * runs three frame-counted effects from flags: freezing time, jittering the child camera, and
 * blending the follow offset toward a target offset. Enter must run before FixedUpdate, because it
 * finds the target, caches the child camera and SmoothFollow, and computes the band. AttackEffect
 * starts a freeze and a shake together.
 */
using UnityEngine;
using DG.Tweening;

public class NormalMoveFSM: AnimationBase
{
    private Transform target;
    public float height;
    public float distance;
    public Vector3 relativeOffset = new Vector3(3.5f, 1, -16);
    private Vector3 newrelative = new Vector3(4.5f, 1, -20);
    public Vector3 camRotate=new Vector3(0,5.23f,0);

    public SmoothFollow smoothFollow;
    private Transform childCam;
    private int spacetime = 0;
    private int max_spacetime = 1;
    private int ShakeCount = 0;

    private float camXVelocity = 0.0f;
    private float camYVelocity = 0.0f;
    private float topBound = 0f;
    private float downBound = 0f;
    public float boundPercent = 0.3f;
    private Vector3 fixedPosition = Vector3.zero;
    private Vector3 SaveRelative=Vector3.zero;
    private Vector3 targetrelative = Vector3.zero;
    private float relativespeed = 0;

    public Vector3 shakeDelta = Vector3.zero;

    private Vector3 pos;
    private Vector3 targetPos;
    
    private Role role;

    public bool isTimeStop;
    public bool isShake;
    public bool isZoomOut;

    public override void Enter()
    {
        if (!target || !target.gameObject.activeSelf)
        {
            target = GameObject.FindGameObjectWithTag("Player").transform;
        }
        // With a screen height of 1000 and boundPercent 0.3, topBound is 700 and downBound is 300,
        // so Y follows only when the player's screen Y is above 700 or below 300.
        topBound = Screen.height * (1 - boundPercent);
        downBound = Screen.height * boundPercent;
        fixedPosition = Vector3.zero;
        smoothFollow = Camera.main.GetComponentInParent<SmoothFollow>();
        childCam = this.transform.GetChild(0);

        // Both saved and target offsets start equal to the current offset, so ZoomAnimation has
        // nothing to move until ZoomOutCamera or RecoverCamera changes the target.
        SaveRelative = relativeOffset;
        targetrelative = relativeOffset;
        relativespeed = 0.02f;
    }

    public void FixedUpdate()
    {
        Camera.main.transform.rotation = Quaternion.Euler(camRotate.x, camRotate.y, camRotate.z);
        this.role = SingletonNoMono<RoleService>.Instance.GetRunningRole();
        if(this.role == null)
        {
            return;
        }
        
        pos = target.position;
        // Stores the rig height from before this step's move in SmoothFollow.
        smoothFollow.PreShakeY = this.transform.position.y;
        float pixeY = Camera.main.WorldToScreenPoint(target.position).y;
        // camXVelocity carries between calls so SmoothDamp stays continuous; the smooth time is
        // 0.1 seconds.
        fixedPosition.x = Mathf.SmoothDamp(this.transform.position.x, target.position.x + relativeOffset.x, ref camXVelocity, 0.1f);
        fixedPosition.y = this.transform.position.y;
        if (pixeY > topBound || pixeY < downBound)
        {
            fixedPosition.y = Mathf.SmoothDamp(this.transform.position.y, target.position.y + relativeOffset.y, ref camYVelocity, 0.2f);
        }
        
        fixedPosition.z =  relativeOffset.z+target.position.z;
        this.transform.position = fixedPosition;
        this.transform.forward = target.forward;
        
    }

    public override void Execute()
    {
        base.Execute();
        
    }

    public override void Exit()
    {
        base.Exit();
    }

    void Update()
    {
        if (isTimeStop)
        {
            SpaceTime();
        }
        if (isShake)
        {  
            ShakeCamera();
        }
        if (isZoomOut)
        {
            ZoomAnimation();
        }

    }

    public void SetTimeStop(int maxtime)
    {
        // Keeps the longer freeze: if 5 frames remain and 2 are requested, 5 remain.
        if(spacetime < maxtime)
        {
            spacetime = maxtime;
        }
        
        // At timeScale 0 Unity stops calling FixedUpdate, but Update still runs, so SpaceTime
        // keeps counting down while the game is frozen.
        Time.timeScale = 0;
        isTimeStop = true;
    }

    public void SetTimeStart()
    {
        spacetime = 0;
        Time.timeScale = 1;
        isTimeStop = false;
    }

    private void SpaceTime()
    {
        if (spacetime > 0)
        {
            // With spacetime 2, the countdown goes 2 to 1 to 0, and time restarts on the third
            // frame.
            spacetime -= 1;
        }
        else
        {
            SetTimeStart();
        }
    }

    public void Shake(int maxtime)
    {
        // Unlike SetTimeStop, this overwrites any shake already running.
        ShakeCount = maxtime;
        isShake = true;
    }

    private void SetShakeStop()
    {
        shakeDelta = Vector3.zero;
        ShakeCount = 0;
        isShake = false;
    }

    private void ShakeCamera()
    {
        if (ShakeCount > 0)
        {
            ShakeCount = ShakeCount - 1;
            // Each frame picks a new random offset within plus or minus 0.15 on X and Y for the
            // child camera.
            shakeDelta.x = Random.Range(-0.15f, 0.15f);
            shakeDelta.y = Random.Range(-0.15f, 0.15f);
            childCam.localPosition = shakeDelta;
        }
        else
        {
            SetShakeStop();
        }
    }

    public void ZoomOutCamera()
    {
        // Saves the offset in use at call time; RecoverCamera blends back to it.
        SaveRelative = relativeOffset;
        targetrelative = newrelative;
        relativespeed = 0.02f;
        isZoomOut = true;
    }

    public void RecoverCamera()
    {
        targetrelative = SaveRelative;
        relativespeed = 0.05f;
        isZoomOut = true;
    }

    public void SetZoomStop()
    {
        relativeOffset = targetrelative;
        isZoomOut = false;
    }

    private void ZoomAnimation()
    {
        if (Vector3.Distance(relativeOffset, targetrelative) > 0.1f)
        {
            // Each frame moves a fixed fraction of the remaining gap, so the motion slows near the
            // end. At speed 0.02, a gap of 4.1 becomes about 4.02. Once the gap is within 0.1,
            // SetZoomStop snaps to the target.
            relativeOffset = Vector3.Lerp(relativeOffset, targetrelative, relativespeed);
        }
        else
        {
            SetZoomStop();
        }
    }

    public void AttackEffect(int stopTime = 2, int shake = 4)
    {
        SetTimeStop(stopTime);
        Shake(shake);
    }
}
