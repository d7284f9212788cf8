using GalvaTra;

/// <summary>
/// Android back-key/exit handler; only created, it has nothing to do off Android.
/// </summary>
public class AndroidExit : UnityAllSceneSingleton<AndroidExit>
{
}
