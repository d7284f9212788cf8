using GalvaTra;

/// <summary>
/// Notice manager published to Lua as g_NoticeManager; C# only creates and terminates it.
/// </summary>
public class NoticeManager : UnityAllSceneSingleton<NoticeManager>
{
}
