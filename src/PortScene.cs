/*
 * Runs the scene for arranging ships at a port or guild ship before an attack, built on the shared
 * ship-formation editor. Setup reads the map handler's attack info to pick the map and home data,
 * then loads the camera, lightmap and ships as a coroutine. A paged list of other players' ships
 * fills _OtherShips, and AddPortShip and DeletePortShip move entries between it and _ships or
 * toggle the fmt flag on ships already in HomeInfo.oships. SaveShipFormation sends every scene
 * ship's position to the server, and UpdateShipFormation writes the scene back into HomeInfo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

public class PortScene : ShipFormationEditorScene
{
	public PortScene()
	{
	}

	protected override void CreateMapLayer()
	{
        // A nonzero sceneMapID is set in OnInit only for a port target with a config ID; otherwise
        // the attack map is created without a map ID.
        if (this.sceneMapID != 0)
        {
            this._mapLayer = MapManager.Instance.CreateAttackMap(this.sceneMapID, null).transform;
        }
        else
        {
            this._mapLayer = MapManager.Instance.CreateAttackMap(null).transform;
        }
		base.CreateMapLayer();
	}

    public int CurPage
    {
        get
        {
            return this._curPage;
        }
        set
        {
            this._curPage = value;
        }
    }

    public int MaxPage
    {
        get
        {
            return this._maxPage;
        }
        set
        {
            this._maxPage = value;
        }
    }

    /// <summary>
    /// Changing to a different type empties _OtherShips, so pages of ships of the old type are not
    /// mixed with the new one; setting the same value keeps them.
    /// </summary>
    public int ShipType
    {
        get
        {
            return this._shipType;
        }
        set
        {
            if (value != this._shipType && this._OtherShips != null)
            {
                this._OtherShips.Clear();
                Util.Log("切换类型，清除数据！");
            }
            this._shipType = value;
        }
    }

    public List<PBCommon.ship_other_info> OtherShips
    {
        get
        {
            return this._OtherShips;
        }
    }

    public List<PBCommon.ship_other_info> Ships
    {
        get
        {
            return this._ships;
        }
    }

    protected override void OnInit()
    {
        PBMap.lookup_ack attackInfo = GameManager.Instance.MapHandler.attack_info;
        this.HomeInfo = attackInfo.target;
        // Only port objects with a nonzero cfgId get a specific map; other targets leave
        // sceneMapID as it is.
        if (attackInfo.cfgId != 0u && attackInfo.objType == PBMap.object_type.ot_port)
        {
            this.sceneMapID = DataManager.GetPortMapID(attackInfo.cfgId, attackInfo.objIcon);
        }
        this._shipstatus_selected = ShipStatusSelected.normal;
        this.InitGuildUnitBuff();
        base.OnInit();
    }

    protected override void BeforeSceneLoad()
    {
        this.HomeInfo = GameManager.Instance.MapHandler.attack_info.target;
        base.BeforeSceneLoad();
    }

    protected override bool OnLoadScene()
    {
        // Loading goes on across frames in LoadSceneAsync, which sets LoadSync when it finishes.
        base.StartCoroutine(this.LoadSceneAsync());
        return false;
    }

	protected override void OnUnload()
	{
		// Scene ships are removed before the cached lists are emptied, so a later visit starts
		// with no ships and no paged data.
		this.RemoveAllShip(true);
        if (this._OtherShips != null)
        {
            this._OtherShips.Clear();
        }
        if (this._ships != null)
        {
            this._ships.Clear();
        }
		base.OnUnload();
	}

	public override void SaveShipFormation()
	{
		// Ship formatting runs before positions are read, so the request carries the positions
		// after that step.
		this._shipFormation.FormatCurrentShip();
		PBMap.lookup_ack attackInfo = GameManager.Instance.MapHandler.attack_info;
		// Ports and other targets use different request types, and only the port request also
		// carries the team taken from objIcon.
		if (attackInfo.objType == PBMap.object_type.ot_port)
		{
			PBPort.port_fmt_set_req port_fmt_set_req = new PBPort.port_fmt_set_req();
            port_fmt_set_req.objectId = attackInfo.objectId;
            port_fmt_set_req.teamId = attackInfo.objIcon;
			for (int i = 0; i < this._sceneShips.Count; i++)
			{
				BattleShip battleShip = this._sceneShips[i];
				PBPort.port_set_info port_set_info = new PBPort.port_set_info();
                port_set_info.uuid = battleShip.ShipData.uuid;
				port_set_info.pos = SceneUtility.ToVector3(battleShip.transform.parent.localPosition);
                // A playerId of 0 marks the player's own ship; ships of other players carry their
                // owner's ID.
                port_set_info.playerId = 0;
				if (battleShip.IsOtherShip())
				{
                    port_set_info.playerId = battleShip.OtherShipData.playerId;
				}
				port_fmt_set_req.sets.Add(port_set_info);
			}
			GameManager.Instance.NetConnector.Send(port_fmt_set_req, false);
		}
		else
		{
			PBGuildShip.fmt_set_req fmt_set_req = new PBGuildShip.fmt_set_req();
            fmt_set_req.objectId = attackInfo.objectId;
			for (int j = 0; j < this._sceneShips.Count; j++)
			{
				BattleShip battleShip2 = this._sceneShips[j];
				PBGuildShip.set_info set_info = new PBGuildShip.set_info();
				set_info.uuid = battleShip2.ShipData.uuid;
				set_info.pos = SceneUtility.ToVector3(battleShip2.transform.parent.localPosition);
				set_info.playerId = 0u;
				if (battleShip2.IsOtherShip())
				{
					set_info.playerId = battleShip2.OtherShipData.playerId;
				}
				fmt_set_req.sets.Add(set_info);
			}
			GameManager.Instance.NetConnector.Send(fmt_set_req, false);
		}
        // The bridge's unit panel is closed after the request is sent and before the base save
        // runs.
        if (this._luaBridge)
        {
            this._luaBridge.Invoke("CloseUnitPanel");
        }
		base.SaveShipFormation();
	}

	public void UpdateShipFormation()
	{
		List<uint> OriginalShips = new List<uint>();
		// Both lists are emptied, but only oships is rebuilt from the scene below; the carrier
		// goes into airship and own ships only get their positions updated.
		this.HomeInfo.oships.Clear();
		this.HomeInfo.ships.Clear();
		for (int i = 0; i < this._sceneShips.Count; i++)
		{
			BattleShip battleShip = this._sceneShips[i];
			if (battleShip.IsAircraftCarrier())
			{
				this.HomeInfo.airship = (battleShip as AircraftCarrier).AircraftCarrierData;
			}
			else if (battleShip.IsOtherShip())
			{
				this.HomeInfo.oships.Add(battleShip.OtherShipData);
                OriginalShips.Add(battleShip.ThisID);
			}
			battleShip.ShipData.pos = SceneUtility.ToVector3(battleShip.transform.parent.localPosition);
		}
		
		for (int i = 0; i < this.HomeInfo.oships.Count; i++)
		{
			PBCommon.ship_other_info ship_other_info = this.HomeInfo.oships[i];
            // Find returns 0 when nothing matches, so fmt ends up true only if this ship's uuid
            // equals a nonzero ID collected from the scene; a uuid of 0 always reads as not
            // placed.
            ship_other_info.fmt = OriginalShips.Find((uint o) => { return o == ship_other_info.ship.uuid; }) != 0;
		}
        if (this._ships != null )
        {
            this._ships.Clear();
        }
	}

	protected override IEnumerator LoadShipFormation()
	{
		PBMap.lookup_ack attackInfo = GameManager.Instance.MapHandler.attack_info;
		// The two air buffs are applied only for guild-ship targets and before any ship is added;
		// the HP buff further down runs after all ships are placed.
		if (attackInfo.objType == PBMap.object_type.ot_guildship)
		{
			this.TriggerGuildUnitBuff(GuildUnitBuffType.AirLevel, null);
			this.TriggerGuildUnitBuff(GuildUnitBuffType.AirMainCannonLevel, null);
		}
		if (this._homeInfo != null)
		{
			if (this._homeInfo.airship != null)
			{
				this.AddAirCraftCarrier(this._homeInfo.airship);
			}
			if (this._homeInfo.ships != null)
			{
				for (int i = 0; i < this._homeInfo.ships.Count; i++)
				{
					this.AddBattleShip(this._homeInfo.ships[i]);
				}
			}
			if (this._homeInfo.oships != null)
			{
				for (int i = 0; i < this._homeInfo.oships.Count; i++)
				{
					PBCommon.ship_other_info ship_other_info = this._homeInfo.oships[i];
					// Other players' ships are added only when fmt is set, so entries cleared by
					// DeletePortShip stay out of the scene.
					if (ship_other_info.fmt)
					{
						this.AddOtherBattleShip(this._homeInfo.oships[i]);
					}
				}
			}
			this.TriggerGuildUnitBuff(GuildUnitBuffType.AllAddHpPer, null);
		}
		// Everything above runs on the first step, so StartCoroutine in LoadSceneAsync adds the
		// ships before it returns.
		yield return null;
		yield break;
	}

	private IEnumerator LoadSceneAsync()
	{
		this.InitShipFormationEditor(base.transform);
		GameObject cameraCtrl = ResourcesManager.Instance.GetGameObject(base.gameObject, "Prefabs/ScriptConfig/CameraControlAttack.prefab", true);
		this.SceneCameraControl = cameraCtrl.GetComponent<CameraControl>();
		Camera sceneCamera = this.SceneCameraControl.cameraT.GetComponent<Camera>();
		// UI and UI-out layers are masked off this camera, so it draws only the scene.
		sceneCamera.cullingMask &= ~(int)(LayerManager.UIMask | LayerManager.UIOutMask);
		this.UseSceneCamera(null, "main", 1f);
		// Progress is reported as 20, then 40, then 100 out of 100, with a frame yielded between
		// steps.
		SceneManager.Instance.UpdateLoadingState(20, 100);
		yield return null;
		
		
		MapScene.Instance.LoadBakeInfo("HomeSceneLightMap");
		SceneManager.Instance.UpdateLoadingState(40, 100);
		yield return null;
		base.StartCoroutine(this.LoadShipFormation());
		SceneManager.Instance.UpdateLoadingState(100, 100);
		this.LoadSync = true;
		yield return null;
		yield break;
	}

    /// <summary>
    /// Linear scan of HomeInfo.oships by ship uuid; returns false when the list is empty.
    /// </summary>
    public bool IsOriginalShip(uint uuid)
    {
        bool flag = false;
        for (int i = 0; i < this.HomeInfo.oships.Count; i++)
        {
            PBCommon.ship_other_info ship_other_info = this.HomeInfo.oships[i];
            if (ship_other_info.ship.uuid == uuid)
            {
                flag = true;
                break;
            }
        }
        return flag;
    }

    public void UpdatePortInfo(PBGuild.port_ships_ack cmd)
    {
        if (cmd != null)
        {
            // The fields are set directly, bypassing the ShipType setter, so pages received for
            // the same type are appended to _OtherShips, not cleared.
            this._curPage = cmd.pageIndex;
            this._maxPage = cmd.totalPage;
            this._shipType = cmd.type;
            // An empty page still updates the paging fields but leaves the list as it is, and the
            // list is created only on the first non-empty page.
            if (cmd.ships.Count > 0)
            {
                if (this._OtherShips == null)
                {
                    this._OtherShips = new List<PBCommon.ship_other_info>();
                }
                for (int i = 0; i < cmd.ships.Count; i++)
                {
                    this._OtherShips.Add(cmd.ships[i]);
                }
            }
        }        
    }

    public void AddPortShip(PBCommon.ship_other_info shipInfo)
    {
        if (shipInfo != null)
        {
            // A ship already in HomeInfo.oships is only marked fmt; any other ship is moved from
            // the available list into _ships.
            if (this.IsOriginalShip(shipInfo.ship.uuid))
            {
                shipInfo.fmt = true;
            }
            else
            {
                if (this._ships == null)
                {
                    this._ships = new List<PBCommon.ship_other_info>();
                }
                this._ships.Add(shipInfo);
                if (_OtherShips != null)
                {
                    this._OtherShips.Remove(shipInfo);
                }
                
            }
        }
    }

    public void DeletePortShip(PBCommon.ship_other_info shipInfo)
    {
        if (shipInfo != null)
        {
            // For a ship in HomeInfo.oships, clearing fmt keeps it out of the next load; for other
            // ships, an entry in _ships with the same uuid is put back into _OtherShips.
            if (this.IsOriginalShip(shipInfo.ship.uuid))
            {
                shipInfo.fmt = false;
                Util.Log("Original Delete!");
            }
            else if (this._ships != null)
            {
                for (int i = 0; i < _ships.Count; i++ )
                {
                    if (_ships[i].ship.uuid == shipInfo.ship.uuid)
                    {
                        if (_OtherShips != null)
                        {
                            _OtherShips.Add(shipInfo);
                        }                        
                        _ships.Remove(shipInfo);
                    }
                }                
            }
        }
    }

	/// <summary>
	/// Long-tap starts are always reported as handled, without reaching the base handler.
	/// </summary>
	public override bool On_LongTapStart(Gesture gesture)
	{
		return true;
	}

	public override bool On_SwipeStart(Gesture gesture)
	{
		EditorStatus homeEditorStatus = SceneManager.Instance.HomeEditorStatus;
		// Swipes and long-tap ends reach the base editor only while the home editor is in Editor
		// status; otherwise they return false.
		return homeEditorStatus == EditorStatus.Editor && base.On_SwipeStart(gesture);
	}

	public override bool On_Swipe(Gesture gesture)
	{
		EditorStatus homeEditorStatus = SceneManager.Instance.HomeEditorStatus;
		return homeEditorStatus == EditorStatus.Editor && base.On_Swipe(gesture);
	}

	public override bool On_SwipeEnd(Gesture gesture)
	{
		EditorStatus homeEditorStatus = SceneManager.Instance.HomeEditorStatus;
		return homeEditorStatus == EditorStatus.Editor && base.On_SwipeEnd(gesture);
	}

	public override bool On_LongTapEnd(Gesture gesture)
	{
		EditorStatus homeEditorStatus = SceneManager.Instance.HomeEditorStatus;
		return homeEditorStatus == EditorStatus.Editor && base.On_LongTapEnd(gesture);
	}

    /// <summary>
    /// Zero means no specific map, and CreateMapLayer then creates the attack map without a map ID.
    /// </summary>
    public uint sceneMapID;
    private int _curPage;
    private int _maxPage;
    private int _shipType;
    private List<PBCommon.ship_other_info> _OtherShips;
    /// <summary>
    /// Ships added by AddPortShip that are not in HomeInfo.oships; it is emptied by
    /// UpdateShipFormation and OnUnload.
    /// </summary>
    public List<PBCommon.ship_other_info> _ships;

}
