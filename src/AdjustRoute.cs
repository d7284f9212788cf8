/*
 * Fits a particle route marker between two points by scaling the object and matching the particle
 * start size and lifetime to that scale. SetRoute picks a branch from _routeType: FixedWidth
 * stretches local Z by the distance and moves the object, FixedHeight sets X from the formation
 * view width, and Normal leaves the transform alone. Each branch ends by setting lifetime from a
 * height base. Awake must run before SetRoute, because both helpers loop over the cached particle
 * systems.
 */
using GalvaTra;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class AdjustRoute : MonoBehaviour {
    public enum RouteType
    {
        Normal,
        FixedWidth,
        FixedHeight
    }
    /// <summary>
    /// Set in the inspector; Normal skips both scaling branches and only sets the lifetime from the
    /// 400 base, which gives 3.
    /// </summary>
    public RouteType _routeType;

    private ParticleSystem[] systems;

    private float _constHeight = 400f;
    private float _constWidth = 30f;

    private void Awake()
    {
        systems = this.GetComponentsInChildren<ParticleSystem>();    
    }

    private void SetArrowWidth(float width = 30f)
    {
        // With the default width of 30 this gives 1.23; a width of 60 gives 2.46.
        var w = 1.23f * width / _constWidth;
        for (int i = 0; i < systems.Length; i++)
        {
            ParticleSystem ps = systems[i];
            if (ps != null)
            {
                ps.startSize = w;
            }
        }
    }

    private void SetStartLifetime(float height)
    {
        // A height of 400 gives a lifetime of 3, and 800 gives 6.
        var st = height * 3f/ _constHeight;
        for (int i = 0; i < systems.Length; i++)
        {
            ParticleSystem ps = systems[i];
            if (ps != null)
            {
                ps.startLifetime = st;
            }
        }
    }
    /// <summary>
    /// アジャスト航路
    /// </summary>
    /// <param name="endPos">終了位置</param>
    /// <param name="startPos">開始位置</param>
    /// <param name="fm">機編成</param>
    /// <param name="dir">方向</param>
    public void SetRoute(Vector3 endPos, Vector3 startPos, PlaneFormation fm, AttackDirction dir)
    {
        var height_base = _constHeight;
        if (_routeType == RouteType.FixedWidth)
        {
            float distance = 0;
            distance = Vector3.Distance(endPos, startPos);
            // Z scale is distance over 400, so an 800-unit route scales Z to 2 and its lifetime
            // base becomes 800, which gives 6.
            float _localYValue = distance / _constHeight;
            this.transform.localScale = new Vector3(1f, 1f, _localYValue);

            // Y is flattened to 0, and the object moves half the distance from endPos: along +Z
            // for front, +X for left, otherwise -X.
            Vector3 temp = new Vector3(endPos.x,0f,endPos.z);
            if (dir == AttackDirction.front)
            {
                temp.z += distance / 2f;
            } else if (dir == AttackDirction.left)
            {
                temp.x += distance / 2f;
            }
            else
            {
                temp.x -= distance / 2f;
            }
            this.transform.position = temp;
            height_base = distance;
        }
        else if (_routeType == RouteType.FixedHeight)
        {
            SetArrowWidth(fm != null ? fm.PlaneFMViewWidth : _constWidth);
            Vector3 temp = Vector3.one;
            if (fm != null)
            {
                float _width = fm.PlaneFMViewWidth;
                // A view width of 60 gives an X scale of 2; with no formation X stays 1.
                temp.x = _width / _constWidth;
            }
            if(dir == AttackDirction.front)
                temp.z = 1.25f;
            else
                temp.z = 1f;
            this.transform.localScale = temp;
            // Front routes get a lifetime base of 500 (400 × 1.25); other directions keep 400.
            height_base *= temp.z;
        }
        SetStartLifetime(height_base);
    }
}
