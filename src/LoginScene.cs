/*
 * After the scene loads, runs platform setup before the base handling. On the out-test app type it
 * calls a static initInapp on an Android Java class named from the package. It then releases
 * unused assets, and on the formal Android type or one iOS build type it starts the SDK login.
 * IGetData downloads a text over HTTP and logs it.
 */
using GalvaTra;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class LoginScene : SceneBase
{
    private string m_info;
    public LoginScene()
    {
        ID = SceneID.Login;
    }

    // Use this for initialization
    private  void Start()
    {
    }

    public override void AfterSceneLoad()
    {
        if (ConstTable.CurrentAppType() == AppType.AT_OUTTEST)
        {
            AndroidJavaClass jc1 = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
            jc1.CallStatic("initInapp");
            Debug.LogWarning("initInapp.call");
        }
        // Assets left over from earlier scenes are released before the SDK login starts.
        UnityAllSceneSingleton<ResourcesManager>.Instance.RemoveAllUnusedAssets();
        if (ConstTable.CurrentAppType() == AppType.AT_ANDROID_FORMAL
            || ConstTable.CurrentAppType() == AppType.AT_IOS_YIJIE)
        {
            UnityAllSceneSingleton<CommonSdk>.Instance.doLogin();
        }
        base.AfterSceneLoad();
    }

    // Update is called once per frame
    private  void Update()
    {
    }

    protected override void OnUnload()
    {
        base.OnUnload();
    }

    IEnumerator IGetData()
    {
        WWW www = new WWW("http://203.0.113.10/version.php");
        yield return www;
        if (www.error != null)
        {
            Debug.LogWarning("initInapp.call----");
            m_info = www.error;
            yield return null;
        }
        m_info = www.text;
        Debug.LogWarning("initInapp.call----" + m_info);
    }
}
