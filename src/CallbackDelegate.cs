/*
 * Provides one shared BuglyCallback instance, built once by the static constructor and reached
 * through Instance; the private constructor allows no other instances.
 */
using UnityEngine;
using GalvaTra;

public class CallbackDelegate  : BuglyCallback
{
    static readonly CallbackDelegate _instance;

    CallbackDelegate()
    {
    }

    static CallbackDelegate()
    {
        _instance = new CallbackDelegate();
    }

    public static CallbackDelegate Instance
    {
        get
        {
            return _instance;
        }
    }

    public override void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
    }
}
