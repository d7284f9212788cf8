/*
 * A scene-wide visible singleton keeps a frame rate averaged over one-second windows and forwards
 * log messages to the Unity console, filtered by severity. It can also attach a BuglyAPI component
 * tagged with the saved user name. OnInit sets the first window; without it, the first Update ends
 * a window after a single frame.
 */
using UnityEngine;
using GalvaTra;

namespace GalvaTra
{
    public class DebugInfo : UnityAllSceneSingletonVisible<DebugInfo>
    {
        float _accum = 0;
        int _frames = 0;
        float _timeLeft;
        float _updateInterval = 1.0f;
        float _FPS;
        LogLevel _CurrentLogLevel = LogLevel.Normal;
        GUIStyle style = new GUIStyle();
        
        //--------------------初始化-----------------
        public override void OnInit()
        {
            _timeLeft = _updateInterval;
            style.fontSize = 30;
        }
        
        //------------------bugly注册-----------------------
        public void RegisterBugly()
        {
            // Reuses an existing BuglyAPI on this GameObject and adds one only when none is
            // present, so repeated calls do not stack components.
            GalvaTra.BuglyAPI tmpBuglyApi = GetComponent<BuglyAPI>();
            if (tmpBuglyApi == null)
                tmpBuglyApi = gameObject.AddComponent<BuglyAPI>();

            //设置userid，和登陆账号绑定
            string _username = Singleton<SystemSettings>.Instance.Get<string>("DefaultUserName");
            if (_username != null && _username != string.Empty)
                tmpBuglyApi.SetUserID(_username);
        }

        //----------------FPS--------------------------------
        void Update()
        {
            _timeLeft -= Time.deltaTime;
            // Each frame adds its own rate scaled by timeScale. For example, 60 frames of 1/60 s
            // at timeScale 1 each add 60, so the window average is 60.
            _accum += Time.timeScale / Time.deltaTime;
            ++_frames;

            if (_timeLeft <= 0.0)
            {
                _FPS = _accum / _frames;
                _timeLeft = _updateInterval;
                _accum = 0;
                _frames = 0;
            }
        }

        //----------------------log-------------------
        public enum LogLevel
        {
            None,
            Normal,
            Warining,
            Error,
        }

        //----------------------log-------------------
        public void SetLogLevel(LogLevel level)
        {
            _CurrentLogLevel = level;
        }


        //----------------------log-------------------
        public void Log(string logText, LogLevel level = LogLevel.Normal)
        {
            //如果现在的状态答复error只输出error
            if ((int)level < (int)_CurrentLogLevel)
            {
                // Level ordinals run None < Normal < Warining < Error, so with the default Normal
                // threshold only None messages are dropped here.
                return;
            }

            // Normal goes to LogWarning just like Warining, and a None message that passes the
            // filter matches no branch and prints nothing.
            if (level == LogLevel.Normal)
            {
                Debug.LogWarning(logText);
            }
            else if (level == LogLevel.Warining)
            {
                Debug.LogWarning(logText);
            }
            else if (level == LogLevel.Error)
            {
                Debug.LogError(logText);
            }
        }          
    }
}
