/*
 * Holds a platform name and app ID; the parameterless constructor sets both to empty strings, not
 * null.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GalvaTra;

public class AndroidPlatform
{
	public string Name;
	public string AppID;

	public AndroidPlatform(string name, string appID)
	{
		this.Name = name;
		this.AppID = appID;
	}

	public AndroidPlatform()
	{
		this.Name = string.Empty;
		this.AppID = string.Empty;
	}
}
