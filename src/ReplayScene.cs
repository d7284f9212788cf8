/*
 * Plays back a recorded fight as a battle scene, feeding stored events into the normal battle code
 * instead of taking live input. OnInit binds a Replay to this scene, loads either a guide replay
 * asset or the fight handler's message, and copies ships, airship, path table and map id from it
 * before base initialization. While playing and not paused, FixedRun pushes every event stamped
 * for the current frame into the scene. In guide mode it also peeks one frame ahead for plane
 * launches and skill uses and passes them to Lua. The remaining members let a guided player drag a
 * plane-formation preview and route marker over the water and check whether the chosen ship is the
 * guide's target.
 */
using UnityEngine;
using System.Collections.Generic;
using pb = global::PBFight;

public class ReplayScene : BattleEventScene 
{
	static ReplayScene() { }

	/// <summary>
	/// Selects the asset Data/GuideReplay/{id}.bytes loaded in guide mode.
	/// </summary>
	public static int c_GuideReplayID = 0;
	/// <summary>
	/// Look-ahead for guide events needs both this and GuideObject.EnableGuide.
	/// </summary>
	public static bool c_EnableGuide = false;
	public AttackGuideObject guideObject;

	/// <summary>
	/// Time scale saved on pause so resuming restores it, for example 2x speed rather than 1x.
	/// </summary>
	private float _pauseScale;
	private List<BattleEventType> _guideTypes = new List<BattleEventType>() { BattleEventType.kPlaneLaunch, BattleEventType.kUseSkill };
	private Vector3 _planeStartPos = new Vector3();
	private GameObject _optObject;
	private AttackTargetUnit _targetUnit;
	private PlaneFormation _optPlaneFormation;
	private uint _curPlaneCount = 3;
	private DragObject _dragObj;

	/// <summary>
	/// Wraps Unity's global Time.timeScale, so it changes the speed of all scaled time, not just
	/// this scene.
	/// </summary>
	public float PlaySpeed
	{
		get
		{
			return Time.timeScale;
		}
		set
		{
			Time.timeScale = value;
		}
	}

	protected override void OnInit()
	{
		// The replay is bound to this scene before any message is assigned, so event data is
		// deserialized on load.
		replay = new Replay(this);
		if(GuideObject.EnableGuide)
			replay.LoadFromAB(string.Format("Data/GuideReplay/{0}.bytes", c_GuideReplayID));
		else
			replay.FightMessage = GameManager.Instance.FightHandler.FightMessage;

		pb.message_body body = replay.FightMessage.body;
		HomeInfo = body.ships;
		AirShip = body.airship;
		// The path table and guild buffs come from the recorded message and are set before
		// base.OnInit runs.
		BattleEvent.InitPathTable(replay.FightMessage.body.paths_table);

		_shipstatus_selected = ShipStatusSelected.attack;

		sceneMapID = replay.FightMessage.body.fight_place_id;

		InitGuildUnitBuff();
		base.OnInit();
	}

	/// <summary>
	/// Rebuilds buffs from the recorded result: a defender HP percentage buff when it is above
	/// zero, then attacker and defender skill buffs, with the flag marking the defender list.
	/// </summary>
	protected override void InitGuildUnitBuff()
	{
		GuildUnitBuffs.Clear();
		PBFight.message_result result = GetFightResult();
		if (result != null)
		{
			if(result.defencer_addHpPer > 0)
			{//公会加成， 外部生命值
				GuildUnitBuff buff = new GuildUnitBuff();
				buff.buffType = GuildUnitBuffType.AllAddHpPer;
				buff.buffid = 0;
				buff.value = result.defencer_addHpPer;
				AddGuildUnitBuff(buff);
			}

			//特技buff
			if (result.attacker_teckids != null)
			{
				//投送的特技
				AddGuildUnitTeckBuffs(result.attacker_teckids.teckids, false);
			}
			if (result.defencer_teckids != null)
			{
				//驻守的特技
				AddGuildUnitTeckBuffs(result.defencer_teckids.teckids, true);
			}
		}
	}

	public override void FixedRun ()
	{
		if(replay != null && replay.IsPlaying && fightState != FightState.Pause)
		{
			//战斗事件由Replay来发
			if(replay.IsPlayEnd())
			{
				OnPlayFinish();
			}
			else
			{
				BattleEvent e = replay.PopEvent();
				// Several events can share a frame; PopEvent returns null once the current frame
				// has none left.
				while(e != null)
				{
					AddEvent(e);
					e = replay.PopEvent();
				}
				if(GuideObject.EnableGuide && c_EnableGuide)
				{
					e = replay.NextFrameHasEvent(_guideTypes);
					if(e != null)
					{
						OnGuideEvent(e);
					}
				}
			}
		}
		// Base logic runs every fixed step, even when playback is idle or paused.
		base.FixedRun();
	}

	public override void AfterSceneLoad()
	{
		base.AfterSceneLoad();
	}

	public override void OnUnitDie(DamageUnit unit)
	{
		// Planes report their team id to Lua; other units grant energy only when their reward is
		// above zero. A carrier also starts the carrier-death camera.
		BattlePlane plane = unit as BattlePlane;
		if(plane != null)
		{
			_luaBridge.Invoke("OnPlaneDie", plane.Formation.TeamID);
		}
		else if (unit != null)
		{
			uint energy = unit.GetEnegryReward();
			if(energy > 0)
				OnAddEnergy(unit);
		}
		AircraftCarrier acc = unit as AircraftCarrier;
		if(acc)
		{
			StartAircraftDieCamera();
		}
	}

	protected void OnPlayFinish()
	{
		GameOver();
	}

	public override void GameStart()
	{
		// Frame and event counters are reset before base start logic runs.
		replay.BeginPlay();
		base.GameStart();
	}

	public override bool GamePause(bool bPause)
	{
		// Time scale changes only when the base accepted the pause change.
		if(base.GamePause(bPause))
		{
			if(bPause)
			{
				_pauseScale = PlaySpeed;
				PlaySpeed = 0.0f;
			}
			else
			{
				PlaySpeed = _pauseScale;
			}
			return true;
		}

		return false;
	}

	public override void GameOver()
	{
		// Guards against repeated calls; FinishPlay sets the replay idle, so FixedRun stops
		// popping events.
		if (_fightState != FightState.Over)
		{
			replay.FinishPlay();
			base.GameOver();
		}
	}

	protected override pb.message_result GetFightResult()
	{
		return replay.FightMessage.result;
	}

	private void OnGuideEvent(BattleEvent e)
	{
		if(GuideObject.EnableGuide)
		{
			// Only launch and skill events go to Lua, matching the types listed in _guideTypes.
			switch(e.type)
			{
				case BattleEventType.kPlaneLaunch:
				case BattleEventType.kUseSkill:
				_luaBridge.Invoke("RequireGuide", e);
				break;
			}
		}
	}
	//-----------------------------------------------------------------------------
	// DESC: 飞机战斗编队信息
	//-----------------------------------------------------------------------------
	public uint CurPlaneCount
	{
		get
		{
			return _curPlaneCount;

		}

		set
		{ 
			_curPlaneCount = value;
		}
	}

	/// <summary>
	/// Removes the route marker and formation preview and deselects every scene ship.
	/// </summary>
	private void CanclePlaneFmBattle()
	{
		if (_targetUnit != null)
		{
			DestroyObject(_targetUnit.gameObject);
			_targetUnit = null;
		}
		ClearOptObject();
		for(int i = 0; i < _sceneShips.Count; i++)
		{
			_sceneShips[i].IsSelected = false;
		}
	}

	private void ClearOptObject()
	{
		if (_optObject != null)
		{
			DestroyObject(_optObject);
			_optObject = null;
		}
		if (_optPlaneFormation != null)
		{
			_optPlaneFormation.Clear();
			_optPlaneFormation = null;
		}
	}

	private void CreateOptObject(uint levelid,  uint count)
	{
		// The prefab comes from the base plane data mapped from the level id; each mounted plane
		// loads the airship's unlock entry for that level id.
		string prefab_path = DataManager.plane_base[DataManager.LevelID2BaseID(levelid)].formation_prefab;
        _optObject = ResourcesManager.Instance.GetGameObject(null, prefab_path + ".prefab", true);
		PlaneFormation pfm = _optObject.AddComponent<PlaneFormation>();
		pfm.MaxPlaneCount = count;
        PBCommon.unlockPlaneInfo unlockInfo = AirShip.unlockPlanes.Find(item => item.planeId == levelid);
        for (int i = 0; i < pfm.MaxPlaneCount; i++)
		{
			BattlePlane plane = AddBattleUnit<BattlePlane>(_optObject.transform);
			plane.LoadUnit(unlockInfo);
			pfm.MountPlane(plane);
		}
		// View width is computed after all planes are mounted, and the preview stays hidden until
		// used.
		pfm.CalculateFMViewWidth();
		pfm.gameObject.SetActive(false);
		_optPlaneFormation = pfm;

	}

	//-----------------------------------------------------------------------------
	// DESC: 加载飞机编队操作对象
	//-----------------------------------------------------------------------------
	public void AddRoute(uint plane_level_id, uint plane_count, int teamID, Vector3 pos)
	{
		// The level and count must be set before AdjustRoute, which builds the preview from them.
		CurPlaneLevelID = plane_level_id;
		CurPlaneCount = plane_count;
		//飞机编队出必须重置飞机的攻击方向
		AttackDir = AttackDirction.down;
		// A previous marker and preview are torn down before a new marker is created.
		CanclePlaneFmBattle();
		_targetUnit = AddAttackTargetUnit(plane_level_id);

		AdjustRoute(pos);
	}


	/// <summary>
	/// The formation preview is built only once; later calls just reposition it.
	/// </summary>
	private void AdjustRoute(Vector3 pos)
	{
		if (_optObject == null)
		{
			CreateOptObject(CurPlaneLevelID, CurPlaneCount);
		}
		ReSelectRoute(pos);
	}

	//-----------------------------------------------------------------------------
	// DESC: 确定飞机的攻击方向
	//-----------------------------------------------------------------------------
	private AttackDirction GetAttackDirction(Vector3 pos, PlaneType type)
	{
		// Types other than torpedo, fighter and bomber, such as heavy bombers, always attack
		// downward.
		AttackDirction dir = AttackDirction.down;

		if (type == PlaneType.Torpedo)
		{
			// Torpedo planes pick the side whose reference point is nearer. With a half width of
			// 500 and pos.x of -100, the +500 point is 600 away and the -500 point is 400 away,
			// giving right.
			Vector3 left = new Vector3(ConstTable.GridHalfPixelWidth, 0.0f, 0.0f);
			Vector3 right = new Vector3(-ConstTable.GridHalfPixelWidth, 0.0f, 0.0f);
			float distRight = Vector3.Distance(pos, left);
			float distLeft = Vector3.Distance(pos, right);
			if (distRight > distLeft)
			{
				dir = AttackDirction.right;
			}
			else
			{
				dir = AttackDirction.left;
			}
		}
		else if (type == PlaneType.Fighter || type == PlaneType.Bomber)
		{
			Vector3 left = new Vector3(ConstTable.GridHalfPixelWidth, 0.0f, 0.0f);
			Vector3 right = new Vector3(-ConstTable.GridHalfPixelWidth, 0.0f, 0.0f);
			Vector3 down = new Vector3(0.0f, 0.0f, ConstTable.GridHalfPixelHeight);
			float distDown = Vector3.Distance(pos, down);
			float distRight = Vector3.Distance(pos, left);
			float distLeft = Vector3.Distance(pos, right);

			// Picks the nearest of three reference points; on a tie, down wins over left, and left
			// over right.
			float minDist = Mathf.Min(distDown, Mathf.Min(distRight, distLeft));
			if (minDist == distDown)
			{
				dir = AttackDirction.down;
			}
			else if (minDist == distRight)
			{
				dir = AttackDirction.left;
			}
			else
			{
				dir = AttackDirction.right;
			}
		}

		return dir;
	}

	private void OnSelectRoute(Vector3 optWorldPos)
	{
		if (_optObject == null)
		{
			Debug.Log("无编队信息。");
			return;
		}

		var data = DataManager.plane_base[DataManager.LevelID2BaseID(CurPlaneLevelID)];
		// Half the formation's view width keeps the whole formation inside the grid when clamped.
		// With a grid width of 1000 and a view width of 200, x stays within -400 to 400.
		float halfWidth = (float)data.view_width / 2.0f;

		Vector3 startPos = new Vector3(0, 0, 0);
		Vector3 optEulerRotation = new Vector3(0, 0, 0);

		float flyingHeight = data.flying_height;
		float maxHeriDis, maxVertiDis;
		if(AttackDir == AttackDirction.down)
		{
			optWorldPos.x = Mathf.Clamp(optWorldPos.x, -ConstTable.GridAllPixelWidth / 2.0f + halfWidth, ConstTable.GridAllPixelWidth / 2.0f - halfWidth);
			
			// A downward attack starts from the far edge, at z = +height/2, facing back across the
			// grid.
			startPos.Set(optWorldPos.x, 0, ConstTable.GridAllPixelHeight / 2.0f);
			optEulerRotation.Set(0, 180, 0);
			
			maxVertiDis = data.launch_dis_vert;
			
			// The launch point is raised to flying height and pushed past the edge by the vertical
			// launch distance.
			_planeStartPos = startPos + new Vector3(0, flyingHeight, maxVertiDis);
		}
		else
		{
			optWorldPos.z = Mathf.Clamp(optWorldPos.z, -ConstTable.GridAllPixelHeight / 2.0f + halfWidth, ConstTable.GridAllPixelHeight / 2.0f - halfWidth);
			
			maxHeriDis = data.launch_dis_heri;
			
			// Left attacks start from the +x edge and right attacks from the -x edge, each offset
			// outward by the horizontal launch distance.
			if(AttackDir == AttackDirction.left)
			{
				startPos.Set(ConstTable.GridAllPixelWidth / 2.0f, 0, optWorldPos.z);
				optEulerRotation.Set(0, -90, 0);
				
				_planeStartPos = startPos + new Vector3(maxHeriDis, flyingHeight, 0);
			}
			else if(AttackDir == AttackDirction.right)
			{
				startPos.Set(-ConstTable.GridAllPixelWidth / 2.0f, 0, optWorldPos.z);
				optEulerRotation.Set(0, 90, 0);

				_planeStartPos = startPos + new Vector3(-maxHeriDis, flyingHeight, 0);
			}
		}
		
		Transform t = _optObject.transform;
		t.position = startPos;
		t.rotation = Quaternion.Euler(optEulerRotation);

	}


	private void ReSelectRoute(Vector3 pos)
	{
		if (_optPlaneFormation == null)
		{
			Debug.Log("无飞机编队");
			return;
		}

		Vector3 validPos = pos;
		bool bCanLaunch = true;
		float shipDeckHeight = 0.0f;
		// The plane type comes from the preview's plane at index -1, and the attack direction is
		// chosen before the route is laid out.
		PlaneType type = (PlaneType)_optPlaneFormation.GetPlane(-1).base_data.type;
		AttackDir = GetAttackDirction(pos, type);
		


		if (type == PlaneType.HeavyBomber)
		{
			OnSelectRoute(pos);
			_curSelShip = null;

			//查找可以轰炸的船只列表
			_optPlaneFormation.AttackDir = AttackDir;
			_optPlaneFormation.SetBomberShips();
			_optPlaneFormation.ShowSelectedShipsEffect();
			// The first bombable ship becomes the current selection.
			if (_optPlaneFormation.BoomberShips.Count > 0)
			{
				_curSelShip = _optPlaneFormation.BoomberShips[0];
			}		
		}
		else if (type == PlaneType.Torpedo)
		{
			TorpedoRouteSign trs = _targetUnit as TorpedoRouteSign;
			if (trs != null)
			{
				OnSelectRoute(pos);

				Vector3 oldFormationPos = _planeStartPos;
				oldFormationPos.y = 0.0f;
				Vector3 curMousPos = pos - oldFormationPos;
				_curSelShip = null;
				BattleShip ship = ShipContainPos(pos);
				// Aiming a torpedo route directly at a live ship disables launch and clears the
				// route sign.
				if (ship != null)
				{
					bCanLaunch = false;
					trs.Clear();
				}
				else
				{
					// The route is measured from the flattened launch point to the touch, and the
					// first ship along it becomes the selection.
					trs.ShowFMCanAttackShips(pos, curMousPos, AttackDir);
					if (trs.AttackShips != null && trs.AttackShips.Count > 0)
					{
						_curSelShip = trs.AttackShips[0];
					}
				}
			}
		}
		else
		{
			BattleShip ship = ShipContainPos(pos);
			OnClickShip(ship);

			if (ship != null)
			{
				// Other types snap to the touched ship and recompute the direction from its
				// center; its deck height aligns the marker.
				validPos = ship.transform.position;
				shipDeckHeight = ship.GetDeckHeight();
				AttackDir = GetAttackDirction(validPos, type);
			}
			OnSelectRoute(validPos);
		}

		if (_targetUnit != null)
		{
			Vector3 offsetForRoute = _planeStartPos;
			// Height is dropped so the route offset lies on the water plane.
			offsetForRoute.y = 0;
			_targetUnit.UpdateRoute(validPos, offsetForRoute, _optPlaneFormation, AttackDir);
			_targetUnit.SetPos(validPos, AttackDir);
			_targetUnit.ShowRoute(bCanLaunch);
			
			if (shipDeckHeight > 0)
			{
				//对齐相对位置
				_targetUnit.AdjustHeight(shipDeckHeight);
			}
		}
	}

	/// <summary>
	/// Returns the first live ship whose rectangle contains the point, or null.
	/// </summary>
	private BattleShip ShipContainPos(Vector3 pos)
	{
		BattleShip ret = null;

		for (int i = 0; i < _sceneShips.Count; i++)
		{
			BattleShip ship = _sceneShips[i];
			if (!ship.IsDie)
			{
				if (ship.PointInShipRect(pos))
				{
					ret = ship;
					break;
				}
			}
		}

		return ret;
	}

	private void CloseUnitPanel()
	{
		if (_luaBridge != null)
		{
			_luaBridge.Invoke("CloseUnitPanel");
		}
	}
	private void OnClickShip(BattleShip ship)
	{
		// Closes the unit panel whenever a ship was selected; the old ship is deselected only when
		// a different one is chosen.
		if (_curSelShip != null)
		{
			if (_curSelShip != ship)
			{
				_curSelShip.IsSelected = false;
			}
			CloseUnitPanel();
		}

		_curSelShip = ship;
		if (_curSelShip == null)
		{
			return;
		}

		_curSelShip.IsSelected = true;

		// Fighter previews make the selected ship's main cannon blink.
		if (_optPlaneFormation != null && _optPlaneFormation.GetPlane(-1).IsFighter())
		{
			_curSelShip.BlinkingMainCannon();
		}
	}


	private AttackTargetUnit AddAttackTargetUnit(uint levelID)
	{
		AttackTargetUnit ret = null;
		if (DataManager.plane_base[DataManager.LevelID2BaseID(levelID)].type == (uint)PlaneType.Torpedo)
		{
			// Torpedo planes get a TorpedoRouteSign, which ReSelectRoute needs for its torpedo
			// branch.
			ret = AddBattleUnit<TorpedoRouteSign>(_shipLayer);
		}
		else
		{
			ret = AddBattleUnit<AttackTargetUnit>(_shipLayer);
		}

		ret.LoadUnit(levelID);
		ret.gameObject.layer = LayerManager.AttackOpt;
		

		return ret;
	}

	public DragObject DragObj
	{
		get
		{
			return _dragObj;
		}
		set
		{
			this._dragObj = value;
		}
	}


	public override bool On_TouchUp(Gesture gesture)
	{
		bool touchRet = false;
		// During the guide's target step, a match is checked against the selected ship when a
		// preview exists, otherwise by raycasting the battleship layer under the touch.
		if(GuideObject.EnableGuide && guideObject != null && guideObject.guideType == AttackGuideObject.GuideType.Target)
		{
			if(_optPlaneFormation != null)
			{
				if (_curSelShip != null && guideObject.targetShip == _curSelShip)
				{
					guideObject.OnTriggerGuide();
				}
			}
			else
			{
				RaycastHit hit;
				if (DragObj != null && HitTest(gesture,LayerManager.BattleShipMask, out hit) && hit.transform.GetComponent<BattleShip>() == guideObject.targetShip)
				{
					guideObject.OnTriggerGuide();
					DragObj.ShowSelected(false);
				}
			}
		}

		// Any formation preview is cancelled on touch-up; the method always returns false.
		if(_optPlaneFormation != null)
		{
			CanclePlaneFmBattle();
		}

		return touchRet;
	}
	
	public override bool On_Swipe(Gesture gesture)
	{
		if(GuideObject.EnableGuide)
		{
			if (_targetUnit != null && guideObject.guideType == AttackGuideObject.GuideType.Target)
			{
				Vector3 validPos = SceenPointToWater(gesture.position);
				// A zero vector is treated as a miss, but the swipe still reports handled during
				// the guide's target step.
				if (validPos != Vector3.zero)
				{
					AdjustRoute(validPos);
				}
				return true;
			}
		}

		return false;
	}

}
