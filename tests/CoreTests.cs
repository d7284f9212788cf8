using System.IO;
using GalvaTra;
using UnityEngine;
using Xunit;

public class CoreTests
{
    // The least of the loading view (Loading.cs, LoadingBase.cs): the bar and the two texts.
    const string LoadingView = @"node UILoading
node UILoading/LoadingBar
node UILoading/LoadingBar/ProgressBar
component UnityEngine.RectTransform
component ProgressBar
_frontImage = #UILoading/LoadingBar/ProgressBar/Front
node UILoading/LoadingBar/ProgressBar/Front
component UnityEngine.RectTransform
component UnityEngine.UI.Image
node UILoading/LoadingBar/LoadingText
component UnityEngine.RectTransform
component UnityEngine.UI.Text
node UILoading/Tips
node UILoading/Tips/TipInfo
component UnityEngine.RectTransform
component UnityEngine.UI.Text";

    // Job: a scene change through SceneManager loads the Unity scene, whose SceneRoot creates and loads the
    // new scene, and the switch ends with the loading over.
    [Fact]
    public void SetNextSceneLoadsTheNewScene()
    {
        GameHost.Start();
        notice.tb notices = new notice.tb();
        for (int i = 0; i < 28; i++)
            notices.loading_notice.Add(new notice.loading_notice_item { desc = "tip" + i });
        GameHost.Table("notice", notices);
        DataManager.Instance.LoadLoadingNotice();
        GameHost.Bundle("uilayout.xab", "assets/standaloneresources/uilayout/uiloading.prefab", LoadingView);
        PlayerLoop.SceneBuilders["Login"] = () => new GameObject("SceneRoot").AddComponent<SceneRoot>().CurrentSceneID = SceneID.Login;

        SceneManager.Instance.SetNextScene(SceneID.Login);
        for (int i = 0; i < 60; i++)
            PlayerLoop.RunFrame();

        Assert.IsType<LoginScene>(SceneManager.Instance.CurrentScene);
        Assert.Equal(SceneID.Login, SceneManager.Instance.CurrSceneID);
        Assert.True(SceneManager.Instance.LoadingOver);
        Assert.Same(SceneManager.Instance.CurrentScene, SceneManager.Instance.GetScene(SceneID.Login));
        Assert.Null(Object.FindObjectOfType<Loading>());
    }

    // Singletons as GameManager uses them: Create gives one instance on an object named after its type,
    // Terminate runs OnTerminate (DataManager empties its tables), clears Instance and destroys the object.
    [Fact]
    public void SingletonCreateAndTerminate()
    {
        GameHost.Start();
        DataManager first = DataManager.Instance;
        Assert.Same(first, DataManager.Create());
        Assert.Equal("DataManager", first.gameObject.name);
        DataManager.xls_translate["a"] = new translate.xls_item();

        first.Terminate();
        PlayerLoop.RunFrame();
        Assert.Null(DataManager.Instance);
        Assert.True(first == null);
        Assert.Empty(DataManager.xls_translate);
        Assert.NotSame(first, DataManager.Create());
    }

    // The version manifest (xgame.bytes) reads back as AbVersion.Flush wrote it.
    [Fact]
    public void VersionFileReadsBackAsWritten()
    {
        GameHost.Start();
        string path = GameHost.Writable(ConstTable.VersionFile);
        AbVersion v = new AbVersion { ResourceVersion = 3054, CodeVersion = 3021, APPSize = 77 };
        v.UpdateFileVersion("uiatlas/common.xab", new AbFileVersionData { md5 = new byte[] { 1, 2, 255 }, size = 4096, downloaded = 1 });
        v.UpdateFileVersion("data/数据.xab", new AbFileVersionData { md5 = null, size = 7 });
        v.Flush(path);

        AbVersion back = new AbVersion(path);
        Assert.Equal(3054u, back.ResourceVersion);
        Assert.Equal(3021u, back.CodeVersion);
        Assert.Equal(77u, back.APPSize);
        Assert.Equal(new byte[] { 1, 2, 255 }, back.fileMD5DataList["uiatlas/common.xab"].md5);
        Assert.Equal(4096u, back.fileMD5DataList["uiatlas/common.xab"].size);
        Assert.Equal(1, back.fileMD5DataList["uiatlas/common.xab"].downloaded);
        Assert.Empty(back.fileMD5DataList["data/数据.xab"].md5);
        Assert.Equal(7u, back.fileMD5DataList["data/数据.xab"].size);
    }

    // SystemSettings saved by Flush are there again after a restart's Load.
    [Fact]
    public void SystemSettingsSurviveARestart()
    {
        GameHost.Start();
        SystemSettings.Instance.Set("DefaultUserName", "Tom & <Jerry>");
        SystemSettings.Instance.Set("FirstRunDate", 1700000000u);
        SystemSettings.Instance.Flush();

        SystemSettings.Instance.Terminate();
        Singleton<SystemSettings>.Create().Load();
        Assert.Equal("Tom & <Jerry>", SystemSettings.Instance.Get<string>("DefaultUserName"));
        Assert.Equal(1700000000u, SystemSettings.Instance.Get<uint>("FirstRunDate"));
        Assert.Null(SystemSettings.Instance.Get<string>("Missing"));
    }
}
