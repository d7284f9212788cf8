/*
 * Applies server acknowledgements for plane upgrades, pilot upgrades, hangar plane production,
 * pilot assignment and plane skins to the shared MainCharacter singleton. RegisterMessage binds
 * each message name to a private handler. Each handler deserializes the packet into its typed
 * message and updates MainCharacter state. Most handlers act only when ret is zero; the
 * upgrade-finish and production-finish acks are applied unconditionally. Plane upgrade acks also
 * play a level-up effect on the plane shown in the factory scene, and production acks refresh the
 * hangars on the home airship when it is an AircraftCarrier.
 */
using GalvaTra;

public class PlaneCommonHandler : CommandHandlerBase
{
	public PlaneCommonHandler()
	{
	}

	/// <summary>
	/// Each string must match the incoming message name exactly, or that message never reaches its
	/// handler; a new handler must also be registered here.
	/// </summary>
	protected override void RegisterMessage()
	{
		this.Register("PBPlane.planeup_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_planeup_ack));
		this.Register("PBPlane.planeUpFinish_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_planeUpFinish_ack));
		this.Register("PBPlane.planeUpCancel_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_planeUpCancel_ack));
		this.Register("PBPlane.clearPlaneUpCd_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_clearPlaneUpCd_ack));
		this.Register("PBPilot.pilotup_ack", new CommandHandlerBase.MessageHandler(this.PBPilot_pilotup_ack));
		this.Register("PBPlane.producePlane_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_producePlane_ack));
		this.Register("PBPlane.finishProducePlane_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_finishProducePlane_ack));
		this.Register("PBPlane.clear_pplane_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_clear_pplane_ack));
		this.Register("PBPlane.cancelProducePlane_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_cancelProducePlane_ack));
		this.Register("PBPlane.clearCDProducePlane_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_clearCDProducePlane_ack));
		this.Register("PBPlane.pilotOnBattle_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_pilotOnBattle_ack));
		this.Register("PBPlane.pilotDownBattle_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_pilotDownBattle_ack));
		this.Register("PBPlane.use_pclothes_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_use_pclothes_ack));
		this.Register("PBPlane.unlock_tz_ack", new CommandHandlerBase.MessageHandler(this.PBPlane_unlock_tz_ack));
	}

	/// <summary>
	/// Reduces both the displayed plane's level-up ID and the acknowledged ID to base IDs, and
	/// plays the effect only when they are equal. It does nothing when the current scene is not a
	/// FactoryScene or no plane is shown.
	/// </summary>
	private void ShowShipLevelupEffect(uint levelupid)
	{
		FactoryScene factoryScene = UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as FactoryScene;
		if (factoryScene != null && factoryScene.CurrentPlane != null)
		{
			uint num = DataManager.LevelID2BaseID(factoryScene.CurrentPlane.GetLevelupID());
			uint num2 = DataManager.LevelID2BaseID(levelupid);
			if (num == num2)
			{
				factoryScene.CurrentPlane.ShowLevelupEffect();
			}
		}
	}

	/// <summary>
	/// The ack is stored on planeAck before UpdatePlaneData runs, and the visual effect comes last,
	/// after the data is updated.
	/// </summary>
	private void PBPlane_planeup_ack(NetworkPacket pack)
	{
		PBPlane.planeup_ack planeup_ack = pack.UnSerialize<PBPlane.planeup_ack>();
		// A nonzero ret drops the ack without changing any state.
		if ((int)planeup_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.planeAck = planeup_ack;
			Singleton<MainCharacter>.Instance.UpdatePlaneData(planeup_ack);
			this.ShowShipLevelupEffect(planeup_ack.planeId);
		}
	}

	/// <summary>
	/// There is no ret check, so every finish ack is stored, applied to the plane level and may
	/// trigger the effect.
	/// </summary>
	private void PBPlane_planeUpFinish_ack(NetworkPacket pack)
	{
		PBPlane.planeUpFinish_ack planeUpFinish_ack = pack.UnSerialize<PBPlane.planeUpFinish_ack>();
		Singleton<MainCharacter>.Instance.planeUpFinshAck = planeUpFinish_ack;
		Singleton<MainCharacter>.Instance.UpdatePlaneLevel(planeUpFinish_ack);
		this.ShowShipLevelupEffect(planeUpFinish_ack.planeId);
	}

	/// <summary>
	/// On success the cancel ack is only recorded on MainCharacter; no plane data is changed here.
	/// </summary>
	private void PBPlane_planeUpCancel_ack(NetworkPacket pack)
	{
		PBPlane.planeUpCancel_ack planeUpCancel_ack = pack.UnSerialize<PBPlane.planeUpCancel_ack>();
		if ((int)planeUpCancel_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.planeUpCancleAck = planeUpCancel_ack;
		}
	}

	private void PBPlane_clearPlaneUpCd_ack(NetworkPacket pack)
	{
		PBPlane.clearPlaneUpCd_ack clearPlaneUpCd_ack = pack.UnSerialize<PBPlane.clearPlaneUpCd_ack>();
		if ((int)clearPlaneUpCd_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.ClearPlaneUpCd(clearPlaneUpCd_ack);
		}
	}

	private void PBPilot_pilotup_ack(NetworkPacket pack)
	{
		PBPilot.pilotup_ack pilotup_ack = pack.UnSerialize<PBPilot.pilotup_ack>();
		if ((int)pilotup_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.pilotUpAck = pilotup_ack;
			Singleton<MainCharacter>.Instance.UpdatePilot(pilotup_ack);
		}
	}

	/// <summary>
	/// Hangar data is updated first, then each produced plane's hangar is refreshed on the home
	/// airship.
	/// </summary>
	private void PBPlane_producePlane_ack(NetworkPacket pack)
	{
		PBPlane.producePlane_ack producePlane_ack = pack.UnSerialize<PBPlane.producePlane_ack>();
		if ((int)producePlane_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.UpdateHangarInfos(producePlane_ack);
			uint uuid = Singleton<MainCharacter>.Instance.homeInfo.airship.shipInfo.uuid;
			// The as-cast yields null when the home airship is not an AircraftCarrier or is not
			// found, and then the visual refresh is skipped while the data update above still
			// stands.
			AircraftCarrier aircraftCarrier = Singleton<MainCharacter>.Instance.GetBattleShipByUUID(uuid) as AircraftCarrier;
			if (aircraftCarrier != null)
			{
				for (int i = 0; i < producePlane_ack.producePlaneInfos.Count; i++)
				{
					aircraftCarrier.UpdatePlane(producePlane_ack.producePlaneInfos[i].hangarUuid);
				}
			}
		}
	}

	/// <summary>
	/// Applied without a ret check; clear_pplane_ack below also feeds this same MainCharacter
	/// method.
	/// </summary>
	private void PBPlane_finishProducePlane_ack(NetworkPacket pack)
	{
		PBPlane.finishProducePlane_ack finishProducePlane_ack = pack.UnSerialize<PBPlane.finishProducePlane_ack>();
		Singleton<MainCharacter>.Instance.FinishProducePlane(finishProducePlane_ack);
	}

	/// <summary>
	/// Finishes production early for every hangar listed. Each entry becomes a synthetic
	/// finishProducePlane_ack carrying its hangarUuid and pCount, so the normal finish path handles
	/// it. For example, two entries lead to two FinishProducePlane calls.
	/// </summary>
	private void PBPlane_clear_pplane_ack(NetworkPacket pack)
	{
		PBPlane.clear_pplane_ack clear_pplane_ack = pack.UnSerialize<PBPlane.clear_pplane_ack>();
		if ((int)clear_pplane_ack.ret == 0)
		{
			for (int i = 0; i < clear_pplane_ack.infos.Count; i++)
			{
				PBPlane.hangar_produce_info hangar_produce_info = clear_pplane_ack.infos[i];
				PBPlane.finishProducePlane_ack finishProducePlane_ack = new PBPlane.finishProducePlane_ack();
				finishProducePlane_ack.hangarUuid = hangar_produce_info.hangarUuid;
				finishProducePlane_ack.pCount = hangar_produce_info.pCount;
				PBCommon.hangar_info hangarInfoByUUID = Singleton<MainCharacter>.Instance.GetHangarInfoByUUID(hangar_produce_info.hangarUuid);
				if (hangarInfoByUUID != null)
				{
					// The hangar's production end time is zeroed before the finish is applied; an
					// unknown hangar UUID skips this step, but the finish call still runs.
					hangarInfoByUUID.upProduceOverTime = 0u;
				}
				Singleton<MainCharacter>.Instance.FinishProducePlane(finishProducePlane_ack);
			}
		}
	}

	private void PBPlane_cancelProducePlane_ack(NetworkPacket pack)
	{
		PBPlane.cancelProducePlane_ack cancelProducePlane_ack = pack.UnSerialize<PBPlane.cancelProducePlane_ack>();
		if ((int)cancelProducePlane_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.CancleProducePlane(cancelProducePlane_ack);
		}
	}

	/// <summary>
	/// On success MainCharacter clears the production cooldown using the ack's contents.
	/// </summary>
	private void PBPlane_clearCDProducePlane_ack(NetworkPacket pack)
	{
		PBPlane.clearCDProducePlane_ack clearCDProducePlane_ack = pack.UnSerialize<PBPlane.clearCDProducePlane_ack>();
		if ((int)clearCDProducePlane_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.ClearCDProducePlane(clearCDProducePlane_ack);
		}
	}

	/// <summary>
	/// Assigning and removing a pilot go through separate MainCharacter methods, each taking its
	/// own ack only on success.
	/// </summary>
	private void PBPlane_pilotOnBattle_ack(NetworkPacket pack)
	{
		PBPlane.pilotOnBattle_ack pilotOnBattle_ack = pack.UnSerialize<PBPlane.pilotOnBattle_ack>();
		if ((int)pilotOnBattle_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.OnPilotBattle(pilotOnBattle_ack);
		}
	}

	private void PBPlane_pilotDownBattle_ack(NetworkPacket pack)
	{
		PBPlane.pilotDownBattle_ack pilotDownBattle_ack = pack.UnSerialize<PBPlane.pilotDownBattle_ack>();
		if ((int)pilotDownBattle_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.DownPilotBattle(pilotDownBattle_ack);
		}
	}

	/// <summary>
	/// Using a plane outfit and unlocking (the unlock_tz ack below) both end in UpdateBuySkin with
	/// the ack's tplId.
	/// </summary>
	private void PBPlane_use_pclothes_ack(NetworkPacket pack)
	{
		PBPlane.use_pclothes_ack use_pclothes_ack = pack.UnSerialize<PBPlane.use_pclothes_ack>();
		if ((int)use_pclothes_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.UpdateBuySkin(use_pclothes_ack.tplId);
		}
	}

	private void PBPlane_unlock_tz_ack(NetworkPacket pack)
	{
		PBPlane.unlock_tz_ack unlock_tz_ack = pack.UnSerialize<PBPlane.unlock_tz_ack>();
		if ((int)unlock_tz_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.UpdateBuySkin(unlock_tz_ack.tplId);
		}
	}
}
