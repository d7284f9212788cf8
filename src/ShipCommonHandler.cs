/*
 * Applies server acks and broadcasts about ships to MainCharacter: formations, main gun choice and
 * upgrades, ship level-ups, resource ship collection, unlocks, guild-help cooldowns and skills.
 * RegisterMessage binds each message name to a handler. Each handler deserializes the packet,
 * updates MainCharacter and, where relevant, the matching ship object in the loaded scene. Request
 * acks are usually gated on ret being zero. Some are gated only on the message being non-null, and
 * most broadcast (_bc_) messages are applied without any check.
 */
using PBCommon;
using PBGuildHelp;
using PBPlane;
using PBShip;
using UnityEngine;
using GalvaTra;

public class ShipCommonHandler : CommandHandlerBase
{
	public ShipCommonHandler()
	{
	}

	/// <summary>
	/// Names must match incoming message names exactly; the guild-help cooldown broadcast is
	/// handled here alongside the ship messages.
	/// </summary>
	protected override void RegisterMessage()
	{
		this.Register("PBShip.fmt_infos_ack", new CommandHandlerBase.MessageHandler(this.PBShip_fmt_infos_ack));
		this.Register("PBShip.fmt_set_ack", new CommandHandlerBase.MessageHandler(this.PBShip_fmt_set_ack));
		this.Register("PBShip.maingun_set_ack", new CommandHandlerBase.MessageHandler(this.PBShip_maingun_set_ack));
		this.Register("PBShip.shipup_ack", new CommandHandlerBase.MessageHandler(this.PBShip_shipup_ack));
		this.Register("PBShip.shipUpFinish_ack", new CommandHandlerBase.MessageHandler(this.PBShip_shipUpFinish_ack));
		this.Register("PBShip.shipUpCancel_ack", new CommandHandlerBase.MessageHandler(this.PBShip_shipUpCancel_ack));
		this.Register("PBShip.clearShipUpCd_ack", new CommandHandlerBase.MessageHandler(this.PBShip_clearShipUpCd_ack));
		this.Register("PBShip.maingunUp_ack", new CommandHandlerBase.MessageHandler(this.PBShip_maingunUp_ack));
		this.Register("PBShip.maingunUpFinish_ack", new CommandHandlerBase.MessageHandler(this.PBShip_maingunUpFinish_ack));
		this.Register("PBShip.maingunUpCancel_ack", new CommandHandlerBase.MessageHandler(this.PBShip_maingunUpCancel_ack));
		this.Register("PBShip.clearMainGunUpCd_ack", new CommandHandlerBase.MessageHandler(this.PBShip_clearMainGunUpCd_ack));
		this.Register("PBShip.unlockPlane_bc_ack", new CommandHandlerBase.MessageHandler(this.PBShip_unlockPlane_bc_ack));
		this.Register("PBShip.unlockPilot_bc_ack", new CommandHandlerBase.MessageHandler(this.PBShip_unlockPilot_bc_ack));
		this.Register("PBShip.resourceShipInfo_ack", new CommandHandlerBase.MessageHandler(this.PBShip_resourceShipInfo_ack));
		this.Register("PBShip.modify_cseed_bc_ack", new CommandHandlerBase.MessageHandler(this.PBShip_modify_cseed_bc_ack));
		this.Register("PBShip.pickUp_ack", new CommandHandlerBase.MessageHandler(this.PBShip_pickUp_ack));
		this.Register("PBGuildHelp.update_cd_bc_ack", new CommandHandlerBase.MessageHandler(this.PBGuildHelp_update_cd_bc_ack));
		this.Register("PBShip.skill_unlock_bc_ack", new CommandHandlerBase.MessageHandler(this.PBShip_skill_unlock_bc_ack));
		this.Register("PBShip.skill_up_ack", new CommandHandlerBase.MessageHandler(this.PBShip_skill_up_ack));
	}

	/// <summary>
	/// Sets the active formation ID first, then saves each formation in setInfos in order. An empty
	/// list only changes the active ID.
	/// </summary>
	private void PBShip_fmt_infos_ack(NetworkPacket pack)
	{
		PBShip.fmt_infos_ack fmt_infos_ack = pack.UnSerialize<PBShip.fmt_infos_ack>();
		Singleton<MainCharacter>.Instance.CurrentFormationID = fmt_infos_ack.usedFmtId;
		for (int i = 0; i < fmt_infos_ack.setInfos.Count; i++)
		{
			Singleton<MainCharacter>.Instance.SaveFormation(fmt_infos_ack.setInfos[i]);
		}
	}

	/// <summary>
	/// Only the active fighting formation ID changes; stored formation contents are untouched.
	/// </summary>
	private void PBShip_fmt_set_ack(NetworkPacket pack)
	{
		PBShip.fmt_set_ack fmt_set_ack = pack.UnSerialize<PBShip.fmt_set_ack>();
		if ((int)fmt_set_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.CurrentFormationID = fmt_set_ack.nowFightFmtId;
		}
	}

	/// <summary>
	/// The change goes first into MainCharacter's data and then into the live BattleShip with the
	/// same uuid, so both copies agree. When no ship object exists, only the data is updated.
	/// </summary>
	private void PBShip_maingun_set_ack(NetworkPacket pack)
	{
		PBShip.maingun_set_ack maingun_set_ack = pack.UnSerialize<PBShip.maingun_set_ack>();
		if ((int)maingun_set_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.ChangeCannon(maingun_set_ack);
			BattleShip battleShipByUUID = Singleton<MainCharacter>.Instance.GetBattleShipByUUID(maingun_set_ack.uuid);
			if (battleShipByUUID != null)
			{
				battleShipByUUID.ChangeCannon(maingun_set_ack);
			}
		}
	}

	/// <summary>
	/// Plays the effect only in the Home or Factory scene IDs, and only when the current scene is a
	/// BattleScene containing a BattleShip with this uuid. A null at any step ends silently. Unlike
	/// the plane version, it matches by ship UUID, not by level-up ID.
	/// </summary>
	private void ShowShipLevelupEffect(uint uuid)
	{
		SceneID currSceneID = UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID;
		if (currSceneID == SceneID.Home || currSceneID == SceneID.Factory)
		{
			BattleScene battleScene = UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleScene;
			if (battleScene != null)
			{
				BattleShip ship = battleScene.GetShip<BattleShip>(uuid);
				if (ship != null)
				{
					ship.ShowLevelupEffect();
				}
			}
		}
	}

	/// <summary>
	/// The ack is stored on shipUpAck, the ship info is updated, and then the effect plays.
	/// </summary>
	private void PBShip_shipup_ack(NetworkPacket pack)
	{
		PBShip.shipup_ack shipup_ack = pack.UnSerialize<PBShip.shipup_ack>();
		if ((int)shipup_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.shipUpAck = shipup_ack;
			Singleton<MainCharacter>.Instance.UpdateShipInfo(shipup_ack);
			this.ShowShipLevelupEffect(shipup_ack.uuid);
		}
	}

	/// <summary>
	/// No ret check. Here the info is updated before the ack is stored, the reverse of shipup_ack.
	/// </summary>
	private void PBShip_shipUpFinish_ack(NetworkPacket pack)
	{
		PBShip.shipUpFinish_ack shipUpFinish_ack = pack.UnSerialize<PBShip.shipUpFinish_ack>();
		Singleton<MainCharacter>.Instance.UpdateShipInfoOnLevelup(shipUpFinish_ack);
		Singleton<MainCharacter>.Instance.shipUpFinishAck = shipUpFinish_ack;
		this.ShowShipLevelupEffect(shipUpFinish_ack.uuid);
	}

	/// <summary>
	/// On success the cancel ack is stored and then used to roll back the pending level-up in
	/// MainCharacter.
	/// </summary>
	private void PBShip_shipUpCancel_ack(NetworkPacket pack)
	{
		PBShip.shipUpCancel_ack shipUpCancel_ack = pack.UnSerialize<PBShip.shipUpCancel_ack>();
		if ((int)shipUpCancel_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.shipUpCancleAck = shipUpCancel_ack;
			Singleton<MainCharacter>.Instance.CancleShipInfoOnLevelup(shipUpCancel_ack);
		}
	}

	private void PBShip_clearShipUpCd_ack(NetworkPacket pack)
	{
		PBShip.clearShipUpCd_ack clearShipUpCd_ack = pack.UnSerialize<PBShip.clearShipUpCd_ack>();
		if ((int)clearShipUpCd_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.ClearShipUpCd(clearShipUpCd_ack);
		}
	}

	/// <summary>
	/// Only MainCharacter data is updated; no scene ship is touched here.
	/// </summary>
	private void PBShip_maingunUp_ack(NetworkPacket pack)
	{
		PBShip.maingunUp_ack maingunUp_ack = pack.UnSerialize<PBShip.maingunUp_ack>();
		if ((int)maingunUp_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.UpdateMaingun(maingunUp_ack);
		}
	}

	/// <summary>
	/// No ret check, and MainCharacter is not updated here. The finish goes straight to the live
	/// BattleShip, and if no ship has this uuid the ack is dropped.
	/// </summary>
	private void PBShip_maingunUpFinish_ack(NetworkPacket pack)
	{
		PBShip.maingunUpFinish_ack maingunUpFinish_ack = pack.UnSerialize<PBShip.maingunUpFinish_ack>();
		BattleShip battleShipByUUID = Singleton<MainCharacter>.Instance.GetBattleShipByUUID(maingunUpFinish_ack.uuid);
		if (battleShipByUUID != null)
		{
			battleShipByUUID.OnCannonUpFinish(maingunUpFinish_ack);
		}
	}

	private void PBShip_maingunUpCancel_ack(NetworkPacket pack)
	{
		PBShip.maingunUpCancel_ack maingunUpCancel_ack = pack.UnSerialize<PBShip.maingunUpCancel_ack>();
		if ((int)maingunUpCancel_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.CancleMaingunOnLevelup(maingunUpCancel_ack);
		}
	}

	/// <summary>
	/// On success MainCharacter clears the main gun upgrade cooldown from this ack.
	/// </summary>
	private void PBShip_clearMainGunUpCd_ack(NetworkPacket pack)
	{
		PBShip.clearMainGunUpCd_ack clearMainGunUpCd_ack = pack.UnSerialize<PBShip.clearMainGunUpCd_ack>();
		if ((int)clearMainGunUpCd_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.ClearMainGunUpCd(clearMainGunUpCd_ack);
		}
	}

	/// <summary>
	/// Unlock broadcasts are added to MainCharacter unconditionally, one plane or pilot per
	/// message.
	/// </summary>
	private void PBShip_unlockPlane_bc_ack(NetworkPacket pack)
	{
		PBShip.unlockPlane_bc_ack unlockPlane_bc_ack = pack.UnSerialize<PBShip.unlockPlane_bc_ack>();
		Singleton<MainCharacter>.Instance.AddUnlockPlane(unlockPlane_bc_ack.unlockPlane);
	}

	private void PBShip_unlockPilot_bc_ack(NetworkPacket pack)
	{
		PBShip.unlockPilot_bc_ack unlockPilot_bc_ack = pack.UnSerialize<PBShip.unlockPilot_bc_ack>();
		Singleton<MainCharacter>.Instance.AddUnlockPilot(unlockPilot_bc_ack.unlockPilot);
	}

	/// <summary>
	/// Gated on a non-null message rather than ret. The whole cInfos list replaces resShipAck. If
	/// the home scene is loaded, each entry's shipUuid is matched to a WorkShip, which gets a
	/// header; entries with no matching ship are skipped.
	/// </summary>
	private void PBShip_resourceShipInfo_ack(NetworkPacket pack)
	{
		PBShip.resourceShipInfo_ack resourceShipInfo_ack = pack.UnSerialize<PBShip.resourceShipInfo_ack>();
		if (resourceShipInfo_ack != null)
		{
			Singleton<MainCharacter>.Instance.resShipAck = resourceShipInfo_ack.cInfos;
			HomeScene homeScene = UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as HomeScene;
			if (homeScene != null)
			{
				for (int i = 0; i < resourceShipInfo_ack.cInfos.Count; i++)
				{
					PBShip.collectionInfo collectionInfo = resourceShipInfo_ack.cInfos[i];
					WorkShip ship = homeScene.GetShip<WorkShip>(collectionInfo.shipUuid);
					if (ship != null)
					{
						ship.AddShipHeader(collectionInfo);
					}
				}
			}
		}
	}

	/// <summary>
	/// Replaces resShipAck with the broadcast list but does not add or refresh any WorkShip headers
	/// in the scene.
	/// </summary>
	private void PBShip_modify_cseed_bc_ack(NetworkPacket pack)
	{
		PBShip.modify_cseed_bc_ack modify_cseed_bc_ack = pack.UnSerialize<PBShip.modify_cseed_bc_ack>();
		Singleton<MainCharacter>.Instance.resShipAck = modify_cseed_bc_ack.infos;
	}

	/// <summary>
	/// Stored on pickUpAck and then applied to resource data; only a null message is rejected.
	/// </summary>
	private void PBShip_pickUp_ack(NetworkPacket pack)
	{
		PBShip.pickUp_ack pickUp_ack = pack.UnSerialize<PBShip.pickUp_ack>();
		if (pickUp_ack != null)
		{
			Singleton<MainCharacter>.Instance.pickUpAck = pickUp_ack;
			Singleton<MainCharacter>.Instance.UpdateResData(pickUp_ack);
		}
	}

	/// <summary>
	/// The broadcast goes to MainCharacter.OnGuidHelp without any check.
	/// </summary>
	private void PBGuildHelp_update_cd_bc_ack(NetworkPacket pack)
	{
		PBGuildHelp.update_cd_bc_ack update_cd_bc_ack = pack.UnSerialize<PBGuildHelp.update_cd_bc_ack>();
		Singleton<MainCharacter>.Instance.OnGuidHelp(update_cd_bc_ack);
	}

	/// <summary>
	/// The unlock broadcast is applied whenever it deserializes to non-null, while skill_up_ack
	/// below requires ret zero.
	/// </summary>
	private void PBShip_skill_unlock_bc_ack(NetworkPacket pack)
	{
		PBShip.skill_unlock_bc_ack skill_unlock_bc_ack = pack.UnSerialize<PBShip.skill_unlock_bc_ack>();
		if (skill_unlock_bc_ack != null)
		{
			Singleton<MainCharacter>.Instance.UpdateUnlockSkills(skill_unlock_bc_ack);
		}
	}

	private void PBShip_skill_up_ack(NetworkPacket pack)
	{
		PBShip.skill_up_ack skill_up_ack = pack.UnSerialize<PBShip.skill_up_ack>();
		if ((int)skill_up_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.UpdateUnLockSkillID(skill_up_ack);
		}
	}
}
