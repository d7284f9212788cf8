/*
 * Runs the startup update. It downloads the server config, then loads three version manifests: the
 * server's LZMA-compressed one, the one shipped in StreamingAssets, and the local one under the
 * writable path. It compares them to choose an update type and a list of files to fetch.
 * DownloadAB downloads each listed file, decompresses it into the writable path, marks it
 * downloaded in the local manifest, and writes that manifest back to disk. DownloadConfig passes
 * the config to ResourcesManager.LoadConfig, and the later coroutines read their URLs from
 * ResourcesManager.Instance.Config, so the config is fetched first. Network failures all use one
 * retry pattern: show notice 4 on InitializeScene, wait until the user confirms, show the waiting
 * state, sleep InitializeDownloadTimeOut, and retry with no attempt limit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GalvaTra;
public class DownloadService : UnityAllSceneSingleton<DownloadService>
{
    /// <summary>
    /// Set by CheckABVersion: None when nothing is newer than local, Server when the server
    /// manifest wins, Local when the app manifest wins.
    /// </summary>
    public enum UpdateType
    {
        None = 0,
        Local,
        Server,
        App,
    }
    public UpdateType updateType = UpdateType.None;
    /// <summary>
    /// Reset to 0 by CheckABVersion and then filled through the ref argument of GetVersionDiff.
    /// </summary>
    public uint updateSize;

    #region 资源管理
    /// <summary>
    /// Must be assigned before any download coroutine runs. Every retry path calls into it, and
    /// OnApplicationFocus saves nothing while it is null.
    /// </summary>
    public Initialize InitializeScene;
    /// <summary>
    /// The three manifests start as empty objects. LoadLocalABVersion replaces the local one only
    /// when the version file exists, so on a first run it stays empty.
    /// </summary>
    public AbVersion localAbVersion = new AbVersion();
    public AbVersion appAbVersion = new AbVersion();
    public AbVersion serverAbVersion = new AbVersion();
    /// <summary>
    /// Keys are relative file paths. DownloadAB appends them both to the server URL and to
    /// WriteablePath.
    /// </summary>
    public Dictionary<string, AbFileVersionData> downloadList = new Dictionary<string, AbFileVersionData>();
    /// <summary>
    /// After the local manifest is loaded, ReCalcMD5 is run on each of these entries.
    /// </summary>
    private string[] calcMD5List = new string[] { "data.xab", "scripts.xab" };
    public Dictionary<string, AbFileVersionData> appAbFileList
    {
        get
        {
            if (null != appAbVersion)
                return appAbVersion.fileMD5DataList;
            return null;
        }
    }
    /// <summary>
    /// Used as the suffix of the temporary APK file name and as the final progress value in
    /// DownloadAPK.
    /// </summary>
    public uint ServerAPKSize
    {
        get
        {
            if (null != serverAbVersion)
                return serverAbVersion.APPSize;
            return 0;
        }
    }
    public uint ServerCodeVersion
    {
        get
        {
            if (null != serverAbVersion)
                return serverAbVersion.CodeVersion;
            return 0;
        }
    }
    #endregion
    // Use this for initialization
    protected override void Start()
    {

        base.Start();
    }

    /// <summary>
    /// When the app loses focus, writes the local manifest so that per-file downloaded flags set by
    /// DownloadAB are saved. It writes only once InitializeScene is set and the local
    /// ResourceVersion is nonzero.
    /// </summary>
    void OnApplicationFocus(bool Focus)
    {
        if (!Focus && null != this.localAbVersion && InitializeScene != null && this.localAbVersion.ResourceVersion != 0)
        {
            this.localAbVersion.Flush(ResourcesManager.Instance.WriteablePath + ConstTable.VersionFile);
        }
    }

    public uint GetCurrentVersion()
    {
        if (this.localAbVersion == null)
        {
            return ConstTable.CurrentVersion;
        }
        return this.localAbVersion.ResourceVersion;
    }

    /// <summary>
    /// 文件是否已经从服务器下载
    /// </summary>
    /// <param name="file"></param>
    /// <returns></returns>
    public bool IsFileDownloadedFromServer(string file)
    {
        if (null == this.localAbVersion)
            return false;
        file = file.ToLower();
        if (!this.localAbVersion.fileMD5DataList.ContainsKey(file))
            return false;
        return (this.localAbVersion.fileMD5DataList[file].downloaded == 1);
    }
    //读取本地版本号
    public IEnumerator LoadLocalABVersion()
    {
        string versionFile = ResourcesManager.Instance.WriteablePath + ConstTable.VersionFile;
        Util.Log("LoadLocalVersion path.." + versionFile);
        if (File.Exists(versionFile))
        {
            localAbVersion = new AbVersion(versionFile);
            for (int i = 0; i < calcMD5List.Length; i++)
            {
                localAbVersion.ReCalcMD5(calcMD5List[i]);
            }
        }
        yield return null;
    }
    //读取APP包里的的文件版本号
    public IEnumerator LoadAPPABVersion()
    {
        string versionFile = Initialize.StreamingAssetsPath + ConstTable.VersionFile;
        WWW www = new WWW(versionFile);
        yield return www;
        if (www.isDone)
        {
            Util.Log("LoadAPPABVersion path.." + versionFile + " loadLength " + www.bytes.Length);
            appAbVersion = new AbVersion(www.bytes);
        }
        yield return null;
    }
    //读取服务器上的版本号
    IEnumerator LoadServerABVersion()
    {
        WWW versionLink;
        while (true)
        {
            string serverVersionFile = ResourcesManager.Instance.Config.ServerVersionFileURL;
            Util.Log("Begin to Download serverVersionFile " + serverVersionFile);
            versionLink = new WWW(serverVersionFile);
            yield return versionLink;
            if (!versionLink.isDone)
            {
                yield break;
            }
            if (string.IsNullOrEmpty(versionLink.error))
            {
                break;
            }
            // Blocks here until InitializeScene.ComfirmDownloadOk becomes true. The same wait is
            // used in every retry loop of this class.
            InitializeScene.ShowDownloadInfo(4);
            while (!InitializeScene.ComfirmDownloadOk)
            {
                yield return null;
            }
            // The failed request is released before the loop creates a new one.
            versionLink.Dispose();
            InitializeScene.WaitNetConnect(true);
            yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
        }
        InitializeScene.WaitNetConnect(false);
        byte[] data = versionLink.bytes;
        byte[] destData = LZMAUtility.DecompressToStream(data, data.Length, 0);
        serverAbVersion = new AbVersion(destData);
        Util.Log("Download serverabversion OK");
    }

    //检测是否需要更新
    public IEnumerator CheckABVersion()
    {
        updateType = UpdateType.None;
        downloadList.Clear();
        updateSize = 0;
        yield return StartCoroutine(LoadServerABVersion());
        Util.Log("LoadServerABVersion..");
        if (null != this.serverAbVersion)
        {
            Util.Log("ServerABVersion.." + serverAbVersion.ResourceVersion + " CodeVersion.." + serverAbVersion.CodeVersion);
            yield return StartCoroutine(LoadAPPABVersion());
            Util.Log("LoadAPPABVersion.." + appAbVersion.ResourceVersion + " CodeVersion.." + appAbVersion.CodeVersion);
            yield return StartCoroutine(LoadLocalABVersion());
            Util.Log("LoadLocalABVersion.." + localAbVersion.ResourceVersion + " CodeVersion.." + localAbVersion.CodeVersion);
            if (appAbVersion > localAbVersion || serverAbVersion > localAbVersion)
            {
                Util.Log("serverAbVersion count:" + serverAbVersion.fileMD5DataList.Count);
                Util.Log("localAbVersion count:" + localAbVersion.fileMD5DataList.Count);
                Util.Log("appAbVersion count:" + appAbVersion.fileMD5DataList.Count);
                if (serverAbVersion > appAbVersion)
                {
                    Util.Log("服务器的比较新");
                    updateType = (UpdateType.Server);
                    downloadList = GalvaTra.VersionGenerator.Instance.GetVersionDiff(serverAbVersion, localAbVersion, ref updateSize);
                }
                else
                {
                    Util.Log("app包里面的比较新");
                    updateType = (UpdateType.Local);
                    downloadList = GalvaTra.VersionGenerator.Instance.GetVersionDiff(appAbVersion, localAbVersion, ref updateSize);
                }
            }
            else
            {
                Util.Log("UpdateType.None");
            }
        }
        yield return null;
    }
    //下载配置
    public IEnumerator DownloadConfig()
    {
        WWW portal;
        while (true)
        {
            string configPath = ConstTable.PortalURL() + ConstTable.ConfigFile + "?ver=" + UnityEngine.Random.Range(0, int.MaxValue);
            Util.Log("Begin to Download Config" + configPath);
            portal = new WWW(configPath);
            yield return portal;
            if (!portal.isDone)
            {
                yield return null;
                yield break;
            }
            if (string.IsNullOrEmpty(portal.error))
            {
                break;
            }
            InitializeScene.ShowDownloadInfo(4);
            while (!InitializeScene.ComfirmDownloadOk)
            {
                yield return null;
            }
            portal.Dispose();
            InitializeScene.WaitNetConnect(true);
            yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
        }
        InitializeScene.WaitNetConnect(false);
        ResourcesManager.Instance.LoadConfig(portal.bytes);
        yield return null;
    }
    /// <summary>
    /// Temporary name is the APK name followed by ServerAPKSize; for a size of 52428800 it ends in
    /// "warplane.apk52428800". WiseDownload appends to an existing file at this path, so only a
    /// partial file for the same size is resumed.
    /// </summary>
    public string APKSavePath()
    {
        return ResourcesManager.Instance.WriteablePath + ConstTable.AndroidAPKName + ServerAPKSize;
    }
    /// <summary>
    /// Downloads the APK to the size-tagged temporary path and reports the absolute byte count
    /// every frame through SetSystemLoadingState2. Once the download thread finishes, the temporary
    /// file replaces any existing file at the final APK path. On error, it goes through the retry
    /// pattern and starts a new download.
    /// </summary>
    public IEnumerator DownloadAPK()
    {

        while (true)
        {
            string apk = ResourcesManager.Instance.Config.BaseHttpURL + ConstTable.VersionFilePath() + ConstTable.AndroidAPKName;


            Util.Log("Begin to download APK " + apk);
            WiseDownload d = new WiseDownload(apk, APKSavePath());
            while (!d.IsDone)
            {
                ResourcesManager.Instance.SetSystemLoadingState2(LoadingState.DownloadingFile, ConstTable.AndroidAPKName, (uint)d.DownloadByte, 0);
                yield return null;
            }
            //重命名APK文件
            string tmpAPKPath = DownloadService.Instance.APKSavePath();
            if (File.Exists(tmpAPKPath))
            {
                string apkPath = ResourcesManager.Instance.WriteablePath + ConstTable.AndroidAPKName;
                if (File.Exists(apkPath))
                {
                    File.Delete(apkPath);
                }
                File.Move(tmpAPKPath, apkPath);
            }


            if (!d.IsError)
            {
                break;
            }
            else
            {
                InitializeScene.ShowDownloadInfo(4);
                while (!InitializeScene.ComfirmDownloadOk)
                {
                    yield return null;
                }
                InitializeScene.WaitNetConnect(true);
                yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
            }
        }
        InitializeScene.WaitNetConnect(false);

        // Reports the full server APK size as the final progress value.
        ResourcesManager.Instance.SetSystemLoadingState2(LoadingState.DownloadingFile, ConstTable.AndroidAPKName, ServerAPKSize, 0);
    }
    //下载新的版本
    public IEnumerator DownloadAB()
    {
        foreach (KeyValuePair<string, AbFileVersionData> pair in downloadList)
        {
            WiseDownload downloadURL;
            while (true)
            {
                string dFile = ResourcesManager.Instance.Config.BaseHttpURL + serverAbVersion.ResourceVersion + '/' + pair.Key;
                long downSize = 0;
                downloadURL = new WiseDownload(dFile);
                // WiseDownload is not a Unity yield instruction, so this yield only waits one
                // frame.
                yield return downloadURL;
                while (!downloadURL.IsDone)
                {
                    long curSize = downloadURL.DownloadByte;
                    Util.Log("curSize===" + curSize);
                    ResourcesManager.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, pair.Key, (uint)(curSize - downSize), 0);
                    downSize = curSize;
                    yield return null;
                }
                if (downloadURL.IsDone)
                {
                    if (!downloadURL.IsError)
                    {
                        break;
                    }

                    Util.Log("[Download]:DownloadAB IsError! " + dFile);

                    InitializeScene.ShowDownloadInfo(4);
                    while (!InitializeScene.ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    // After the user confirms, reports the bytes counted so far for this file
                    // through SetSystemLoadingState3, and then the whole file is requested again.
                    ResourcesManager.Instance.SetSystemLoadingState3(LoadingState.DownloadingFile, pair.Key, (uint)(downSize), 0);
                    InitializeScene.WaitNetConnect(true);
                    yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
                }
            }

            InitializeScene.WaitNetConnect(false);
            byte[] data = downloadURL.bytes;
            string newFilePath = ResourcesManager.Instance.WriteablePath + pair.Key;
            if (File.Exists(newFilePath))
            {
                File.Delete(newFilePath);
            }
            // Creates any subfolders named in the key before the file stream is opened in them.
            HelperTool.CreateFolder(ResourcesManager.Instance.WriteablePath, pair.Key);
            FileStream stream = new FileStream(newFilePath, FileMode.Create);
            bool bError = false;
            try
            {
                LZMAUtility.DecompressToFile(data, stream);
                stream.Close();
                AbFileVersionData versionData = pair.Value;
                versionData.downloaded = 1;
                localAbVersion.UpdateFileVersion(pair.Key, versionData);
            }
            catch
            {
                bError = true;
                InitializeScene.ShowDownloadInfo(2);
            }
            // After a failed decompression, the coroutine stays here, yielding every frame, so no
            // later file in the list is processed.
            while (bError)
            {
                yield return null;
            }
            yield return null;
        }
        // After every file, the local manifest takes the server's ResourceVersion and is written
        // to disk together with the per-file flags set above.
        localAbVersion.ResourceVersion = serverAbVersion.ResourceVersion;
        localAbVersion.Flush(ResourcesManager.Instance.WriteablePath + ConstTable.VersionFile);
    }

    /// <summary>
    /// Writes the local manifest without the focus and version checks that OnApplicationFocus
    /// applies.
    /// </summary>
    public void FlushLocalAbVersion()
    {
        if (localAbVersion != null)
        {
            localAbVersion.Flush(ResourcesManager.Instance.WriteablePath + ConstTable.VersionFile);
        }
    }
}
