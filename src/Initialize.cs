/*
 * Runs the startup scene. Awake creates the global managers and the SDK for the current app type,
 * and builds the loading UI. Start then registers the LoadingCallBack message handler and runs the
 * SystemInitialize coroutine. That coroutine loads settings and text tables, copies bundled assets
 * on first run, and retries the server list until it succeeds. It then downloads config, compares
 * versions, fetches patches or an APK, loads base data and moves to Login, showing a paged license
 * first on a first run. Prompts come from ShowDownloadInfo, whose confirm button sets the shared
 * ComfirmDownloadOk flag that the coroutine polls, while GetLoadingPercent turns the
 * ResourcesManager loading state into bar progress each time the message arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using GalvaTra;
using UnityEngine.UI;
using DG.Tweening;

public class Initialize : SceneBase
{
    /// <summary>
    /// Text under the loading prefab named HealthTips; cleared in Awake and rewritten by
    /// GetLoadingPercent on every progress message, so it must be found before Start registers the
    /// callback.
    /// </summary>
    Text healthTips;
    /// <summary>
    /// Added in Awake; every UI lookup in this class goes through its UILoading object, so Awake
    /// must run before any other member that touches the UI.
    /// </summary>
    private LoadingBase _LoadingControl;

    public Initialize()
    {
        ID = SceneID.Initialize;
    }

    private void Awake()
    {
        Application.targetFrameRate = 45;

        Debug.Log("CurrentAppType "+ConstTable.CurrentAppType().ToString()+" ApplicationName:"+Application.productName);

        Debug.Log("SceneManager.Create");
        Debug.Log("语言---" + Application.systemLanguage.ToString());
        // Managers are created first because later steps, such as LoginGameCenter below, read
        // GameManager.Instance.
        SceneManager.Create();
        Debug.Log("GameManager.Create");
        GameManager.Create();

        CacheInstance.Create();
        AndroidExit.Create();
        // Only the Android formal build calls GetPackageName on the Java class whose name is built
        // from ConstTable.PackName.
        if (ConstTable.CurrentAppType() == AppType.AT_ANDROID_FORMAL)
        {
            string AndroidClass = ConstTable.PackName + ".AndroidAPI";
            AndroidJavaClass temp = new AndroidJavaClass(AndroidClass);
            temp.CallStatic("GetPackageName");
        }
        Debug.LogWarning("SDK初始化");
        AppType type = ConstTable.CurrentAppType();
        // Android formal and iOS yijie builds create the common SDK, iOS formal logs into Game
        // Center instead, and any other app type does neither.
        if (type == AppType.AT_ANDROID_FORMAL || type == AppType.AT_IOS_YIJIE)
        {
            CommonSdk.Create();
            Debug.LogWarning("appType=====AppType.AT_ANDROID_FORMAL");
        }
        else if (type == AppType.AT_IOS_FORMAL)
        {
            GameManager.Instance.LoginGameCenter();
        }

        //预加载
        _LoadingControl = gameObject.AddComponent<LoadingBase>();
        // The prefab path must be set before Init, which builds the loading UI from it.
        _LoadingControl.PrefabPath = "Initialize/UIInitialize.prefab";
        _LoadingControl.Init();
        // LoadingPercent may be absent, so the animation time is only set when it exists.
        if (_LoadingControl.LoadingPercent != null)
        {
            _LoadingControl.LoadingPercent.aniTime = 0.8f;
        }
           
        // Assumes the loading prefab has a HealthTips child with a Text; without it the
        // GetComponent call throws and Awake stops here.
        healthTips = _LoadingControl.UILoading.transform.FindChild("HealthTips").GetComponent<Text>();
        healthTips.text = string.Empty;  
        
    }

    //网络等待
    public void WaitNetConnect(bool bShow)
    {
        // Silently does nothing when the prefab has no imgWait child.
        Transform wait = _LoadingControl.UILoading.transform.FindChild("imgWait");
        if (wait != null)
            wait.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Reset to false each time a prompt is shown and set true by the confirm handler for types 1,
    /// 3 and 4. SystemInitialize polls it frame by frame; types 0 and 2 leave it false and are
    /// shown only where nothing waits afterwards.
    /// </summary>
    public bool ComfirmDownloadOk;

    //弹出下载或其它提示，需要用户确定
    //0表示要进行APK升级,1表示只是下载数据,2表示错误提示
    //3表示是否打开谷歌支付
    //4表示超时提示
    public void ShowDownloadInfo(int type)
    {
        Transform download = _LoadingControl.UILoading.transform.FindChild("Download");
        // Without a Download panel the method returns early and leaves the flag as it was.
        if (download == null)
            return;
        ComfirmDownloadOk = false;
        download.gameObject.SetActive(true);
        //右侧网络连接等待标记
        WaitNetConnect(false);
        Text title = _LoadingControl.UILoading.transform.FindChild("Download/txtTitle").GetComponent<Text>();
        Text msg = _LoadingControl.UILoading.transform.FindChild("Download/txtMsg").GetComponent<Text>();
        Text cancelText = _LoadingControl.UILoading.transform.FindChild("Download/btnConsume/Text").GetComponent<Text>();
        // Notice 11 is the default title; types 2 and 4 replace it below.
        title.text = TranslateString(DataManager.loading_notice_base[11].desc);
        if (type == 0)        //有APK要先更新
        {
            msg.text = TranslateString(DataManager.loading_notice_base[13].desc);
        }
        else if (type == 1)   //只要下载静态数据和补丁
        {
            // maxSize is in bytes and is turned into megabytes for the format placeholder, e.g.
            // 5242880 bytes gives 5.0.
            float size = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.maxSize / 1024.0f / 1024.0f;
            msg.text = string.Format(TranslateString(DataManager.loading_notice_base[12].desc), size);
        }
        else if (type == 2)
        {
            title.text = TranslateString(DataManager.loading_notice_base[24].desc);
            msg.text = TranslateString(DataManager.loading_notice_base[23].desc);
        }
        else if (type == 3)
        {
            msg.text = TranslateString(DataManager.loading_notice_base[25].desc);
        }
        else if (type == 4)
        {
            //用来代表链接超时,需要重试
            title.text = TranslateString(DataManager.loading_notice_base[26].desc);
            msg.text = TranslateString(DataManager.loading_notice_base[27].desc);
        }
        cancelText.text = TranslateString(DataManager.loading_notice_base[14].desc);
        // Paired with StopNotice(false) in the type 1 confirm handler, which lets the progress
        // display resume once the user accepts the download.
        _LoadingControl.StopNotice(true);
        Text text = _LoadingControl.UILoading.transform.FindChild("Download/btnConsume/Text").GetComponent<Text>();
        // The label found again here is the same object that cancelText points to, so this
        // assignment is the text the button ends up showing.
        text.text = TranslateString("确定");
        Button btn = _LoadingControl.UILoading.transform.FindChild("Download/btnConsume").GetComponent<Button>();
        btn.onClick.AddListener(
                delegate
                {
                    download.gameObject.SetActive(false);
                    // Type 1 only releases the waiting coroutine, which then starts the download.
                    if (type == 1)	//确认下载资源
                    {
                        ComfirmDownloadOk = true;
                        //进度条动作启动
                        _LoadingControl.StopNotice(false);
                    }
                    else if (type == 0)		//确认下载APK
                    {
                        string androidClass = ConstTable.PackName + ".AndroidAPI";
                        AndroidJavaClass temp = new AndroidJavaClass(androidClass);
                        // Hands the APK written to the writable path to the Java SetupAPK method
                        // for installation.
                        temp.CallStatic("SetupAPK", ResourcesManager.Instance.WriteablePath + ConstTable.AndroidAPKName);
                    }
                    else if (type == 2)     //复制出错，退出
                    {
                        string androidClass = ConstTable.PackName + ".AndroidAPI";
                        AndroidJavaClass temp = new AndroidJavaClass(androidClass);
                        temp.CallStatic("Quit");
                    }
                    else if (type == 3)
                    {
                        // Sets the flag before quitting so the coroutine waiting on the prompt is
                        // released; the Java toGooglePay call runs before Application.Quit.
                        ComfirmDownloadOk = true;
                        string androidClass = ConstTable.PackName + ".AndroidAPI";
                        AndroidJavaClass temp = new AndroidJavaClass(androidClass);
                        temp.CallStatic("toGooglePay");
                        Application.Quit();
                    }
                    else if(type == 4)
                    {
                        // Releases the server-list retry loop in SystemInitialize, which waits a
                        // timeout and tries again.
                        ComfirmDownloadOk = true;
                        //重试
                    }
                }
            );
    }

    void Start()
    {
        Debug.LogWarning("使用的语言" + Application.systemLanguage.ToString());
        Debug.developerConsoleVisible = true;

        // Removing before adding keeps exactly one registration of LoadingCallBack even if Start
        // runs again.
        Messenger.RemoveListener("LoadingCallBack", LoadingCallBack);
        Messenger.AddListener("LoadingCallBack", LoadingCallBack);
        StartCoroutine(SystemInitialize());
    }

    /// <summary>
    /// Pushes text and progress to the loading control and calls Over once progress is within 0.1
    /// of 1. For example, InitializingResource at full size gives 0.72 + 0.20 = 0.92, and |0.92 -
    /// 1| = 0.08 is below 0.1, so Over fires before InitializingOK is reached.
    /// </summary>
    void LoadingCallBack()
    {
        string text = string.Empty;
        float progress = GetLoadingPercent(ref text);

        _LoadingControl.LoadingCallBack(text, progress);

        if (Mathf.Abs(progress - 1.0f) < 0.1f)
        {
            _LoadingControl.Over();
        }
    }

    public static string StreamingAssetsPath
    {
        get
        {
            string path = string.Empty;
            // A jar URL into the assets folder inside the APK at Application.dataPath, meant to be
            // read through WWW rather than System.IO.
            path = "jar:file://" + Application.dataPath + "!/assets" + "/";
            return path;
        }
    }

    /// <summary>
    /// One entry per license page, filled by GetLicense and indexed by _curPage - 1.
    /// </summary>
    private List<string> _listtexts = new List<string>();
    /// <summary>
    /// Parses License.xml and takes the children of the root element whose tag matches the current
    /// language. Each child's text becomes one page, with the fixed name inside it replaced by the
    /// title picked for the language.
    /// </summary>
    private void GetLicense()
    {
        string path = "Data/Config/License.xml";
        byte[] db = ResourcesManager.Instance.GetFileData(path);
        System.Security.SecurityElement root = MiniXmlParser.Instance.ParseXml(db);
        if (root.Children != null && root.Children.Count > 0)
        {
            string title;
			if(LanguageManager.myCurrentLanguage == "English")
			{
				title = "Clash of Battleship";
			}
			else
			{
                title = "海島的紛爭";
			}
            if (title == string.Empty)
            {
                Debug.Log("Initialize.packageName is null");
            }
            string lt = LanguageManager.myCurrentLanguage;
            // Any language other than the two Chinese values falls back to the English section of
            // the file.
            if (lt != "ChineseSimplified" && lt != "Chinese")
            {
                lt = "English";
            }

            foreach (System.Security.SecurityElement element in root.Children)
            {
                string tag = element.Tag;
                if (tag == lt)
                {
                    // The list is cleared per matching element, so if several elements share the
                    // tag only the last one's pages remain.
                    _listtexts.Clear();
                    foreach (System.Security.SecurityElement e in element.Children)
                    {
                        string worldStr = string.Empty;
                        if (title == string.Empty)
                        {
                            worldStr = e.Text;
                        }
                        else
                        {
                            worldStr = e.Text.Replace("舰队突击", title);
                        }

                        _listtexts.Add(worldStr);          
                    }
                }
            }
        }
    }

    private ScrollRect _scrollRect;
    private Text _pageText;
    /// <summary>
    /// Page number is 1-based; the arrow buttons clamp it between 1 and the page count.
    /// </summary>
    private int _curPage = 1;

    /// <summary>
    /// Shows the current page in the scroll view's Text and sets the content height to the text's
    /// preferred height plus 20, so the whole page can be scrolled. The page label reads like 2/5
    /// for the second of five pages.
    /// </summary>
    private void SetLicenseText()
    {
        if (_scrollRect != null)
        {
            Text pageText = _scrollRect.transform.GetComponentInChildren<Text>();
            pageText.text = _listtexts[_curPage - 1];
            RectTransform content = _scrollRect.content;
            Vector2 v = content.sizeDelta;
            content.sizeDelta = new Vector2(v.x, pageText.preferredHeight + 20);

        }
        if (_pageText != null)
        {
            _pageText.text = _curPage.ToString() + "/" + _listtexts.Count.ToString();
        }
    }

    //移除补丁
    private void RemoveAllPatch()
    {
    }

    
    //IOS第一次运行释放压缩包
    private IEnumerator UnzipResources(uint totalSize, Dictionary<string, AbFileVersionData> dtVertion)
    {
        // The version file is read first; bundles are copied only when it exists and is non-empty.
        WWW p = new WWW(StreamingAssetsPath + ConstTable.VersionFile);
        yield return p;
        byte[] srcData = p.bytes;	
        if (srcData != null && srcData.Length > 0)
        {
            //执行解压动作UnzipResources
            GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState(LoadingState.UnzipResources, string.Empty, 0, 1);
            foreach (KeyValuePair<string, AbFileVersionData> pair in dtVertion)
            {
                string assetbundleName = pair.Key;
                GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState(LoadingState.UnzipResources, assetbundleName, 1, (uint)dtVertion.Count);
                // Waits for each bundle copy to finish before starting the next.
                yield return StartCoroutine(GameManager.Instance.CopyFileFromWWWToWritable(StreamingAssetsPath + assetbundleName, assetbundleName));
                // On a write error the type 2 prompt is shown, and StopAllCoroutines also ends
                // SystemInitialize, so startup halts at the prompt whose confirm quits the app.
                if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.WriteError)
                {
                    ShowDownloadInfo(2);
                    StopAllCoroutines();
                    yield break;
                }
            }
            // The version file is copied only after every bundle has been copied without a write
            // error.
            yield return StartCoroutine(GameManager.Instance.CopyFileFromWWWToWritable(StreamingAssetsPath + ConstTable.VersionFile, ConstTable.VersionFile));
        }
    }

    //系统初始化
    IEnumerator SystemInitialize()
    {
		// Defers the startup work by one frame.
		yield return null;
        Singleton<SystemSettings>.Instance.Load();
        GalvaTra.UnityAllSceneSingleton<DataManager>.Instance.LoadTranslate();
        // Translation and notice tables must be loaded before RandomText and before any prompt or
        // progress text reads loading_notice_base.
        GalvaTra.UnityAllSceneSingleton<DataManager>.Instance.LoadLoadingNotice();
        _LoadingControl.RandomText();
        GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.CheckAppFirstRun();
        bool firstRun = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.IsAppFirstRun();
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.UnloadAllAssetsInAssetBundle(ConstTable.DataFolder + ConstTable.PackExtension);
        GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.UnloadAllAssetsInAssetBundle(ConstTable.DataTableFolder + ConstTable.PackExtension);
        // On a first run the version list shipped with the app is loaded, and the bundles it names
        // are copied out before any server contact.
        if (firstRun)
        {
            yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.LoadAPPABVersion());
            yield return StartCoroutine(UnzipResources(0, GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.appAbFileList));

        }

        // Retries the server list until it downloads without error. Each failure shows the timeout
        // prompt, waits for confirmation, shows the wait marker and pauses
        // ConstTable.InitializeDownloadTimeOut seconds.
        while (true)
        {
            yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.DownloadServerList());
            if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.ErrorDownload)
            {
                ShowDownloadInfo(4);
                while (!ComfirmDownloadOk)
                {
                    yield return null;
                }
                WaitNetConnect(true);
                yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
            }
            else
            {
                break;
            }
        }
        // DownloadService gets a reference to this scene before DownloadConfig runs.
        GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.InitializeScene = this;
        yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.DownloadConfig());
        GalvaTra.UnityAllSceneSingleton<GalvaTra.DebugInfo>.Instance.RegisterBugly();

        Util.Log("[Download]:DownloadConfig");
        // When update checking is off, every version and download step is skipped and loading goes
        // straight to base data.
        if (ConstTable.IsCheckUpdate)
        {
			Util.Log("[Download]:CheckABVersion");
            //检测资源是否是最新的
            yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.CheckABVersion());
            //检查APK版本
            bool newAPKVersion = GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.ServerCodeVersion > ConstTable.CodeVersion;
            if (newAPKVersion)
            {
                //需要重新安装APK，退去
                ShowDownloadInfo(3);
                while (!ComfirmDownloadOk)
                {
                    yield return null;
                }
                yield break;
            }
            Util.Log("[Download]:not newAPKVersion");
            // With no newer code version, APK files left at either path are deleted.
            string tmpAPKPath = GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.APKSavePath();
            if (File.Exists(tmpAPKPath))
            {
                File.Delete(tmpAPKPath);
            }
            string apkPath = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.WriteablePath + ConstTable.AndroidAPKName;
            if (File.Exists(apkPath))
            {
                File.Delete(apkPath);
            }
            //计算更新大小
            uint maxSize = 0;
            // Local updates take patch files from the bundled resources: an APK is downloaded only
            // if needed, then the download list is copied when updateSize is above zero.
            if (GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.updateType == DownloadService.UpdateType.Local)
            {
                //本地更新，需要先下载APK，再解压补丁
                if (newAPKVersion && !IsAPKDownloadOK())
                {
                    maxSize = GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize;
                    GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, string.Empty, 0, maxSize);
                    ShowDownloadInfo(1);
                    while (!ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.DownloadAPK());
                }
                //解压文件
                if (GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.updateSize > 0)
                {
                    yield return StartCoroutine(UnzipResources(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.updateSize, GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.downloadList));
                }
            }
            else if (GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.updateType == DownloadService.UpdateType.Server)
            {
                //需要准备下载的补丁容量
                uint apkSize = 0;
                if (newAPKVersion && !IsAPKDownloadOK())
                {
                    apkSize = GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize;
                }
                Util.Log("[Download]:Server");
                // The prompt size is the patch size plus any APK size, e.g. 3145728 bytes of
                // patches and no APK gives 3.0 in the type 1 prompt; zero skips the prompt and
                // downloads entirely.
                maxSize = GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.updateSize + apkSize;
                if (maxSize > 0) //本地没有内容,需要下载
                {

                    GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, string.Empty, 0, maxSize);
                    ShowDownloadInfo(1);
                    while (!ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    //正式开始补丁
                    if (newAPKVersion && !IsAPKDownloadOK())
                    {
                        yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.DownloadAPK());
                    }

                    if (GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.updateSize > 0)
                    {
                        Util.Log("[Download]:download ab begin!");
                        yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.DownloadAB());
                        Util.Log("[Download]:download ab end!");
                    }
                    Util.Log("[Download]:Download ok!");
                }

                GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState2(LoadingState.DownloadingFile, string.Empty, maxSize, 0);
                Util.Log("[Download]:Download ok2!");
            }
            else if (newAPKVersion && !IsAPKDownloadOK())
            {
                //需要准备下载的补丁容量
                maxSize = GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize;
                GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, string.Empty, 0, maxSize);
                ShowDownloadInfo(1);
                while (!ComfirmDownloadOk)
                {
                    yield return null;
                }
                yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.DownloadAPK());
            }
            // A newer code version ends startup at the install prompt instead of loading data.
            if (newAPKVersion)
            {
                Debug.Log("[Download]:install!");
                //提示安装
                ShowDownloadInfo(0);
                yield break;
            }
        }
        Util.Log("Begin to Load System data");
		yield return StartCoroutine(GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.LoadSystemBaseDataAysn());	//加载服务器下载的单位数据

        // Waits until the loading control reports it is finished, which follows the Over call made
        // from LoadingCallBack.
        while (!_LoadingControl.IsLoadingOver())
        {
            yield return null;
        }

        // After loading, progress messages no longer update the bar or the health tip.
        Messenger.RemoveListener("LoadingCallBack", LoadingCallBack);
        if (firstRun)
        {
            GetLicense();
            Transform licenceTran = _LoadingControl.UILoading.transform.FindChild("Licence");
            // The license panel is set up only if it exists and is not already active; its agree
            // button, not this coroutine, moves on to Login.
            if (licenceTran != null && !licenceTran.gameObject.activeSelf)
            {
                licenceTran.gameObject.SetActive(true);
                _scrollRect = licenceTran.GetComponentInChildren<ScrollRect>();
                _pageText = licenceTran.Find("Down/Text").GetComponent<Text>();
                SetLicenseText();

                Text upTitle = licenceTran.Find("Up/Text").GetComponent<Text>();
                upTitle.text = TranslateString(upTitle.text);

                Text btnAgreeText = licenceTran.Find("btnAgree/Text").GetComponent<Text>();
                btnAgreeText.text = TranslateString(btnAgreeText.text);

                Button btnAgree = licenceTran.Find("btnAgree").GetComponent<Button>();
                btnAgree.onClick.AddListener(
                    delegate
                    {
                        SceneManager.Instance.SetNextScene(SceneID.Login);
                    }
                    );
                Button btnLeft = licenceTran.Find("btnLeft").GetComponent<Button>();
                btnLeft.onClick.AddListener(
                    delegate
                    {
                        // Clamped so the page never goes below 1.
                        _curPage = Mathf.Max(1, _curPage - 1);
                        SetLicenseText();
                    }
                    );
                Button btnRight = licenceTran.Find("btnRight").GetComponent<Button>();
                btnRight.onClick.AddListener(
                    delegate
                    {
                        // Clamped so the page never passes the last entry in _listtexts.
                        _curPage = Mathf.Min(_curPage + 1, _listtexts.Count);
                        SetLicenseText();
                    }
                    );
            }
            // Runs on every first run, whether or not the license panel was shown.
            SaveAPPABVersion();
        }
        else
        {
            SceneManager.Instance.SetNextScene(SceneID.Login);
        }
        yield return null;
    }

    /// <summary>
    /// Treats the APK as downloaded only when the file at the writable path exists and its byte
    /// length equals ServerAPKSize exactly; a partial file counts as not downloaded.
    /// </summary>
    private bool IsAPKDownloadOK()
    {
        //APK文件已经在本地存在,并且字节大小相同
        bool isOK = false;
        string localAPKPath = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.WriteablePath + ConstTable.AndroidAPKName;
        if (File.Exists(localAPKPath))
        {
            FileInfo file = new FileInfo(localAPKPath);
            if (file.Length == GalvaTra.UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize)
            {
                isOK = true;
            }
        }
        return isOK;
    }

    //将从APK包中读取到的版本信息保存到本地
    private void SaveAPPABVersion()
    {
        // The copy happens only when the source version file exists and no version file is at the
        // writable path yet.
        string srcPath = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.BasePathURL + ConstTable.VersionFile;
        if (File.Exists(srcPath))
        {
            string dstStr = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.WriteablePath + ConstTable.VersionFile;
            if (!File.Exists(dstStr))
            {
                File.Delete(dstStr);
                File.Copy(srcPath, dstStr);
            }
        }
    }

    //获取加载进度
    float GetLoadingPercent(ref string text)
    {
        float percent = 0;
        text = string.Empty;
        LoadingProfiler loadingState = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState;
        if (loadingState.state == LoadingState.UnzipResources)
        {
            text = TranslateString(DataManager.loading_notice_base[10].desc);
            percent = 0.2f / GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.maxSize * GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.currentSize;
        }
        // The first state check stands alone and this chain starts a new one, but one state
        // matches at most one block.
        if (GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.state == LoadingState.DownloadingConfig)
        {
            text = TranslateString(DataManager.loading_notice_base[3].desc);
            percent = 0.5f;
        }
        else if (GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.state == LoadingState.DownloadingVersionData)
        {
            text = TranslateString(DataManager.loading_notice_base[4].desc);
            percent = 0.3f;
        }
        else if (GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.state == LoadingState.CompareVersion)
        {
            text = TranslateString(DataManager.loading_notice_base[5].desc);
            percent = 0.32f;
        }
        else if (GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.state == LoadingState.DownloadingFile)
        {
            text = TranslateString(DataManager.loading_notice_base[6].desc + string.Format("({0:N1}M/{1:N1}M)", GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.currentSize / 1024.0f / 1024.0f, GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.maxSize / 1024.0f / 1024.0f));
            percent = 0.32f + 0.40f / GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.maxSize * GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.currentSize;
        }
        if (GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.state == LoadingState.InitializingResource)
        {
            text = TranslateString(DataManager.loading_notice_base[7].desc);
            percent = 0.72f + 0.20f / GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.maxSize * GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.currentSize;
        }
        if (GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.SystemLoadingState.state == LoadingState.InitializingOK)
        {
            text = TranslateString(DataManager.loading_notice_base[8].desc);
            percent = 1.0f;
        }
        // The health tip is rewritten with the same translated text on every progress update.
        healthTips.text = TranslateString("抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。");
        return percent;
    }

    private string TranslateString(string desc)
    {
        return LanguageManager.TranslateString(desc);
    }
}
