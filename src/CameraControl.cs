/*
 * Drives a touch-controlled camera rig made of this object's transform (the root) and cameraAxisT,
 * whose local offset sets the viewing distance. Gesture callbacks from the TouchListener base pan
 * the root on swipe, change the distance on pinch, and on twist either yaw the root or orbit the
 * axis along an ellipse. When a touch starts, a finger lifts or a pinch ends, DOTween tweens ease
 * the root toward the last drag target and then back inside rectangular bounds, and snap the zoom
 * back to a rest range. FixedUpdate adds an idle auto-orbit and refreshes the selection component
 * about every 0.2 seconds. Awake must run before any gesture handler because it caches the root
 * transform.
 */
using UnityEngine;
using DG.Tweening;

//负责摄像机视角移动控制
public class CameraControl : TouchListener
{
    /// <summary>
    /// Its local position is treated as the camera offset: Distance rescales it and normalized()
    /// zeroes it. Its first child is where SelectObject is looked up and where SceneBlur is added.
    /// </summary>
    public Transform cameraAxisT; //摄像机枢轴节点
    /// <summary>
    /// Set to Time.time plus the duration by MoveTo, and to the current time on each drag.
    /// </summary>
    [HideInInspector] public float FocusTime; //特写时间
    public Transform cameraT; //场景摄像机,暂时用此来播放摄像机动画
    #region 是否开启各项功能
    /// <summary>
    /// Every gesture handler checks this master switch. On_Twist sets IsTwist before checking it.
    /// The other flags gate pan, pinch and twist separately.
    /// </summary>
    public bool EnableControl = true;
    public bool EnableMove = true;
    public bool EnableZoom = true;
    public bool EnableRotate = true;
    #endregion

    private bool isTwist;

    private CameraControl()
    {
    }

    public bool IsTwist
    {
        get { return isTwist; }
        set { isTwist = value; }
    }

    private Transform thisT;
    /// <summary>
    /// Distance from the axis to the root, measured along the axis's forward direction. OnMouseMove
    /// uses it as the screen-to-world depth, and GetThisTDepth refreshes it.
    /// </summary>
    private float depth;
    /// <summary>
    /// Where AdjustPos eases the root. Drags set it, clamped to the minPos/maxPos box, and MoveTo
    /// sets it as well.
    /// </summary>
    private Vector3 targetPos = Vector3.zero;

    public float inertiaDuration = 1f; //拖动后惯性动画持续时间

    //向量
    private Vector3 fromCameraToThisT = Vector3.zero;
    private Vector3 pos = Vector3.zero;
    private Vector3 lastPos = Vector3.zero;

    //----------------------
    public float zoomSpeed = 20f; //缩放速度
    //----------------------

    public float xSpeed = 5f; //相机绕着x轴旋转速度
    public float ySpeed = 5f; //相机绕着y轴旋转速度

    public float yMinLimit = 20; //相机绕着x轴旋转上限角度
    public float yMaxLimit = 70; //相机绕着x轴旋转下限角度

    public float xMinLimit = 30; //相机绕着y轴旋转左侧上限角度
    public float xMaxLimit = 220; //相机绕着y轴旋转右侧下限角度

    public float x = 0.0f; //相机绕着x轴旋转角度
    public float y = 0.0f; //相机绕着y轴旋转角度

    public float _distance = 70.0f; //摄像机与目标对象之间的距离
    /// <summary>
    /// minDistance and maxDistance are the rest range that AdjustZoom snaps back to after a pinch.
    /// minDisLimit and maxDisLimit are the hard clamp the Distance setter applies while pinching.
    /// </summary>
    public float minDistance = 40; //最小距离
    public float maxDistance = 70; //最大距离

    public float minDisLimit = 15;
    public float maxDisLimit = 100;

    //可移动范围（矩形范围）
    private float minPosY = 10f; //相机与被相机照射表面距离

    /// <summary>
    /// These four values are used only to draw the red gizmo rectangle.
    /// </summary>
    private float minDisX = -50f; //相机能到达的范围
    private float maxDisX = 40f; //相机能到达的范围
    private float minDisZ = -60f; //相机能到达的范围
    private float maxDisZ = 50f; //相机能到达的范围

    //当缩放后中心点的半径
    public float minPosX = -30f;

    /// <summary>
    /// The mid values are the trigger bounds for AdjustMove. Past midMinX or midMaxX, x is pulled
    /// in to minPosX or maxPosX. On z, the value is pulled back to midMinZ or midMaxZ themselves.
    /// </summary>
    public float midMinX = -40f;

    public float maxPosX = 20f;

    public float midMaxX = 30f;

    public float minPosZ = -40f;

    public float midMinZ = -50f;

    public float maxPosZ = 30f;

    public float midMaxZ = 40f;

    public bool showGizmo = true;
    /// <summary>
    /// Setting clamps the value to [minDisLimit, maxDisLimit] and at once rescales the axis offset
    /// to that length, keeping its direction. For example, offset (0,30,-40) set to 25 becomes
    /// (0,15,-20). A zero offset has no direction, so only the stored value changes.
    /// </summary>
    public float Distance
    {
        get
        {
            return _distance;
        }
        set
        {
            _distance = value;
            _distance = Mathf.Clamp(_distance, minDisLimit, maxDisLimit);
            if(cameraAxisT.localPosition != Vector3.zero)
            {
                cameraAxisT.localPosition = cameraAxisT.localPosition.normalized * _distance;
            }   
        }
    }

    private void Awake()
    {
        thisT = transform;
        if(cameraAxisT != null)
        {
            // Dividing the offset's y by its normalized y gives the offset length when y is
            // nonzero: (0,30,-40) gives 30 / 0.6 = 50, which the setter then clamps.
            Distance = cameraAxisT.localPosition.y / cameraAxisT.localPosition.normalized.y;
            // GetChild(0) needs the axis to have at least one child. The cached SelectObject is
            // toggled in FixedUpdate.
            _SelectObject = cameraAxisT.GetChild(0).GetComponent<SelectObject>();
        }
        // Starts the idle timer, so auto-orbit waits AutoRotateTime seconds after load.
        ResetRotate();
    }

    /// <summary>
    /// Orbit angle in radians, used by RotateAround. With the default radii, -π/4 maps to about
    /// (-28.3, y, 56.6).
    /// </summary>
    public float CurrentAngle = -Mathf.PI / 4;
    /// <summary>
    /// MinR is the x semi-axis and MaxR the z semi-axis of the orbit ellipse.
    /// </summary>
    public float MinR = 40;
    public float MaxR = 80;
    public Vector3 LookAtPoint = Vector3.zero;
    public float RotateSpeed = 6.6f;
    private SelectObject _SelectObject;
    /// <summary>
    /// Chooses what a twist does: orbit the axis along the ellipse when true, or yaw the root when
    /// false.
    /// </summary>
    public bool RotateAroundZero = false;

    private float _UpdateSelectObjectTime;
    public void SetOutLineShader(int idx)
    {
        if(_SelectObject)
            _SelectObject.SetOutLineShader(idx);
    }

    public void SetBlur(bool blur)
    {
        // Finds or adds SceneBlur on the axis's first child, so the first call creates it. true
        // starts blurring in and false starts blurring out.
        SceneBlur blurComp = cameraAxisT.GetChild(0).GetComponent<SceneBlur>();
        if (blurComp == null)
        {
            blurComp = cameraAxisT.GetChild(0).gameObject.AddComponent<SceneBlur>();
        }
        if (blur == true)
        {
            blurComp.StartBlurIn();
        }
        else
        {
            blurComp.StartBlurOut();
        }
    }

    /// <summary>
    /// Idle seconds before FixedUpdate starts auto-orbiting; 0 turns auto-orbit off.
    /// </summary>
    public int AutoRotateTime;
    private float _LastRotateStopTime;
    public void ResetRotate()
    {
        _LastRotateStopTime = Time.fixedTime;
    }
    
    /// <summary>
    /// Moves the root onto the axis's world pose and zeroes the axis offset. After this, the
    /// Distance setter no longer moves the axis, because it skips a zero offset.
    /// </summary>
    public void normalized()
    {
        transform.position = cameraAxisT.position;
        transform.rotation = cameraAxisT.rotation;
        cameraAxisT.localPosition = Vector3.zero;
        cameraAxisT.localEulerAngles = Vector3.zero;
    }

    public Animation AddAnimation(string aniPath, string name)
    {
        Animation ani = cameraT.GetComponent<Animation>();
        if (ani == null)
        {
            ani = cameraT.gameObject.AddComponent<Animation>();
        }
        // A clip is loaded only when no clip is registered under this name. Later calls with the
        // same name reuse it even if aniPath differs.
        if (ani.GetClip(name) == null)
        {
            AnimationClip clip = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.LoadAsset<AnimationClip>("Common/Animations/Shared/" + aniPath, true);
            ani.AddClip(clip, name);
        }
        return ani;
    }

    public void PlayAnimation(string aniPath, string aniName)
    {
        Animation ani = AddAnimation(aniPath, aniName);
        ani.Play(aniName);
    }

    public void PlayAnimation(string ani)
    {
        // Plays only clips that were already added. Unlike the two-argument overload, it neither
        // creates the component nor loads a clip.
        Animation animation = cameraT.GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play(ani);
        }
    }
    
    private void OnDrawGizmos()
    {
        if (showGizmo)
        {
            // All three rectangles lie at height minPosY. Green is the pan clamp box, red is the
            // minDis/maxDis box, and blue is AdjustMove's mid trigger box.
            Vector3 left_left_bottom = new Vector3(minPosX, minPosY, minPosZ);
            Vector3 left_right_bottom = new Vector3(minPosX, minPosY, maxPosZ);
            Vector3 right_front_bottom = new Vector3(maxPosX, minPosY, maxPosZ);
            Vector3 right_right_bottom = new Vector3(maxPosX, minPosY, minPosZ);

            Vector3 left_left_bottom_dis = new Vector3(minDisX, minPosY, minDisZ);
            Vector3 left_right_bottom_dis = new Vector3(minDisX, minPosY, maxDisZ);
            Vector3 right_front_bottom_dis = new Vector3(maxDisX, minPosY, maxDisZ);
            Vector3 right_right_bottom_dis = new Vector3(maxDisX, minPosY, minDisZ);

            Vector3 left_front_bottom = new Vector3(midMinX, minPosY, midMinZ);
            Vector3 left_back_bottom = new Vector3(midMinX, minPosY, midMaxZ);
            Vector3 right_back_bottom = new Vector3(midMaxX, minPosY, midMaxZ);
            Vector3 right_front_bottom_jiao = new Vector3(midMaxX, minPosY, midMinZ);


            Gizmos.color = Color.green;
            Gizmos.DrawLine(left_left_bottom, left_right_bottom);
            Gizmos.DrawLine(left_right_bottom, right_front_bottom);
            Gizmos.DrawLine(right_front_bottom, right_right_bottom);
            Gizmos.DrawLine(right_right_bottom, left_left_bottom);

            Gizmos.color = Color.red;
            Gizmos.DrawLine(left_left_bottom_dis, left_right_bottom_dis);
            Gizmos.DrawLine(left_right_bottom_dis, right_front_bottom_dis);
            Gizmos.DrawLine(right_front_bottom_dis, right_right_bottom_dis);
            Gizmos.DrawLine(right_right_bottom_dis, left_left_bottom_dis);

            Gizmos.color = Color.blue;
            Gizmos.DrawLine(left_front_bottom, left_back_bottom);
            Gizmos.DrawLine(left_back_bottom, right_back_bottom);
            Gizmos.DrawLine(right_back_bottom, right_front_bottom_jiao);
            Gizmos.DrawLine(right_front_bottom_jiao, left_front_bottom);

            Gizmos.color = Color.magenta;
            if (thisT && cameraAxisT)
            {
                Gizmos.DrawLine(cameraAxisT.position, thisT.position);
            }
        }
    }

    public void StopAnimation()
    {
        // Kills running DOTween tweens on the root and the axis without jumping them to their end
        // values. The Animation component is not touched.
        thisT.DOKill(false);
        cameraAxisT.DOKill(false);
    }

    public override bool On_Pinch(Gesture gesture)
    {
        if (EnableControl && EnableZoom && gameObject.activeInHierarchy)
        {
            if (gesture.touchCount == 2)
            {
                // A positive deltaPinch shrinks the distance. For example, 10 × 0.02 s × zoomSpeed
                // 20 takes 4 units off, and the setter clamps the result.
                Distance -= gesture.deltaPinch * Time.deltaTime * zoomSpeed;
            }
        }
        return true;
    }

    public override bool On_PinchEnd(Gesture gesture)
    {
        if (EnableControl && EnableZoom && gameObject.activeInHierarchy)
        {
            if (gesture.touchCount == 2)
            {
                AdjustZoom();
            }
        }
        return true;
    }

    public override bool On_TouchUp(Gesture gesture)
    {
        // When a single finger lifts, the root eases to the last drag target and then back into
        // bounds.
        if (EnableControl && gameObject.activeInHierarchy && gesture.touchCount == 1)
        {
            if (EnableMove)
            {
                AdjustPos();
            }
        }
        return true;
    }

    public override bool On_TouchStart(Gesture gesture)
    {
        if (EnableControl && EnableMove && gameObject.activeInHierarchy)
        {
            // A two-finger start leaves the root alone. Any other touch count restarts AdjustPos,
            // which also halts a tween that is already easing the root.
            if (gesture.touchCount == 2){ }
            else
            {
                AdjustPos();
            }
        }
        return true;
    }

    public Vector3 GetCameraAroundPosition(float ag)
    {
        // `this == null` relies on Unity's overloaded equality, which reports a destroyed
        // component as null. Both failure cases return Vector3.zero.
        if(cameraAxisT == null || this == null)
        {
            if (cameraAxisT == null)
            {
                GalvaTra.UnityAllSceneSingleton<GalvaTra.DebugInfo>.Instance.Log("cameraAxisT is null", GalvaTra.DebugInfo.LogLevel.Error);
            }
            else
            {
                GalvaTra.UnityAllSceneSingleton<GalvaTra.DebugInfo>.Instance.Log("CameraControl is null", GalvaTra.DebugInfo.LogLevel.Error);
            }
            return Vector3.zero;
        }
            float vy = cameraAxisT.position.y;
        // The ellipse is centred on the world origin at the axis's current height: x =
        // MinR·sin(ag) and z = MaxR·cos(ag), so ag = 0 gives (0, y, MaxR).
        return new Vector3(MinR * Mathf.Sin(ag), vy, MaxR * Mathf.Cos(ag));
    }

    public void RotateAround(float angle)
    {
        if (cameraAxisT != null)
        {
            // The angle arrives in degrees and is converted to radians, so 90 adds π/2. The axis
            // is then placed in world space and turned toward LookAtPoint, regardless of where the
            // root is.
            CurrentAngle += angle * Mathf.PI / 180;
            cameraAxisT.position = GetCameraAroundPosition(CurrentAngle);
            cameraAxisT.rotation = Quaternion.LookRotation(LookAtPoint - cameraAxisT.position);
        }
    }
    void FixedUpdate()
    {
        // Auto-orbit starts once fixed time passes the last stop plus AutoRotateTime. Each step
        // adds fixedDeltaTime × RotateSpeed degrees, so RotateSpeed is degrees per second.
        if (AutoRotateTime != 0 && Time.fixedTime > _LastRotateStopTime + AutoRotateTime)
        {
            RotateAround(Time.fixedDeltaTime * RotateSpeed);
        }
        // update every 0.2 second
        if(_SelectObject != null && GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance != null)
        {
            // Re-enables or disables the selection component from the scene state at most once per
            // 0.2 s of fixed time.
            if (Time.fixedTime > _UpdateSelectObjectTime + 0.2f)
            {
                _UpdateSelectObjectTime = Time.fixedTime;
                _SelectObject.enabled = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene.IsInSelectedState();
            }
        }
    }

    public override bool On_Twist(Gesture gesture)
    {
        // Raised before the enable checks, so IsTwist becomes true even when rotation is disabled.
        isTwist = true;
        if (EnableControl)
        {
            if (EnableRotate && gameObject.activeInHierarchy)
            {
                if (RotateAroundZero)
                {
                    RotateAround(gesture.twistAngle);
                    // Restarting the idle timer keeps auto-orbit from resuming until
                    // AutoRotateTime seconds after the last twist.
                    _LastRotateStopTime = Time.fixedTime;
                }
                else
                {
                    Vector3 angle = transform.localEulerAngles;
                    angle.y += gesture.twistAngle;
                    // The C# remainder keeps the sign: 370 becomes 10, while -10 stays -10.
                    angle.y = angle.y % 360;
                    transform.localEulerAngles = angle;
                }
            } 
        }
        return true;
    }

    public override bool On_Swipe(Gesture gesture)
    {
        if (EnableControl && EnableMove)
        {
            if (gameObject.activeInHierarchy)
            {
                if (gesture.touchCount > 1)
                {
                    // A multi-touch swipe is reported as unhandled, and no pan happens.
                    return false;
                }
                GetThisTDepth();
                pos = gesture.position;
                // The previous finger position is rebuilt by subtracting this frame's delta from
                // the current position.
                lastPos = gesture.position - gesture.deltaPosition;
                OnMouseMove(pos, lastPos, gesture.swipeVector.magnitude);
            }
        }
        return true;
    }

    private void GetThisTDepth()
    {
        // Recomputes only when the root-to-axis vector changes. Depth is that vector's projection
        // on the axis's forward direction, so a root 50 units straight ahead gives 50.
        if (thisT.position - cameraAxisT.position != fromCameraToThisT)
        {
            fromCameraToThisT = thisT.position - cameraAxisT.position;
            depth = Mathf.Abs(Vector3.Dot(cameraAxisT.forward, fromCameraToThisT));
        }
    }

    public void MoveTo(Vector3 pos, float time)
    {
        FocusTime = Time.time + time;
        thisT.DOKill(false);
        if (time > 0)
        {
            // SetUpdate(true) makes the tween ignore Time.timeScale. targetPos changes only when
            // the tween completes, so a killed tween leaves the old target.
            transform.DOMove(pos, time).SetUpdate(true).OnComplete(() =>
            {
                targetPos = pos;
                AdjustPos();
            });
        }
        else
        {
            transform.position = pos;
            targetPos = pos;
            AdjustPos();
        }
    }

    private void OnMouseMove(Vector3 pos, Vector3 lastPos, float swipeLength)
    {
        // Any running settle or zoom tween is cancelled, so the drag moves the root directly.
        thisT.DOKill(false);
        cameraAxisT.DOKill(false);
        if (EnableControl)
        {
            if (gameObject.activeInHierarchy)
            {
                if (Camera.main != null)
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(pos.x, pos.y, depth));
                    lastPos = Camera.main.ScreenToWorldPoint(new Vector3(lastPos.x, lastPos.y, depth));
                    Vector3 floatV, moveVector;

                    Vector3 fromEye = cameraAxisT.position;
                    // floatV is where the ray from the axis through lastPos meets the plane y = 0.
                    // Solving lastPos + t(eye - lastPos) for y = 0 gives t = -lastPos.y / (eye.y -
                    // lastPos.y).
                    floatV = new Vector3((fromEye.x - lastPos.x) * -lastPos.y / (cameraAxisT.position.y - lastPos.y) + lastPos.x, 0,
                        (cameraAxisT.position.z - lastPos.z) * -lastPos.y / (cameraAxisT.position.y - lastPos.y) + lastPos.z);
                    moveVector = cameraAxisT.position - pos;
                    // Slides that ground point parallel to (eye - pos) up to height pos.y, so pos
                    // - floatV becomes the drag displacement at the finger's height. Equal pos and
                    // lastPos land back on pos and give zero.
                    floatV = new Vector3(moveVector.x * (pos.y - floatV.y) / moveVector.y + floatV.x, pos.y,
                        moveVector.z * (pos.y - floatV.y) / moveVector.y + floatV.z);
                    moveVector = pos - floatV;
                    // The displacement itself is clamped with the minPos/maxPos bounds, and the
                    // root moves by that clamped step. Only targetPos is clamped again, so the
                    // root can leave the box until AdjustPos eases it back.
                    moveVector.x = Mathf.Clamp(moveVector.x, minPosX, maxPosX);
                    moveVector.z = Mathf.Clamp(moveVector.z, minPosZ, maxPosZ);

                    // The root moves opposite to the finger, so the scene follows the drag.
                    targetPos = thisT.position - moveVector;
                    targetPos.x = Mathf.Clamp(targetPos.x, minPosX, maxPosX);
                    targetPos.z = Mathf.Clamp(targetPos.z, minPosZ, maxPosZ);
                    thisT.position += -moveVector;
                    FocusTime = Time.time;
                }
            }
        }
    }
    private void AdjustZoom()
    {
        cameraAxisT.DOKill(false);
        thisT.DOKill(false);
        // Each snap threshold sits halfway between a hard limit and its rest value. With the
        // defaults, a distance under 15 + (40 - 15)/2 = 27.5 snaps to 40, one over 100 + (70 -
        // 100)/2 = 85 snaps to 70, and anything between is kept.
        if (Distance < minDisLimit + (minDistance - minDisLimit) / 2f)
        {
            // The setter rescales the offset before the tween target is computed from the updated
            // axis position.
            Distance = minDistance;
            // The snap target keeps the current direction from the pivot to the axis.
            Quaternion qua = Quaternion.LookRotation(thisT.position - cameraAxisT.position);
            Vector3 dir = new Vector3(0, 0, -Distance);
            Vector3 position = qua * dir + thisT.position;
            cameraAxisT.DOMove(position, 1.2f).SetUpdate(true).SetEase(Ease.OutQuart);
        }
        else if (Distance > maxDisLimit + (maxDistance - maxDisLimit) / 2f)
        {
            Distance = maxDistance;
            Quaternion qua = Quaternion.LookRotation(thisT.position - cameraAxisT.position);
            Vector3 dir = new Vector3(0, 0, -Distance);
            Vector3 position = qua * dir + thisT.position;
            cameraAxisT.DOMove(position, 1.2f).SetUpdate(true).SetEase(Ease.OutQuart);
        }
    }

    //如果移动出范围了，直接回归设定好的固定位置上
    private void AdjustPos()
    {
        // Kills the root's tweens first, including an unfinished AdjustMove. It then eases to
        // targetPos over 0.5 s and chains AdjustMove.
        thisT.DOKill(false);
        thisT.DOMove(targetPos, 0.5f).SetUpdate(true).SetEase(Ease.OutQuart).OnComplete(() =>
        {
            AdjustMove();
        });
    }

    private void AdjustMove()
    {
        thisT.DOKill(false);
        Vector3 position = thisT.position;
        // Each axis is handled separately, and only when it is past a mid bound. For example, x =
        // -45 is below midMinX -40 and goes to minPosX -30, while x = -35 is left alone.
        if (thisT.position.x < midMinX)
        {
            position.x = minPosX;
        }
        else
        {
            if (thisT.position.x > midMaxX)
            {
                position.x = maxPosX;
            }
        }

        // On z the result is the mid bound itself, so z = 45 goes to midMaxZ 40.
        if (thisT.position.z < midMinZ)
        {
            position.z = midMinZ;
        }
        else
        {
            if (thisT.position.z > midMaxZ)
            {
                position.z = midMaxZ;
            }
        }

        thisT.DOMove(position, 1.2f).SetUpdate(true).SetEase(Ease.OutQuart); ;
    }

    public override bool On_SwipeEnd(Gesture gesture)
    {
        if (EnableControl && gameObject.activeInHierarchy)
        {
            // Returns true only when a multi-touch swipe ends with rotation enabled. Every other
            // case, including disabled control, returns false.
            if (gesture.touchCount > 1 && EnableRotate)
            {
                return true;
            }
        }
        return false;
    }
}
