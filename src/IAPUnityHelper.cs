/*
 * Receives the in-app purchase callbacks. Three of them only write a log line.
 * VerifyProductReceiptData sends the receipt to the server as an ipa_verify_req through the
 * GameManager's NetConnector. OnVerifyFaild passes the server's failure result on to Lua.
 */
using UnityEngine;

public class IAPUnityHelper : GalvaTra.UnityAllSceneSingleton<IAPUnityHelper>
{
    public override void OnInit()
    {
        base.OnInit();
    }

    public void StartBuyProduct(string productId)
    {
    }

    #region Native call unity

    // 将要购买商品 获取订单号
    private void PreBuyProductFailed(string productInfo)
    {
        Debug.Log("[IAP]: PreBuyProductFailed!");
    }
	
	// 完成购买
	private void BuyProductSuccess(string productInfo)
    {
        Debug.Log("[IAP]: BuyProductSuccess!");
	}
	
	// 购买失败
	private void BuyProudctFailed(string transactionIdentifier)
    {
        Debug.Log("[IAP]: BuyProudctFailed!");
	}

    // 获取苹果支付成功交易信息
    private void VerifyProductReceiptData(string receiptData)
    {
        // If no GameManager exists, the receipt is dropped without any log line, so nothing gets
        // verified.
        if(GalvaTra.UnityAllSceneSingleton<GameManager>.Instance != null)
        {
            PBUser.ipa_verify_req req = new PBUser.ipa_verify_req();
            req.receipt = receiptData;
            GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.NetConnector.Send(req, false);
        }
    }

    public void CompletedSKPaymentTransaction(string identifier)
    {
    }

    public void OnVerifyFaild(PBUser.ipa_verify_ack cmd)
    {
        // Lua function PanelManagerInvok receives the handler name "OnIAPVerifyFaild" as its first
        // argument, followed by the server's ret code and the receipt.
        LuaBridge.Invoke("PanelManagerInvok", "OnIAPVerifyFaild", cmd.ret, cmd.receipt);
    }

    #endregion
}
