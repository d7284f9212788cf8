/*
 * Connects a UI panel's object to Lua: every Invoke overload and lifecycle hook sends a function
 * name, optionally with arguments, to the single Lua entry "UILuaBridgeInvoke" along with this
 * bridge. The rest are helpers Lua can call. They find a child's main UI control, convert points
 * between world, screen and canvas space, place an off-screen target's indicator on a rectangle
 * border, and play or sample legacy Animation clips. Most coordinate helpers read a Canvas on this
 * same object to choose a camera, using null for Screen Space Overlay and the canvas worldCamera
 * otherwise. The animation helpers return the longest remaining play time, which a caller can wait
 * on.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using GalvaTra;

public class UILuaBridge : LuaBridge
{
    public UILuaBridge()
        : base()
    {

    }

    /// <summary>
    /// Order sets priority: the first name here that matches a component's type name wins, whatever
    /// the component order on the object, so an object with both Image and Button returns the
    /// Button.
    /// </summary>
    private static string[] _ctrlNames = new string[] { "Tab", "Button", "SuperText", "Text", "InputField", "Toggle", "Slider", "ScrollBar", "Dropdown", "Image", "RawImage", "ProgressBar", "Switch" };

    /// <summary>
    /// The path is resolved under this transform. Type names are compared exactly, so a subclass
    /// with a different name is not matched. A child with no listed control returns its
    /// RectTransform, and a missing child is logged and gives null.
    /// </summary>
    public Component GetMainComponent(string namePath)
    {
        Transform child = transform.Find(namePath);

        // Find特殊处理
        if (child)
        {
            UIBehaviour[] comps = child.GetComponents<UIBehaviour>();
            for (int i = 0; i < _ctrlNames.Length; i++)
            {
                string ctrlName = _ctrlNames[i];

                for (int j = 0; j < comps.Length; j++)
                {
                    UIBehaviour comp = comps[j];

                    if (ctrlName == comp.GetType().Name)
                    {
                        return comp;
                    }
                }

            }

            return child.GetComponent<RectTransform>();
        }
        else
        {
            Util.Log("没有找到" + namePath);
        }
        return null;
    }

    //UILuaBridge必须通过Lua调用
    new public void Invoke(string name)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name);
    }

    new public void Invoke(string name, object param1)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1);
    }

    new public void Invoke(string name, object param1, object param2)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2);
    }

    new public void Invoke(string name, object param1, object param2, object param3)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2, param3);
    }

    new public void Invoke(string name, object param1, object param2, object param3, object param4)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2, param3, param4);
    }

    new public void Invoke(string name, object param1, object param2, object param3, object param4, object param5)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2, param3, param4, param5);
    }

    new public void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2, param3, param4, param5, param6);
    }

    new public void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2, param3, param4, param5, param6, param7);
    }

    new public void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8)
    {
        LuaBridge.Invoke("UILuaBridgeInvoke", this, name, param1, param2, param3, param4, param5, param6, param7, param8);
    }


    //固定函数
    override protected void LuaUpdate()
    {
        Invoke("Update");
    }
    override protected void LuaFixedUpdate()
    {
        Invoke("FixedUpdate");
    }
    override protected void LuaUpdatePerSecond()
    {
        Invoke("UpdatePerSecond");
    }

    public void close()
    {
        Invoke("close");
    }

    /// <summary>
    /// A fresh SpriteState replaces the button's whole state, so any sprite whose name is null or
    /// empty ends up unset rather than kept.
    /// </summary>
    public void SetBtnSpriteState(Button btn, string hightIcon, string pressIcon, string disabledIcon)
    {
        if (btn != null)
        {
            SpriteState tempState; // 创建变量。
            tempState = new SpriteState();

            Sprite sp = null;
            if (!string.IsNullOrEmpty(pressIcon))
            {
                sp = ResourcesManager.Instance.LoadSprite(pressIcon);
                tempState.pressedSprite = sp;
            }
            if (!string.IsNullOrEmpty(disabledIcon))
            {
                sp = ResourcesManager.Instance.LoadSprite(disabledIcon);
                tempState.disabledSprite = sp;
            }
            btn.spriteState = tempState;     //将更改后的序列状态重新赋值给按钮。
        }
    }

    /// <summary>
    /// Returns Vector2.zero for a null subObj. With an overlay canvas or no worldCamera, the
    /// object's world position is passed on unchanged as the screen point; otherwise it is
    /// projected through the canvas camera first.
    /// </summary>
    public Vector2 GetLocalPositionInRectangle(GameObject subObj, Transform parentTran)
    {
        if (subObj != null)
        {
            // Needs a Canvas on this same object.
            Canvas canvas = transform.GetComponent<Canvas>();
            Camera worldCamera = null;
            if (canvas.renderMode != RenderMode.ScreenSpaceOverlay)
            {
                worldCamera = canvas.worldCamera;
            }
            Vector3 screenPoint = subObj.transform.position;

            if (worldCamera != null)
            {
                screenPoint = RectTransformUtility.WorldToScreenPoint(worldCamera, screenPoint);
            }

            // The (Transform, Vector3) overload gives the local point in the parent rect under any
            // canvas.
            return GetLocalPositionInRectangle(parentTran, screenPoint);
        }

        return Vector2.zero;
    }

    /// <summary>
    /// 根据物体的W坐标获取UI下得W坐标
    /// </summary>
    /// <param name="trans"></param>
    /// <returns></returns>
    public Vector3 GetWorldPosition(Transform trans)
    {
        Vector3 result = Vector3.zero;
        Transform curTrans = trans;
        RectTransform siblingComp = curTrans.GetComponent<RectTransform>();
        Vector3 dis = curTrans.position - UnityEngine.Camera.main.transform.position;
        float dotValue = Mathf.Abs(Vector3.Dot(UnityEngine.Camera.main.transform.forward, dis));
        Camera uiCamera = transform.GetComponent<Canvas>().worldCamera;
        Vector2 pos = RectTransformUtility.WorldToScreenPoint(uiCamera, siblingComp.position);
        result = UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(pos.x, pos.y, dotValue));
        return result;
    }

    /// <summary>
    /// 坐标转换
    /// </summary>
    /// <param name="parentTran"></param>
    /// <param name="screenPoint"></param>
    /// <returns></returns>
    public Vector2 GetLocalPositionInRectangle(Transform parentTran, Vector3 screenPoint)
    {
        RectTransform trans = parentTran as RectTransform;
        if (trans == null)
            trans = transform as RectTransform;

        Canvas canvas = transform.GetComponent<Canvas>();
        Camera worldCamera = null;
        Vector2 pos = Vector2.zero;
        worldCamera = canvas.worldCamera;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(trans, screenPoint, worldCamera, out pos))
        {
        }
        return pos;
    }

    /// <summary>
    /// The argument order separates this from the Vector2 overload, and the meaning of the result
    /// depends on the canvas: overlay gives a local point in the rect with z 0, any other mode
    /// gives a world point on the rect's plane.
    /// </summary>
    public Vector3 GetLocalPositionInRectangle(Vector3 screenPoint, Transform parentTran)
    {
        RectTransform trans = parentTran as RectTransform;
        if (trans == null)
            trans = transform as RectTransform;

        Vector3 pos = Vector3.zero;

        Canvas canvas = transform.GetComponent<Canvas>();
        Camera worldCamera = null;
        if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
        {
            Vector2 pos2 = Vector2.zero;
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(trans, screenPoint, worldCamera, out pos2))
            {
            }
            pos = pos2;
        }
        else
        {
            worldCamera = canvas.worldCamera;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(trans, screenPoint, worldCamera, out pos))
            {
            }
        }
        return pos;
    }

    /// <summary>
    /// Uses Camera.main, or else the first camera in allCameras, and resolves into this object's
    /// rect because the parent passed on is null.
    /// </summary>
    public Vector3 GetLocalPositionInRectangleByWorldPosition(Vector3 position)
    {
        Camera camera = Camera.main;
        if (camera == null)
            camera = Camera.allCameras[0];
        if (camera)
        {
            Vector3 screenPoint = camera.WorldToScreenPoint(position);
            // A point behind the camera has negative z; flipping x and y maps it to the mirrored
            // side of the screen instead of the side it projects onto.
            if (screenPoint.z < 0)
            {
                screenPoint.x = -screenPoint.x;
                screenPoint.y = -screenPoint.y;
            }
            return GetLocalPositionInRectangle(screenPoint, null);
        }
        return Vector3.zero;
    }

    /// <summary>
    /// 给出世界网格坐标得到对应的世界坐标
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="bGuideScene"></param>
    /// <returns></returns>
    public Vector3 GetWorldPositionInRectangleByWorldMapGrid(Vector2 grid, bool bGuideScene)
    {
        Vector3 position = Vector3.zero;

        if (bGuideScene)
        {
            position = CommonConfigManager.Instance.worldMapGuideData.WorldGrid_To_WorldPositionCenter(grid);
        }
        else
        {
            position = CommonConfigManager.Instance.worldMapData.WorldGrid_To_WorldPositionCenter(grid);
        }

        Vector3 result = Vector3.zero;

        Vector3 pos = RectTransformUtility.WorldToScreenPoint(Camera.main, position);

        Camera camera = null;
        Canvas canvas = GetComponentInParent<Canvas>();
        if (canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay)
        {
            if (canvas != null && canvas.worldCamera != null)
            {
                camera = canvas.worldCamera;
            }
            else
            {
                camera = Camera.main;
            }
        }

        //转换成UI下世界坐标
        RectTransformUtility.ScreenPointToWorldPointInRectangle(transform as RectTransform, pos, camera, out result);

        return result;
    }

    /// <summary>
    /// 给出世界网格坐标得到对应的UI坐标
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="bGuideScene">是否是引导格子</param>
    /// <returns></returns>
    public Vector3 GetLocalPositionInRectangleByWorldMapGrid(Vector2 grid, bool bGuideScene)
    {
        Vector3 position = Vector3.zero;
        if (bGuideScene)
        {
            position = CommonConfigManager.Instance.worldMapGuideData.WorldGrid_To_WorldPositionCenter(grid);
        }
        else
        {
            position = CommonConfigManager.Instance.worldMapData.WorldGrid_To_WorldPositionCenter(grid);
        }
        Camera camera = Camera.main;
        if (camera == null)
            camera = Camera.allCameras[0];

        Vector3 result = Vector3.zero;
        if (camera)
        {
            Vector3 pos = camera.WorldToScreenPoint(position);
            Vector2 location = Vector2.zero;
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform,
                pos, null, out location))
            {
                result = location;
            }
        }

        return result;
    }

    /// <summary>
    /// 获取指针指向世界坐标的交点信息
    /// </summary>
    /// <param name="size"></param>
    /// <param name="topOffset"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    public Vector3 GetCrossInfoByWorldPosition(Vector2 size, float topOffset, Vector3 position)
    {
        Vector3 result = Vector3.zero;
        Vector3 pos = GetLocalPositionInRectangleByWorldPosition(position);
        float left = -size.x / 2;
        float right = -left;
        float top = size.y / 2;
        float bottom = -top;

        if (pos.x >= left && pos.x <= right && pos.y >= bottom && pos.y <= top)
        {
            return result;
        }
        else
        {
            top -= topOffset;
            // In each quadrant, degy is the angle from the vertical axis to the corner and deg is
            // the angle to pos. If deg >= degy the ray hits the side edge, else the top or bottom.
            // For example, size (200,100) with pos (300,60): degy 63.43, deg 78.69, result (100,
            // 20).
            if (pos.x < 0)
            {
                if (pos.y < 0)
                {
                    float degy = Vector2.Angle(new Vector2(0, bottom), new Vector2(left, bottom));
                    float deg = Vector2.Angle(new Vector2(0, bottom), pos);

                    if (deg >= degy)
                    {
                        result.x = left;
                        result.y = left * Mathf.Tan((90 - deg) * Mathf.Deg2Rad);
                        result.z = 180 - deg;
                    }
                    else
                    {
                        result.x = bottom * Mathf.Tan(deg * Mathf.Deg2Rad);
                        result.y = bottom;
                        result.z = 180 - deg;
                    }
                }
                else if (pos.y >= 0)
                {
                    float degy = Vector2.Angle(new Vector2(0, top), new Vector2(left, top));
                    float deg = Vector2.Angle(new Vector2(0, top), pos);

                    if (deg >= degy)
                    {
                        result.x = left;
                        result.y = right * Mathf.Tan((90 - deg) * Mathf.Deg2Rad);
                        result.z = deg;
                    }
                    else
                    {
                        result.x = -top * Mathf.Tan(deg * Mathf.Deg2Rad);
                        result.y = top;
                        result.z = deg;
                    }
                }
            }
            else if (pos.x >= 0)
            {
                if (pos.y < 0)
                {
                    float degy = Vector2.Angle(new Vector2(0, bottom), new Vector2(right, bottom));
                    float deg = Vector2.Angle(new Vector2(0, bottom), pos);

                    if (deg >= degy)
                    {
                        result.x = right;
                        result.y = -right * Mathf.Tan((90 - deg) * Mathf.Deg2Rad);
                        result.z = deg - 180;
                    }
                    else
                    {
                        result.x = -bottom * Mathf.Tan(deg * Mathf.Deg2Rad);
                        result.y = bottom;
                        result.z = deg - 180;
                    }
                }
                else if (pos.y >= 0)
                {
                    float degy = Vector2.Angle(new Vector2(0, top), new Vector2(right, top));
                    float deg = Vector2.Angle(new Vector2(0, top), pos);

                    if (deg >= degy)
                    {
                        result.x = right;
                        result.y = right * Mathf.Tan((90 - deg) * Mathf.Deg2Rad);
                        result.z = -deg;
                    }
                    else
                    {
                        result.x = top * Mathf.Tan(deg * Mathf.Deg2Rad);
                        result.y = top;
                        result.z = -deg;
                    }
                }
            }

            // The quadrant angle is turned into the final z; in the example above z goes from
            // -78.69 to -168.69.
            result.z = result.z - 90;
        }

        return result;
    }

    /// <summary>
    /// Can be the receiver of an animation event on this object, and forwards the event's string to
    /// Lua.
    /// </summary>
    void OnAnimationEvent(string name)
    {
        Invoke("OnAnimationEvent", name);
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    /// <param name="anim"></param>
    /// <returns></returns>
    public float PlayAnimation(Animation anim)
    {
        return PlayAnimation(anim, false);
    }

    /// <summary>
    /// Reversing sets speed -1 and, at time 0, jumps to the clip end so the whole clip plays
    /// backwards; for a 2 second clip at time 0.5, forward gives 1.5 and reverse 0.5. A missing
    /// Animation component or clip gives 0.
    /// </summary>
    public float PlayAnimation(string name, bool bReverse)
    {
        Animation anim = GetComponent<Animation>();
        float _delay = 0;
        if (anim != null)
        {
            AnimationState state = anim[name];

            if (state != null)
            {
                float animTime = 0;
                if (bReverse)
                {
                    state.speed = -1;

                    if (state.time == 0)
                    {
                        state.time = state.clip.length;
                    }
                    animTime = state.time;
                }
                else
                {
                    state.speed = 1;
                    animTime = state.clip.length - state.time;
                }

                anim.Play(name);

                if (animTime > _delay)
                {
                    _delay = animTime;
                }
            }
        }
        return _delay;
    }

    //动画反转
    public float PlayAnimation(Animation anim, bool bReverse)
    {
        float _delay = 0;

        if (anim != null)
        {
            foreach (AnimationState state in anim)
            {
                float animTime = 0;
                if (bReverse)
                {
                    state.speed = -1;

                    if (state.time == 0)
                    {
                        state.time = state.clip.length;
                    }
                    animTime = state.time;
                }
                else
                {
                    state.speed = 1;
                    animTime = state.clip.length - state.time;
                }

                anim.Play(state.name);

                // Only clips whose wrapMode is Default count toward the delay; Loop and other
                // modes add nothing.
                if (state.clip.wrapMode == WrapMode.Default && animTime > _delay)
                {
                    _delay = animTime;
                }
            }
        }
        return _delay;
    }

    public float PlayAnimations(Component[] anims)
    {
        return PlayAnimations(anims, false);
    }

    /// <summary>
    /// Each component is cast to Animation, so anything else becomes null and adds 0; the result is
    /// the longest delay among them.
    /// </summary>
    public float PlayAnimations(Component[] anims, bool bReverse)
    {
        float _delay = 0;

        for (int i = 0; i < anims.Length; i++)
        {
            Component anim = anims[i];

            if (anim != null)
            {
                float d = 0;
                d = PlayAnimation(anim as Animation, bReverse);
                if (d > _delay)
                {
                    _delay = d;
                }
            }
        }

        return _delay;
    }

    /// <summary>
    /// A time of -1 means the clip's end; the object is posed at that time without starting
    /// playback.
    /// </summary>
    public void SampleAnimation(string name, float time)
    {
        Animation anim = GetComponent<Animation>();
        if (anim != null && anim[name] != null)
        {
            if (time == -1)
            {
                time = anim[name].length;
            }

            AnimationClip clip = anim.GetClip(name);
            clip.SampleAnimation(gameObject, time);
        }
    }
}
