// App build types; the name becomes a URL path part (ConstTable.CurrentPlatform).
public enum AppType
{
    AT_OUTTEST,
    AT_ANDROID_FORMAL,
    AT_IOS_FORMAL,
    AT_IOS_YIJIE,
}

public enum GameState
{
    GameStartup,
    GamePause,
}

// Codes handed to the login handlers as SocketException error codes (0 = success).
public enum e_ConnectError
{
    e_CE_Login_Success,
    e_CE_Login_Error,
    e_CE_Login_TimeOut,
    e_CE_Login_Null_Token,
    e_CE_Login_UpdateInGate,
    e_CE_Login_HttpMsgError,
    e_CE_Server_NotAvailiable,
    e_CE_No_Token,
}
