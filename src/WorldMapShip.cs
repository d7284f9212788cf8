/*
 * Base world map ship. LoadUnit places the ship on its grid cell, swaps the model when the airship
 * id changes, and restarts movement from the server move info. ReMove fills Path from the way
 * points. DoMove works out how far the ship should already have gone since the move's start tick,
 * then tweens it along the rest of the route with DOTween, turning it and updating its grid cell
 * at each waypoint. State drives the wake effect, and IsShowPath creates or removes the drawn
 * route through PathPointManager. StopMove resets the path and state, and every finished move
 * calls OnMoveFinish, which reports to the scene's Lua bridge.
 */
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

/// <summary>
/// 大世界战船基类
/// </summary>
public class WorldMapShip : WorldMapUnit
{
    public enum ActionState
    {
        Idle,
        PrepareMove,
        Move,
    }
    public WorldMapShip()
    {
        UnitType = WorldMapUnitType.ship;
    }

    private ActionState _actionState;
    public ActionState State
    {
        get { return _actionState; }
        set
        {
            _actionState = value;
            // The wake effect is created the first time the ship enters Move and is reused
            // afterwards. It is lowered to y -4, turned to the current heading, and shown only
            // while the state is Move.
            if (_actionState == ActionState.Move && _MoveEffect == null)
            {
                _MoveEffect = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject,
                    "Prefabs/Effects/WorldMap/worldship_wave.prefab");
                Vector3 v3 = _MoveEffect.transform.localPosition;
                _MoveEffect.transform.localPosition = new Vector3(v3.x, -4, v3.z);

                OnChangeDir();
            }
            if (_MoveEffect)
                _MoveEffect.SetActive(_actionState == ActionState.Move);
        }
    }
    /// <summary>
    /// Total time for the current path. ReMove sets it and GetCurrentMoveRemainTime reads it.
    /// </summary>
    public uint CurrentPathMoveTime = 0;
    private GameObject _MoveEffect;
    protected PBMap.object_player _shipData;
    public PBMap.object_player ShipData { get { return _shipData; } }
    /// <summary>
    /// 路线点列表
    /// </summary>
    public List<Vector2> Path = new List<Vector2>();
    /// <summary>
    /// 是不是开启显示路线
    /// </summary>
    public bool IsShowPath
    {
        // True only when the manager exists and holds a path for this game object, so setting true
        // twice does not create a second route.
        get
        {
            return GalvaTra.UnityAllSceneSingleton<PathPointManager>.Instance
                && GalvaTra.UnityAllSceneSingleton<PathPointManager>.Instance.GetPath(gameObject) != null;
        }
        set
        {
            if (value)
            {
                if (!IsShowPath)
                {
                    CreatePath();
                }
            }
            else
            {
                if(GalvaTra.UnityAllSceneSingleton<PathPointManager>.Instance)
                    GalvaTra.UnityAllSceneSingleton<PathPointManager>.Instance.RemovePath(gameObject);
            }
        }
    }

    /// <summary>
    /// Fallback model used when the airship id has no level-up row.
    /// </summary>
    protected string prefab = "Prefabs/Scene/NewWorldIsland/CV_Essex_Small_01.prefab";
    public override void LoadUnit(object data)
    {
        var old = _shipData;
        this._shipData = data as PBMap.object_player;
        ThisID = _shipData.@base.objectId;

        bool bMove = false;
        Vector2 newPos = SceneUtility.ToVector2(_shipData.@base.pos);
        // The ship jumps to a new cell only when its grid position changed. bMove then forces the
        // move to restart below, even if the ship is already moving.
        if (newPos != GridPos)
        {
            GridPos = newPos;
            Vector3 pos = MapData.WorldGrid_To_WorldPositionCenter(GridPos);
            transform.position = pos;
            //设置航向
            Dir = (SpriteAnimation.DIR)_shipData.dir;
            bMove = true;
        }

        // A changed airship id means a different model, so the old one is destroyed and rebuilt.
        if (old != null && old.airshipId != _shipData.airshipId && EntityObject != null)
        {
            Object.DestroyImmediate(EntityObject);
            EntityObject = null;
        }
        if (EntityObject == null)
        {
            if (DataManager.battleship_model_levelup.ContainsKey(_shipData.airshipId))
            {
                var model = DataManager.battleship_model_levelup[_shipData.airshipId];
                var ship_item = DataManager.battleship_ship_base[model.shipid];
                prefab = "Prefabs/Scene/NewWorldIsland/" + ship_item.prefab_world + ".prefab";
            }
            EntityObject = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, prefab);
            EntityObject.layer = LayerManager.WorldMapUnit;
        }

        // Ids at or above the edit ship offset never move. An active move needs at least two way
        // points, and otherwise the ship stops.
        if (_shipData.@base.objectId < ConstTable.WorldMapEditShipIDOffset && _shipData.info != null && _shipData.info.way.Count > 1)
        {
            if (bMove || this.State != ActionState.Move)
            {
                ReMove(_shipData.info);
            }
        }
        else
            this.StopMove();
        base.LoadUnit(ShipData.@base);
    }

    protected override void OnChangeDir()
    {
        if (_MoveEffect != null)
        {
            // Each direction step is 45 degrees, so direction 3 gives a yaw of 135.
            uint degree = (uint)Dir * 45;
            Vector3 localEulerAngles = _MoveEffect.transform.localEulerAngles;
            localEulerAngles.y = degree;
            _MoveEffect.transform.localEulerAngles = localEulerAngles;
        }
    }

    public void ReMove(PBMap.move_info move_info)
    {
        if (move_info.way.Count > 1)
        {
            // StopMove clears the old path first so the new way points are not appended to it.
            this.StopMove();

            foreach (PBCommon.vector2 v in move_info.way)
            {
                Path.Add(SceneUtility.ToVector2(v));
            }
            // Time is path length over speed, rounded up. For example, length 250 at speed 100
            // gives 3.
            CurrentPathMoveTime = (uint)Mathf.CeilToInt(CalcCurrentPathLength() / move_info.speed);
            this.DoMove(move_info);
        }
    }

    public float CalcCurrentPathLength()
    {
        if (Path != null && Path.Count > 0)
        {
            float length = 0;
            Vector3 v1 = MapData.WorldGrid_To_WorldPositionCenter(Path[0]);
            // Sums the straight segments between cell centres. A single point or an empty path
            // gives 0.
            for (int i = 1; i < Path.Count; i++)
            {
                Vector3 v2 = MapData.WorldGrid_To_WorldPositionCenter(Path[i]);
                length += (v2 - v1).magnitude;
                v1 = v2;
            }
            return length;
        }
        return 0;
    }

    public uint GetCurrentMoveRemainTime()
    {
        if (ShipData.info != null && ShipData.info.speed > 0)
        {
            uint costTime = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime - this.ShipData.info.tick;
            // Elapsed time since the move's start tick is subtracted from the whole path time. An
            // end already passed gives 0 rather than an unsigned wrap.
            if (CurrentPathMoveTime > costTime)
                return CurrentPathMoveTime - costTime;
            else
                return 0;
        }
        else
            return 0;
    }

    protected virtual void DoMove(PBMap.move_info move_info)
    {
        PBCommon.vector2 start = move_info.way[0];
        PBCommon.vector2 end = move_info.way[move_info.way.Count - 1];
        // When start equals end there is no move and nothing happens.
        if (start != end)
        {
            Scene.LoadDynamicBlock(SceneUtility.ToVector2(start), false);
            Scene.LoadDynamicBlock(SceneUtility.ToVector2(end), true);
            #region DoTween动作
            uint deltaTick = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime - move_info.tick;
            // Distance already covered by now: speed times the ticks elapsed since the move
            // started.
            float selfdist = move_info.speed * deltaTick;  //走过的路程

            float dist = 0;
            List<PBCommon.vector2> way = move_info.way;

            bool b_TweenStart = false;
            List<Vector3> movePtList = new List<Vector3>();
            for (int i = 1; i < way.Count; i++)
            {
                Vector3 nextPt = MapData.WorldGrid_To_WorldPositionCenter(SceneUtility.ToVector2(way[i]));
                if (b_TweenStart)
                {
                    Vector3 curPt = movePtList[movePtList.Count - 1];
                    movePtList.Add(nextPt);
                    dist += (nextPt - curPt).magnitude;
                    continue;
                }
                Vector3 lastPt = MapData.WorldGrid_To_WorldPositionCenter(SceneUtility.ToVector2(way[i - 1]));
                float gridDist = (nextPt - lastPt).magnitude;
                // Whole segments are skipped until the covered distance falls inside one. Example:
                // if earlier segments sum to 100, this one is 50 long and selfdist is 120, the
                // first tween point lies 20 along it and dist becomes 30, the rest of this
                // segment; later segments then add to dist.
                if (dist + gridDist >= selfdist)
                {
                    movePtList.Add(lastPt + (selfdist - dist) * (nextPt - lastPt).normalized);
                    b_TweenStart = true;
                    dist = dist + gridDist - selfdist;
                    // When the covered distance ends exactly on a point, that point is not added
                    // twice.
                    if (dist > 0)
                    {
                        movePtList.Add(nextPt);
                    }
                }
                else
                {
                    dist += gridDist;
                }
            }

            // Two or more points tween over the remaining distance at the move's speed. One point
            // or none means the move is already over, so the ship is placed at that point or at
            // the end cell and finished at once.
            if (movePtList.Count > 1)
            {
                State = ActionState.Move;
                transform.position = movePtList[0];
                Dir = PostionToDir(movePtList[0], movePtList[1]);

                transform.DOPath(movePtList.ToArray(), dist / move_info.speed, PathType.Linear, PathMode.Full3D)
                    .OnWaypointChange((index) =>
                        {
                            // At each waypoint the ship turns toward the next point and updates
                            // its grid cell.
                            if (index + 1 < movePtList.Count)
                            {
                                Dir = PostionToDir(movePtList[index], movePtList[index + 1]);
                            }
                            if (index >= 0 && index < movePtList.Count)
                            {
                                GridPos = MapData.WorldPosition_To_WorldGrid(movePtList[index]);
                            }
                        })
                    .SetEase(Ease.Linear).OnComplete(() =>
                        {
                            UpdateGridPos(MapData.WorldPosition_To_WorldGrid(movePtList[movePtList.Count - 1]));
                            StopMove();
                            OnMoveFinish();
                        });
            }
            else if (movePtList.Count == 1)
            {
                UpdateGridPos(MapData.WorldPosition_To_WorldGrid(movePtList[0]));
                StopMove();
                OnMoveFinish();
            }
            else if (movePtList.Count == 0)
            {
                UpdateGridPos(MapData.WorldPosition_To_WorldGrid(MapData.WorldGrid_To_WorldPositionCenter(SceneUtility.ToVector2(end))));
                StopMove();
                OnMoveFinish();
            }
            #endregion
        }
    }

    /// <summary>
    /// 移动结束回调函数
    /// <param name="bBySppedUp"> bBySppedUp 由加速触发 </param>
    /// </summary>
    public void OnMoveFinish(bool bBySppedUp = false)
    {
        Scene.GetSceneLuaBridge().Invoke("OnMoveFinish", this, bBySppedUp);
    }

    /// <summary>
    /// 停止移动
    /// </summary>
    public virtual void StopMove()
    {
        if (Scene)
        {
            Scene.OnShipStopMove(this);
        }
        // Kills the running tween so that its OnComplete does not fire after a stop.
        transform.DOKill();
        Path.Clear();
        State = ActionState.Idle;
        // Setting Idle above also hides the wake effect.
        IsShowPath = false;
    }

    /// <summary>
    /// 到达目的地
    /// </summary>
    public virtual void FinishMove()
    {
        // Jumps straight to the last path point. An empty path does nothing.
        if (Path.Count > 0)
        {
            Vector2 endPos = Path[Path.Count - 1];
            StopMove();
            UpdateGridPos(endPos);
            OnMoveFinish();
        }
    }

    public override void OnDestroy()
    {
        // Removes the drawn route so that it does not outlive the ship.
        this.IsShowPath = false;
        base.OnDestroy();
    }

    /// <summary>
    /// 创建运动路线
    /// </summary>
    public void CreatePath()
    {
        if (Path == null)
        {
            GalvaTra.UnityAllSceneSingleton<DebugInfo>.Instance.Log("路线不存在！！", DebugInfo.LogLevel.Warining);
            return;
        }

        // An empty path draws nothing and leaves the state unchanged.
        if (Path.Count > 0)
        {
            Vector3[] paths = new Vector3[Path.Count];
            for (int i = 0; i < Path.Count; i++)
            {
                Vector3 pos = MapData.WorldGrid_To_WorldPositionCenter(Path[i]);
                paths[i] = pos;
            }
            // Drawing a route puts the ship into PrepareMove.
            State = ActionState.PrepareMove;
            List<Vector3> pathList = new List<Vector3>(paths);
            GalvaTra.UnityAllSceneSingleton<PathPointManager>.Instance.CreateWorldMapPath(this.gameObject, pathList);
        }
    }
}
