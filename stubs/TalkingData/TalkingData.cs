// Stand-in for the TalkingData Game Analytics SDK: the analytics service is not rebuilt; calls are accepted and logged.
using System.Collections.Generic;
using UnityEngine;

public enum AccountType
{
	ANONYMOUS = 0
}

/// <summary>
/// Unlike the real SDK, which reports to the TalkingData service, every call in this file only
/// writes a "[TalkingData]" line to the Unity log.
/// </summary>
public class TDGAAccount
{
	public static TDGAAccount SetAccount(string accountId)
	{
		Log("SetAccount " + accountId);
		return new TDGAAccount();
	}

	public void SetAccountName(string accountName) { Log("SetAccountName " + accountName); }
	public void SetAccountType(AccountType type) { Log("SetAccountType " + type); }
	public void SetLevel(int level) { Log("SetLevel " + level); }
	public void SetGameServer(string gameServer) { Log("SetGameServer " + gameServer); }

	internal static void Log(string text)
	{
		Debug.Log("[TalkingData] " + text);
	}
}

public static class TDGAItem
{
	public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency) { TDGAAccount.Log("OnPurchase " + item + " " + itemNumber + " " + priceInVirtualCurrency); }
	public static void OnUse(string item, int itemNumber) { TDGAAccount.Log("OnUse " + item + " " + itemNumber); }
}

public static class TDGAMission
{
	public static void OnCompleted(string missionId) { TDGAAccount.Log("OnCompleted " + missionId); }
}

public static class TDGAVirtualCurrency
{
	public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
	{
		TDGAAccount.Log("OnChargeRequest " + orderId + " " + iapId + " " + currencyAmount + " " + currencyType + " " + virtualCurrencyAmount + " " + paymentType);
	}
	public static void OnChargeSuccess(string orderId) { TDGAAccount.Log("OnChargeSuccess " + orderId); }
	public static void OnReward(double virtualCurrencyAmount, string reason) { TDGAAccount.Log("OnReward " + virtualCurrencyAmount + " " + reason); }
}

public static class TalkingDataGA
{
	public static void OnEvent(string actionId, Dictionary<string, object> parameters)
	{
		TDGAAccount.Log("OnEvent " + actionId + (parameters != null ? " (" + parameters.Count + " values)" : ""));
	}
}
