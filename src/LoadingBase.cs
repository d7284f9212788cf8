/*
 * Drives the loading screen UI. Init instantiates the prefab at PrefabPath, so PrefabPath must be
 * set first; it then raises the prefab's canvas to sorting order 100 and finds the progress bar,
 * status text and tip text through a UILuaBridge. Callers feed progress with LoadingCallBack and
 * poll IsOver. From Start, a coroutine shows a random tip every six seconds until Over is called.
 */
using GalvaTra;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class LoadingBase : MonoBehaviour
{
    public string PrefabPath;
    public GameObject UILoading;

    private ProgressBar _LoadingPercent;
    private Text _LoadingText;
    private Text _InfoTip;
    private bool _LoadingOver = false;
    private bool _NoticeStopped = false;
    private List<string> _RandomTextList = new List<string>();
    public ProgressBar LoadingPercent { get { return _LoadingPercent; } }

    public bool IsLoadingOver()
    {
        return _LoadingOver;
    }

    private  void Awake()
    {
    }

    private  void Start()
    {
        RandomText();
    }

    public void Init()
    {
        UILoading = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(null, PrefabPath);
        UILoading.transform.SetParent(transform);
        Canvas rendererCanvas=UILoading.GetComponent<Canvas>();
        if (rendererCanvas!=null)
        {
            rendererCanvas.sortingOrder = 100;
            
        }
        UILuaBridge uilb = UILoading.AddComponent<UILuaBridge>();
        _LoadingPercent = uilb.GetMainComponent("LoadingBar/ProgressBar") as ProgressBar;
        _LoadingPercent.Value = 0f;
        _LoadingText = uilb.GetMainComponent("LoadingBar/LoadingText") as Text;
        _InfoTip = uilb.GetMainComponent("Tips/TipInfo") as Text;
    }

    public void RandomText()
    {
        StartCoroutine(LoadingRandomInfoText());
    }
    public void LoadingCallBack(string text, float percent)
    {
        // Each call at full progress divides the bar's animation time by 5 again, so 0.5 becomes
        // 0.1 and then 0.02, which makes the last fill finish quickly.
        if (percent > 0.999999f)
        {
            _LoadingPercent.aniTime /= 5.0f;
        }
        _LoadingPercent.Value = percent;
        _LoadingText.text = LanguageManager.TranslateString(text);
    }
    public void Over()
    {
        _LoadingOver = true;
    }
    public bool IsOver()
    {
        // Checks the displayed value rather than the target, so loading counts as over only once
        // the animated bar passes 99% of MaxValue.
        bool completed = _LoadingPercent.ProgressValue > (0.99 * _LoadingPercent.MaxValue);
        return completed;
    }

    public void StopNotice(bool flag)
    {
       _NoticeStopped = flag;
    }

    public void OnDestroy()
    {
    }
    IEnumerator LoadingRandomInfoText()
    {
        // Only type 0 notices become tips, and the list is built once. StopNotice(true) freezes
        // the current tip while the loop keeps running until Over.
        for (int i = 0; i < DataManager.loading_notice_base.Count; i++)
        {
            if (DataManager.loading_notice_base[i].type== 0)
            {
                _RandomTextList.Add(DataManager.loading_notice_base[i].desc);
            }
        }
        while (!_LoadingOver)
        {
            if (!_NoticeStopped)
            {
                if (_RandomTextList.Count > 0)
                {
                    _InfoTip.text = TranslateString(_RandomTextList[Random.Range(0, _RandomTextList.Count)]);
                }
            }
           
            yield return new WaitForSeconds(6.0f);
        }
    }



    string TranslateString(string desc)
    {
        return LanguageManager.TranslateString(desc);
    }
}
