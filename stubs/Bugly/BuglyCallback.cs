// Stand-in for the Bugly crash-report SDK's log callback base: the crash service is not rebuilt.
using UnityEngine;

public abstract class BuglyCallback
{
	public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);
}
