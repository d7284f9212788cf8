/*
 * Home-base battle scene in which the player's ships are placed on the water and rearranged.
 * AddBattleShip and AddAirCraftCarrier reserve a rectangle for each ship in a ShipFormation
 * component, using either the stored position or the first open area. Removal goes through the
 * same component. On_TouchStart records the selected ship and what was hit, and the tap, long-tap
 * and swipe handlers use that record to start formatting a ship, drag it and drop it. A successful
 * drop saves the formation only in the Editor status, and IsChangeCurFmt compares the scene with
 * the saved home info.
 */
using System;
using PBBattleShip;
using GalvaTra;
using Object = UnityEngine.Object;
using UnityEngine;
using PBCommon;
using PBMap;
using battleship;

/// <summary>
///基地舰船编辑场景
/// </summary>
public class ShipFormationEditorScene : BattleScene
{
    /// <summary>
    /// Created by InitShipFormationEditor. The add methods and touch handlers use it without a null
    /// check, so that call must come before them.
    /// </summary>
    protected ShipFormation _shipFormation = null; // 舰船编队功能
    /// <summary>
    /// World point of the last touch-start raycast that did not hit a ship. On_SimpleTap treats
    /// Vector3.zero as no point and then shows no water effect.
    /// </summary>
    protected Vector3 _hitPos = Vector3.zero;
    protected Transform _hitTran = null;
    public bool EnableEditor = false;

    /// <summary>
    /// 舰船编队管理工具
    /// </summary>
    public ShipFormation ShipFormation
    {
        get { return _shipFormation; }
    }

    /// <summary>
    /// Drops the ship from the formation before the base removal. CurrentFormatShip is cleared
    /// whichever ship is removed.
    /// </summary>
    public override void RemoveShip(BattleShip unit)
    {
        if (_shipFormation)
        {
            _shipFormation.RemoveShip(unit.ThisID);
            _shipFormation.CurrentFormatShip = null;
        }
        base.RemoveShip(unit);
    }

    public void UpdateUIShip(BattleShip unit)
    {
        if (_luaBridge != null&&unit!=null)
            _luaBridge.Invoke("UpdateUIShip",unit);
    }

    public void CloseUnitPanel()
    {
        if(_luaBridge!=null)
            _luaBridge.Invoke("CloseUnitPanel");
    }

    /// <summary>
    /// The component goes on the ship layer's GameObject, so setting its parent moves the whole
    /// ship layer under parent. Once the component exists, a second call does nothing.
    /// </summary>
    protected void InitShipFormationEditor(Transform parent)
    {
        if (_shipFormation == null)
        {
            _shipFormation = _shipLayer.gameObject.AddComponent<ShipFormation>();
            _shipFormation.OnInit();
            _shipFormation.transform.parent = parent;
        }
    }

    /// <summary>
    /// 主角飞船上阵特殊处理.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public override BattleShip AddBattleShip(ship_info data)
    {
        ship_model_item shipModel = DataManager.battleship_ship_model[DataManager.battleship_model_levelup[data.id].shipid];
        Rect rect;
        // A stored position is converted to a rectangle as given. Otherwise FindOpenArea searches
        // for a free rectangle and writes its position back into data.pos, so the caller's
        // ship_info carries the placement. When no area fits, null is returned before any ship is
        // built.
        if (data.pos != null)
        {
            Vector3 newvectorpos = SceneUtility.ToVector3(data.pos);
            rect = _shipFormation.PositionToRect(newvectorpos, shipModel.width, shipModel.height);
        }
        else
        {
            rect = new Rect();
            if (_shipFormation.FindOpenArea(shipModel.width, shipModel.height, ref rect))
            {
                data.pos = SceneUtility.ToVector3(_shipFormation.RectToPosition(rect));
            }
            else
            {
                return null;
            }
        }
        BattleShip unit = base.AddBattleShip(data);
        unit.PlayAnimation("Home_Idle", 1);
        _shipFormation.AddShip(unit, rect);
        return unit;
    }
    /// <summary>
    /// 添加母舰
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public override AircraftCarrier AddAirCraftCarrier(airship_info data)
    {
        ship_model_item shipModel = DataManager.battleship_ship_model[DataManager.battleship_model_levelup[data.shipInfo.id].shipid];
        Rect rect;
        if (data.shipInfo.pos != null)
        {
            Vector3 newvectorpos = SceneUtility.ToVector3(data.shipInfo.pos);
            rect = _shipFormation.PositionToRect(newvectorpos, shipModel.width, shipModel.height);
        }
        else
        {
            rect = new Rect();
            if (_shipFormation.FindOpenArea(shipModel.width, shipModel.height, ref rect))
            {
                data.shipInfo.pos = SceneUtility.ToVector3(_shipFormation.RectToPosition(rect));
            }
            else
            {
                return null;
            }
        }
        AircraftCarrier unit = base.AddAirCraftCarrier(data);
        unit.PlayAnimation("Home_Idle", 1);
        _shipFormation.AddShip(unit, rect);
        return unit;
    }

    /// <summary>
    /// Puts the ship straight into long-tap formatting and marks it as the selected ship hit, so
    /// the swipe handlers treat it as the ship being dragged.
    /// </summary>
    private void StartEditor(BattleShip ship)
    {
        _shipFormation.StartFormatShipLongTap(ship);
        _curHitTargetType = HitTargetType.ship;
        _curSelectShipUint = ship;
    }

    /// <summary>
    /// Returns false when no area is free. On success it closes the unit panel, puts the new ship
    /// into editing and notifies Lua through OnFormationAddShip.
    /// </summary>
    public virtual bool AddShip(ship_info data)
    {
        BattleShip unit = AddBattleShip(data);
        if (unit != null)
        {
            //刷新船只列表信息
            CloseUnitPanel();
            StartEditor(unit);
            _luaBridge.Invoke("OnFormationAddShip",unit);
            return true;
        }

        return false;
    }

    public bool AddOtherShip(ship_other_info data)
    {
        BattleShip unit = AddOtherBattleShip(data);
        if (unit != null)
        {
            StartEditor(unit);
            _luaBridge.Invoke("OnFormationAddShip", unit);
            return true;
        }
        return false;
    }

    public bool IsInFmt(uint uuid)
    {
        var unit = GetShip<BattleShip>(uuid);
        var result = unit != null;
        return result;
    }

    public bool AddShip(uint uuid)
    {
        ship_info data = MainCharacter.Instance.GetShipInfo(uuid);
        if (data != null)
        {
            // During the guide, the ship whose id matches the configured parameter is pinned to
            // the guide position. Every other ship has pos cleared, so AddBattleShip searches for
            // an open area instead of reusing an old position.
            if (GuideObject.EnableGuide && data.id == Convert.ToUInt32(DataManager.param_base[41].value))
            {
                data.pos = SceneUtility.ToVector3(ConstTable.GuideFMShipPos);
            }
            else 
            {
                data.pos = null;
            }

            BattleShip unit = AddBattleShip(data);
            if (unit != null)
            {
                var editorStatus = SceneManager.Instance.HomeEditorStatus;
                if (editorStatus == EditorStatus.Editor)
                {
                    _shipFormation.StartFormatShipLongTap(unit);
                }
                return true;
            }
        }

        return false;
    }

    private void AddWaterClickEffect(Vector3 pos)
    {

        GameObject clickEffect = ResourcesManager.Instance.GetGameObject(_effectLayer.gameObject, "Prefabs/Effects/Home/Water_Eff_Click.prefab", true);
        if (clickEffect != null)
        {
            clickEffect.transform.position = pos;
        }

        SoundManager.Instance.PlayEffect((uint)ESoundEffect.ClickWater);
    }

    /// <summary>
    /// Returns true only while EnableEditor is set and ship is the formation's current ship. The
    /// drag point is flattened to y 0 before it is passed on.
    /// </summary>
    public bool OnDragUnit(BattleShip ship, Vector3 dragPos)
    {
        bool result = false;
        if (EnableEditor && _shipFormation.CurrentFormatShip == ship)
        {
            dragPos.y = 0f;
            _shipFormation.OnDragShip(dragPos);
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Reports a change when no BattleShip with uuid is in the scene, or when the local position of
    /// its parent transform differs from pos. The ship's own transform is not compared.
    /// </summary>
    private bool CheckShipChange(uint uuid, vector3 pos)
    {
        BattleShip unit = GetShip<BattleShip>(uuid);
        if (!unit || unit.transform.parent.localPosition != SceneUtility.ToVector3(pos))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Expected ship count is 1 for an airship, plus the other ships flagged fmt, plus the whole
    /// ships list. For example, an airship, three other ships of which two have fmt set, and four
    /// ships give 1 + 2 + 4 = 7. Any other _sceneShips count is a change. Positions of the airship
    /// and flagged other ships are checked before the count, and those of the ships list after it.
    /// </summary>
    public virtual bool IsChangeCurFmt()
    {
        if (HomeInfo == null)
        {
            return false;
        }

        var shipOtherList = HomeInfo.oships;
        var shipList = HomeInfo.ships;
        int sceneShipCount = 0;

        if (HomeInfo.airship != null)
        {
            if (CheckShipChange(HomeInfo.airship.shipInfo.uuid, HomeInfo.airship.shipInfo.pos))
            {
                return true;
            }
            sceneShipCount++;
        }

        if (shipOtherList != null)
        {
            for (int i = 0; i < shipOtherList.Count; i++)
            {
                if (shipOtherList[i].fmt)
                {
                    sceneShipCount++;
                    if (CheckShipChange(shipOtherList[i].ship.uuid, shipOtherList[i].ship.pos))
                    {
                        return true;
                    }
                }
            }
        }
        if (sceneShipCount + (shipList != null ? shipList.Count : 0) != _sceneShips.Count)
        {

            return true;
        }

        if (shipList != null)
        {
            for (int i = 0; i < shipList.Count; i++)
            {
                if (CheckShipChange(shipList[i].uuid, shipList[i].pos))
                {
                    return true;
                }
            }
        }

        

        return false;
    }

    /// <summary>
    /// Returns whether the formation accepted the drop. A null ship, or a ship other than the one
    /// being formatted, gives false.
    /// </summary>
    public bool onDragUnitEnd(BattleShip ship)
    {
        bool isSet = false;
        if (ship && _shipFormation.CurrentFormatShip == ship)
        {
            isSet = _shipFormation.OnDragShipEnd();
            var editorStatus = SceneManager.Instance.HomeEditorStatus;
            // 编辑状态才保存
            if (isSet && editorStatus == EditorStatus.Editor)
            {
                SaveShipFormation();
            }
        }
        return isSet;
    }
    public override void RemoveAllShip(bool bRemoveNow = true)
    {
        if (_shipFormation)
        {
            _shipFormation.RemoveAll();
        }
        base.RemoveAllShip(bRemoveNow);
    }

    /// <summary>
    /// A selected ship that is not yet being formatted becomes the formatting ship, gets its click
    /// handling and returns true. With no selection, or when it is already the formatting ship,
    /// FormatCurrentShip decides the result.
    /// </summary>
    protected virtual bool OnTapSceneShip()
    {
        if (_curSelectShipUint)
        {
            SoundManager.Instance.PlayEffect((uint)ESoundEffect.SelectShip);
            if (_shipFormation.CurrentFormatShip != _curSelectShipUint)
            {
                _shipFormation.StartFormatShip(_curSelectShipUint);
                _curSelectShipUint.OnClick();
                return true;
            }
        }
        return _shipFormation.FormatCurrentShip();
    }

    public bool OnLongTapScene(Gesture gesture)
    {
        if (_curSelectShipUint)
        {
            SoundManager.Instance.PlayEffect((uint)ESoundEffect.SelectShip);
            if (_shipFormation.CurrentFormatShip != _curSelectShipUint)
            {
                _shipFormation.StartFormatShipLongTap(_curSelectShipUint);
                _shipFormation.CurrentFormatShip.onLongTapShip(gesture);
                return true;
            }
            return _shipFormation.FormatCurrentShip();
        }
        return _shipFormation.FormatCurrentShip();
    }

    /// <summary>
    /// 源码那边调过来
    /// </summary>
    /// <param name="thisID"></param>
    public void OnSelectShip(uint thisID)
    {
        BattleShip ship = GetShip<BattleShip>(thisID);
        if (ship != null)
        {
            _curSelectShipUint = ship;
            OnTapSceneShip();
        }
    }

    #region "Touch"
    /// <summary>
    /// Always returns false. A ship hit sets the selection. Otherwise an environment hit changes
    /// the type to island, and the point and transform of the last raycast are kept for
    /// On_SimpleTap.
    /// </summary>
    public override bool On_TouchStart(Gesture gesture)
    {
        _longTap = false;
        _curSelectShipUint = null;
        RaycastHit hitInfo;
        _curHitTargetType = HitTest(gesture, out hitInfo, LayerManager.BattleShipMask | LayerManager.WaterMask);
        if (_curHitTargetType == HitTargetType.ship)
        {
            _curSelectShipUint = hitInfo.transform.GetComponent<BattleShip>();
        }
        else
        {
            if (HitTest(gesture, LayerManager.EnvironmentMask, out hitInfo))
            {
                _curHitTargetType = HitTargetType.island;
            }
            _hitPos = hitInfo.point;
            _hitTran = hitInfo.transform;
        }
        return false;
    }

    public override bool On_SimpleTap(Gesture gesture)
    {
        bool result = false;
        if (!_longTap && IsTapGesture(gesture))
        {
            CloseUnitPanel();
            RaycastHit hitInfo;
            _curHitTargetType = HitTest(gesture, out hitInfo, LayerManager.BattleShipMask | LayerManager.WaterMask);
            if (_curHitTargetType == HitTargetType.ship)
            {
                _curSelectShipUint = hitInfo.transform.GetComponent<BattleShip>();
            }
            if (_curHitTargetType == HitTargetType.water)
            {
                result = _shipFormation.FormatCurrentShip();
                if (_hitPos != Vector3.zero)
                {
                    AddWaterClickEffect(_hitPos);
                }
            }
            else
            {
                result = OnTapSceneShip();
            }
        }
        return result;
    }

    /// <summary>
    /// Disabled while the guide runs. Otherwise _longTap is set even when IsTapGesture fails, which
    /// makes On_SimpleTap ignore the tap that follows.
    /// </summary>
    public override bool On_LongTapStart(Gesture gesture)
    {
        if (!GuideObject.EnableGuide)
        {
            _longTap = true;
            if (IsTapGesture(gesture))
            {
                return OnLongTapScene(gesture);
            }
        }

        return false;
    }

    /// <summary>
    /// 比如拖动船只,但是需要在拖动过程,开始拖动的时候
    /// </summary>
    /// <param name="gesture"></param>
    /// <returns></returns>
    public override bool On_SwipeStart(Gesture gesture)
    {
        bool result = false;
        if (_curHitTargetType != HitTargetType.water && _curSelectShipUint != null)
        {
            CloseUnitPanel();
            _curSelectShipUint.Reset();
            result = true;
        }
        return result;
    }

    public override bool On_Swipe(Gesture gesture)
    {
        if (_curHitTargetType != HitTargetType.water && _curSelectShipUint != null)
        {
            // A result of default(Vector3) means the screen point gave no water position, and that
            // swipe step is skipped.
            Vector3 worldPoint = SceenPointToWater(gesture.position);
            if (worldPoint != default(Vector3))
            {
                return OnDragUnit(_curSelectShipUint, worldPoint);
            }
        }

        return false;
    }

    public override bool On_SwipeEnd(Gesture gesture)
    {
        if (_curHitTargetType == HitTargetType.water)
        {
            return false;
        }
        return onDragUnitEnd(_curSelectShipUint);
    }

    /// <summary>
    /// Outside the guide this always returns true and closes the unit panel. The move sound plays
    /// only when a ship was selected.
    /// </summary>
    public override bool On_LongTapEnd(Gesture gesture)
    {
        if (!GuideObject.EnableGuide)
        {
            if (_curSelectShipUint != null)
            {
                SoundManager.Instance.PlayEffect((uint)ESoundEffect.LongClickMove);
            }

            CloseUnitPanel();

            return true;
        }
        return false;
    }
    #endregion
}
