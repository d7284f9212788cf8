/*
 * Applies server acks and broadcasts about the user to MainCharacter and to helper singletons:
 * attributes, name, icon, lottery, items, hangar repair and fire, task reporting and purchase
 * receipt verification. RegisterMessage binds message names to handlers. Each handler deserializes
 * the packet and updates the relevant state. Hangar messages also refresh the aircraft carrier in
 * the home scene when that scene is loaded, and receipt acks complete or fail store transactions
 * through IAPUnityHelper or GPAUnityHelper.
 */
using PBCommon;
using PBItem;
using PBTask;
using PBUser;
using UnityEngine;
using GalvaTra;

public class UserCommonHandler : CommandHandlerBase
{
	public UserCommonHandler()
	{
	}

	/// <summary>
	/// Each name must exactly match the incoming message name for the handler to run.
	/// </summary>
	protected override void RegisterMessage()
	{
		this.Register("PBUser.attr_notify", new CommandHandlerBase.MessageHandler(this.PBUser_attr_notify));
		this.Register("PBUser.rename_ack", new CommandHandlerBase.MessageHandler(this.PBUser_rename_ack));
		this.Register("PBUser.resetIcon_ack", new CommandHandlerBase.MessageHandler(this.PBUser_resetIcon_ack));
		this.Register("PBUser.lottery_ack", new CommandHandlerBase.MessageHandler(this.PBUser_lottery_ack));
		this.Register("PBUser.lottery_begin_ack", new CommandHandlerBase.MessageHandler(this.PBUser_lottery_begin_ack));
		this.Register("PBUser.repaire_hangar_ack", new CommandHandlerBase.MessageHandler(this.PBUser_repaire_hangar_ack));
		this.Register("PBUser.update_fire", new CommandHandlerBase.MessageHandler(this.PBUser_update_fire));
		this.Register("PBUser.ipa_verify_ack", new CommandHandlerBase.MessageHandler(this.PBUser_ipa_verify_ack));
		this.Register("PBUser.gpa_verify_ack", new CommandHandlerBase.MessageHandler(this.PBUser_gpa_verify_ack));
		this.Register("PBItem.itemInfo_bc_ack", new CommandHandlerBase.MessageHandler(this.PBItem_itemInfo_bc_ack));
		this.Register("PBItem.modifyItemInfo_bc_ack", new CommandHandlerBase.MessageHandler(this.PBItem_modifyItemInfo_bc_ack));
		this.Register("PBTask.task_info_bc_ack", new CommandHandlerBase.MessageHandler(this.PBTask_task_info_bc_ack));
	}

	/// <summary>
	/// Only tasks with state 2 are reported, through TDGAMission.OnCompleted, using the task ID as
	/// a string; for example, taskId 1003 with state 2 is reported as "1003". Tasks in other states
	/// are ignored.
	/// </summary>
	private void PBTask_task_info_bc_ack(NetworkPacket pac)
	{
		task_info_bc_ack task_info_bc_ack = pac.UnSerialize<task_info_bc_ack>();
		if (task_info_bc_ack.taskInfo.Count != 0)
		{
			for (int i = 0; i < task_info_bc_ack.taskInfo.Count; i++)
			{
				task_info task_info = task_info_bc_ack.taskInfo[i];
				if (task_info.state == 2u)
				{
					TDGAMission.OnCompleted(task_info.taskId.ToString());
				}
			}
		}
	}

	/// <summary>
	/// The full item broadcast goes to SetItemInfos, while a single modified item goes to
	/// UpdateItemInfo.
	/// </summary>
	private void PBItem_itemInfo_bc_ack(NetworkPacket pack)
	{
		itemInfo_bc_ack itemInfo_bc_ack = pack.UnSerialize<itemInfo_bc_ack>();
		Singleton<MainCharacter>.Instance.SetItemInfos(itemInfo_bc_ack);
	}

	private void PBItem_modifyItemInfo_bc_ack(NetworkPacket pack)
	{
		modifyItemInfo_bc_ack modifyItemInfo_bc_ack = pack.UnSerialize<modifyItemInfo_bc_ack>();
		Singleton<MainCharacter>.Instance.UpdateItemInfo(modifyItemInfo_bc_ack.itemInfo);
	}

	/// <summary>
	/// Attributes are applied one at a time in list order; a null message is skipped.
	/// </summary>
	private void PBUser_attr_notify(NetworkPacket pack)
	{
		PBUser.attr_notify attr_notify = pack.UnSerialize<PBUser.attr_notify>();
		if (attr_notify != null)
		{
			for (int i = 0; i < attr_notify.attrs.Count; i++)
			{
				PBUser.update_attr update_attr = attr_notify.attrs[i];
				Singleton<MainCharacter>.Instance.update_attribute(update_attr);
			}
		}
	}

	private void PBUser_rename_ack(NetworkPacket pack)
	{
		PBUser.rename_ack rename_ack = pack.UnSerialize<PBUser.rename_ack>();
		if ((int)rename_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.UpdateUserName(rename_ack.userName);
		}
	}

	/// <summary>
	/// On success only the isChangeIcon flag is set; no icon data is read from the ack.
	/// </summary>
	private void PBUser_resetIcon_ack(NetworkPacket pack)
	{
		PBUser.resetIcon_ack resetIcon_ack = pack.UnSerialize<PBUser.resetIcon_ack>();
		if ((int)resetIcon_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.userInfo.isChangeIcon = true;
		}
	}

	private void PBUser_lottery_ack(NetworkPacket pack)
	{
		PBUser.lottery_ack lottery_ack = pack.UnSerialize<PBUser.lottery_ack>();
		if ((int)lottery_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.LotteryToAddCache(lottery_ack);
		}
	}

	/// <summary>
	/// The ack is kept as cdInfo, and newlotteryCD is reset to zero.
	/// </summary>
	private void PBUser_lottery_begin_ack(NetworkPacket pack)
	{
		PBUser.lottery_begin_ack lottery_begin_ack = pack.UnSerialize<PBUser.lottery_begin_ack>();
		if ((int)lottery_begin_ack.ret == 0)
		{
			Singleton<MainCharacter>.Instance.cdInfo = lottery_begin_ack;
			Singleton<MainCharacter>.Instance.newlotteryCD = 0u;
		}
	}

	/// <summary>
	/// Updates the cached hangar's repair cooldown. Then, if the home scene root exists and the
	/// carrier has a stand for this hangar, it pushes that same hangar object into the stand.
	/// </summary>
	private void PBUser_repaire_hangar_ack(NetworkPacket pac)
	{
		PBUser.repaire_hangar_ack repaire_hangar_ack = pac.UnSerialize<PBUser.repaire_hangar_ack>();
		if (repaire_hangar_ack != null)
		{
			hangar_info hangarInfoByUUID = Singleton<MainCharacter>.Instance.GetHangarInfoByUUID(repaire_hangar_ack.hangarId);
			if (hangarInfoByUUID != null)
			{
				hangarInfoByUUID.repaireCd = repaire_hangar_ack.repaireCd;
			}
			HomeScene sceneRoot = UnityAllSceneSingleton<SceneManager>.Instance.GetSceneRoot<HomeScene>(SceneID.Home);
			if (sceneRoot != null)
			{
				AircraftCarrier airCraftCarrier = sceneRoot.GetAirCraftCarrier();
				if (airCraftCarrier != null && airCraftCarrier.GetPlaneStand(repaire_hangar_ack.hangarId) != null)
				{
					airCraftCarrier.GetPlaneStand(repaire_hangar_ack.hangarId).SetData(hangarInfoByUUID);
				}
			}
		}
	}

	/// <summary>
	/// Copies the fire value from the ack's frie field and zeroes repaireCd on the cached hangar,
	/// then asks the home scene's carrier to refresh that hangar's plane.
	/// </summary>
	private void PBUser_update_fire(NetworkPacket pac)
	{
		PBUser.update_fire update_fire = pac.UnSerialize<PBUser.update_fire>();
		if (update_fire != null)
		{
			hangar_info hangarInfoByUUID = Singleton<MainCharacter>.Instance.GetHangarInfoByUUID(update_fire.hangarId);
			if (hangarInfoByUUID != null)
			{
				hangarInfoByUUID.fire = update_fire.frie;
				hangarInfoByUUID.repaireCd = 0u;
			}
			HomeScene sceneRoot = UnityAllSceneSingleton<SceneManager>.Instance.GetSceneRoot<HomeScene>(SceneID.Home);
			if (sceneRoot != null)
			{
				AircraftCarrier airCraftCarrier = sceneRoot.GetAirCraftCarrier();
				if (airCraftCarrier != null)
				{
					airCraftCarrier.UpdatePlane(update_fire.hangarId);
				}
			}
		}
	}

	/// <summary>
	/// Success completes the App Store transaction with the returned receipt; any nonzero ret
	/// passes the whole ack to OnVerifyFaild.
	/// </summary>
	private void PBUser_ipa_verify_ack(NetworkPacket pac)
	{
		ipa_verify_ack ipa_verify_ack = pac.UnSerialize<ipa_verify_ack>();
		if (ipa_verify_ack != null)
		{
			if ((int)ipa_verify_ack.ret == 0)
			{
				UnityAllSceneSingleton<IAPUnityHelper>.Instance.CompletedSKPaymentTransaction(ipa_verify_ack.receipt);
			}
			else
			{
				UnityAllSceneSingleton<IAPUnityHelper>.Instance.OnVerifyFaild(ipa_verify_ack);
			}
		}
	}

	/// <summary>
	/// Only a successful verification completes the transaction; a failed or null ack triggers no
	/// call here.
	/// </summary>
	private void PBUser_gpa_verify_ack(NetworkPacket pac)
	{
		PBUser.gpa_verify_ack gpa_verify_ack = pac.UnSerialize<PBUser.gpa_verify_ack>();
		if (gpa_verify_ack != null && (int)gpa_verify_ack.ret == 0)
		{
			UnityAllSceneSingleton<GPAUnityHelper>.Instance.CompletedSKPaymentTransaction(gpa_verify_ack.receipt);
		}
	}
}
