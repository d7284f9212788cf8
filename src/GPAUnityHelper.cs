/*
 * Bridges in-app purchases to the Android Java class named ConstTable.PackName plus ".AndroidAPI".
 * OnInit registers this object's name there and StartBuyProduct calls its toPay, while the
 * one-string handlers log results. VerifyProductReceiptData sends a receipt to the server as a
 * gpa_verify_req. Payment success and verify failure are forwarded to Lua.
 */
using UnityEngine;
using System;

public class GPAUnityHelper : GalvaTra.UnityAllSceneSingleton<GPAUnityHelper>
{

    public override void OnInit()
    {
        InitGPAHelperAndroid(this.gameObject.name, string.Empty);
        base.OnInit();
    }

    public void StartBuyProduct(int productId)
    {
        BuyProductAndroid(productId);
        Debug.Log("[GPA]: StartBuyProduct!");
    }

    public void CompletedSKPaymentTransaction(string identifier)
    {
        LuaBridge.Invoke("PayAndroidSuccess", identifier);
    }

    public void OnVerifyFaild(PBUser.ipa_verify_ack cmd)
    {
        LuaBridge.Invoke("PanelManagerInvok", "OnIAPVerifyFaild", cmd.ret, cmd.receipt);
    }

    void PreBuyProductFailed(string productInfo)
    {
        Debug.Log("[GPA]: PreBuyProductFailed!");
    }

    void BuyProductSuccess(string productInfo)
    {
        Debug.Log("[GPA]: BuyProductSuccess!");
    }

    void BuyProudctFailed(string transactionIdentifier)
    {
        Debug.Log("[GPA]: BuyProudctFailed!");
    }

    void VerifyProductReceiptData(string receiptData)
    {
        // Without a GameManager the receipt is dropped, because there is no connector to send it
        // on.
        if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance != null)
        {
            PBUser.gpa_verify_req gpa_verify_req = new PBUser.gpa_verify_req();
            gpa_verify_req.receipt = receiptData;

            // The receipt is '#'-separated and its third field is stored as the order id, e.g.
            // "a#b#c" stores "c"; fewer than three fields throws IndexOutOfRangeException.
            GalvaTra.Singleton<MainCharacter>.Instance.orderId = receiptData.Split('#')[2];
            GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.NetConnector.Send(gpa_verify_req, false);
        }       
    }

    private static void BuyProductAndroid(int productId)
    {
        string publicKey = ConstTable.PublicKey ;        
        AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");

        jc.CallStatic("toPay", publicKey, productId);
    }

    private static void InitGPAHelperAndroid(string callBackObjectName, string gameServerAddress)
    {
         AndroidJavaClass jc = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
         jc.CallStatic("setCallBackName", callBackObjectName);
    }
}
