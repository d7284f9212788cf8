using UnityEngine;
using GalvaTra;

public class SceneRoot : MonoBehaviour
{

    public SceneID CurrentSceneID;

    private SceneBase Scene;

    void Start()
    {
        bool flag = true;

        SceneManager.SceneTransitionData data = SceneManager.Instance.GetSceneData(CurrentSceneID);
        Scene = SceneManager.Instance.GetScene(CurrentSceneID);

        GameObject SceneContent;
        if (Scene == null)
        {
            SceneContent = new GameObject(data.SceneName);

            if (CurrentSceneID == SceneID.Initialize)
            {
                Scene = SceneContent.AddComponent<Initialize>();

            }
            else if (CurrentSceneID == SceneID.Loading)
            {
                Scene = SceneContent.AddComponent<Loading>();
            }
            else if (CurrentSceneID == SceneID.Home)
            {
                Scene = SceneContent.AddComponent<HomeScene>();
            }
#if !SERVER_DRIVE
            else if (CurrentSceneID == SceneID.Attack)
            {
                Scene = SceneContent.AddComponent<AttackScene>();
            }
#endif
            else if (CurrentSceneID == SceneID.Factory)
            {
                Scene = SceneContent.AddComponent<FactoryScene>();
            }
            else if (CurrentSceneID == SceneID.WorldMap)
            {
                Scene = SceneContent.AddComponent<WorldMapScene>();
            }
            else if (CurrentSceneID == SceneID.Login)
            {
                Scene = SceneContent.AddComponent<LoginScene>();
            }else if (CurrentSceneID == SceneID.Recruit)
            {
                Scene = SceneContent.AddComponent<RecruitScene>();
            }else if (CurrentSceneID == SceneID.Replay)
            {
                Scene = SceneContent.AddComponent<ReplayScene>();
            }else if (CurrentSceneID == SceneID.IsLandManage)
            {
                Scene = SceneContent.AddComponent<IsLandManageScene>();
            }else if (CurrentSceneID == SceneID.NpcHomeEditor)
            {
                Scene = SceneContent.AddComponent<NpcHomeEditorScene>();
            }else if (CurrentSceneID == SceneID.WorldMapGuide)
            {
                Scene = SceneContent.AddComponent<WorldMapGuideScene>();
            }else if (CurrentSceneID == SceneID.Port)
            {
                Scene = SceneContent.AddComponent<PortScene>();
            }
            
            // Make sure it is set
            Scene.ID = CurrentSceneID;
        }
        else
        {
            flag = false;
        }

        Scene.transform.parent = this.transform;
        data.SceneContentRoot = Scene;

        SceneManager.Instance.CurrentScene = Scene;
        SceneManager.Instance.CurrSceneID = CurrentSceneID;

        Scene.LoadScene();

        if (!flag)
        {
            SceneManager.Instance.UpdateLoadingState(100, 100);
        }

        SceneBase[] objs = FindObjectsOfType<SceneBase>();
        for (int i = 0; i < objs.Length; ++i)
        {
            if (objs[i] != Scene)
            {
                objs[i].SetActive(false);
            }
        }
    }
}
