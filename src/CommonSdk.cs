using System;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Platform sign-in SDK glue (formal Android and Yijie builds only): forwards to the Java
/// AndroidAPI class.
/// </summary>
public class CommonSdk : UnityAllSceneSingleton<CommonSdk>
{
    private static AndroidJavaClass AndroidAPI()
    {
        return new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
    }

    public void doLogin()
    {
        AndroidAPI().CallStatic("doLogin", gameObject.name);
    }

    /// <summary>
    /// eventType: 1 role created, 2 login, 3 level up. serverTime is -1 when not known.
    /// </summary>
    public void SetUserInfo(int eventType, string guildId, int level, int userId, string userName, int diamond, int createTime, int serverTime)
    {
        AndroidAPI().CallStatic("setUserInfo", eventType, guildId, level, userId, userName, diamond, createTime, serverTime);
    }

    public static string ToUrlEncode(string str)
    {
        return str == null ? string.Empty : Uri.EscapeDataString(str);
    }
}
