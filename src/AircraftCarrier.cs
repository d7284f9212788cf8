using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's flagship. In the home scene each hangar (airship_info.hangars, uuid = 1-based
/// place) is shown on the carrier model's PlaneStand of the same place, with its planes and their
/// shadows (under ShadowLayer, batched again after every change).
/// </summary>
public class AircraftCarrier : BattleShip
{
    private PBCommon.airship_info _airshipData;
    private List<PlaneStand> _planeStands = new List<PlaneStand>();
    private GameObject _shadowLayer;
    private bool _shadowBatchDirty;

    public PBCommon.airship_info AircraftCarrierData
    {
        get { return _airshipData; }
    }

    /// <summary>
    /// Parent of the plane shadows; a child of the model, so it goes with it.
    /// </summary>
    public GameObject ShadowLayer
    {
        get
        {
            if (_shadowLayer == null)
            {
                _shadowLayer = new GameObject("ShadowLayer");
                _shadowLayer.transform.parent = EntityObject != null ? EntityObject.transform : transform;
                _shadowLayer.transform.localPosition = Vector3.zero;
            }
            return _shadowLayer;
        }
    }

    /// <summary>
    /// data is a PBCommon.airship_info. Reloading (a level-up) rebuilds the model and the stands.
    /// </summary>
    public override void LoadUnit(object data)
    {
        _airshipData = (PBCommon.airship_info)data;
        ClearPlaneStands();
        base.LoadUnit(_airshipData.shipInfo);
        LoadPlane();
    }

    /// <summary>
    /// Shows every hangar on its stand (home scene only: the stands read the player's own hangars).
    /// </summary>
    public void LoadPlane()
    {
        if (EntityObject == null || SceneManager.Instance.CurrSceneID != SceneID.Home)
        {
            return;
        }
        if (_planeStands.Count == 0)
        {
            _planeStands.AddRange(EntityObject.GetComponentsInChildren<PlaneStand>(true));
        }
        for (int i = 0; i < _airshipData.hangars.Count; ++i)
        {
            PBCommon.hangar_info hangar = _airshipData.hangars[i];
            int place = (int)hangar.uuid - 1;
            if (place < 0 || place >= _planeStands.Count)
            {
                continue;
            }
            PlaneStand stand = _planeStands[place];
            stand.ParentShip = this;
            stand.gameObject.layer = LayerManager.PlaneStand;
            stand.LoadUnit(hangar);
        }
    }

    public PlaneStand GetPlaneStand(uint hangarUuid)
    {
        for (int i = 0; i < _planeStands.Count; ++i)
        {
            if (_planeStands[i] != null && _planeStands[i].ParentShip == this && _planeStands[i].ThisID == hangarUuid)
            {
                return _planeStands[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Shows a hangar again after the server changed it.
    /// </summary>
    public void UpdatePlane(uint hangarUuid)
    {
        PlaneStand stand = GetPlaneStand(hangarUuid);
        if (stand != null)
        {
            stand.UpdatePlane();
        }
    }

    /// <summary>
    /// The plane shadows changed; they are batched again on the next FixedRun.
    /// </summary>
    public void InvalidateShadowBatching()
    {
        _shadowBatchDirty = true;
    }

    public override void FixedRun()
    {
        if (_shadowBatchDirty && _shadowLayer != null)
        {
            _shadowBatchDirty = false;
            StaticBatchingUtility.Combine(_shadowLayer);
        }
        base.FixedRun();
    }

    private void ClearPlaneStands()
    {
        for (int i = 0; i < _planeStands.Count; ++i)
        {
            if (_planeStands[i] != null && _planeStands[i].ParentShip == this)
            {
                _planeStands[i].DeleteThis();
            }
        }
        _planeStands.Clear();
    }

    public override void DeleteThis()
    {
        ClearPlaneStands();
        base.DeleteThis();
    }
}
