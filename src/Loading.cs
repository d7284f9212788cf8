/*
 * Builds the loading screen as a child LoadingBase, survives scene loads, and every 0.1 seconds
 * pushes SceneManager's progress and a fixed notice text into it. It destroys itself once
 * SceneManager reports loading over and the bar has visibly passed 99%.
 */
using System.Collections;
using System.Collections.Generic;
using GalvaTra;
using UnityEngine;

public class Loading : SceneBase
{

    private LoadingBase _LoadingControl;
    public Loading()
    {
        ID = SceneID.Loading;
    }
    private  void Awake()
    {
        _LoadingControl = gameObject.AddComponent<LoadingBase>();
        _LoadingControl.PrefabPath = "2D/Gui/UILoading.prefab";
        _LoadingControl.Init();
        _LoadingControl.transform.parent = transform;
        this.DontDestroyOnLoad();
        StartCoroutine(LoadingCallBack());
    }

    IEnumerator LoadingCallBack()
    {
        while (!UnityAllSceneSingleton<SceneManager>.Instance.LoadingOver || !_LoadingControl.IsOver())
        {
            string text = DataManager.loading_notice_base[9].desc;
            // Progress arrives as 0 to 100, so 45 becomes 0.45 for the bar.
            float percent = UnityAllSceneSingleton<SceneManager>.Instance.GetLoadingProcess()/100.0f;

            _LoadingControl.LoadingCallBack(text, percent);
            yield return new WaitForSeconds(0.1f);
        }

        Object.DestroyObject(gameObject);
        yield return null;
    }

    public override void SetActive(bool flag)
    {
    }
}
