using System.Collections.Generic;

/// <summary>
/// Download and gateway settings read from the remote config.xml (ResourcesManager.LoadConfig).
/// </summary>
public class GloablConfig
{
    public string BaseHttpURL = string.Empty;
    public string ServerVersionFileURL = string.Empty;
    public string chargeURL = string.Empty;
    public string AppDownloadURL = string.Empty;
    public string GatewayIP = string.Empty;
    public int GatewayPort;
    public List<AndroidPlatform> AllAndroidPlatform = new List<AndroidPlatform>();
}
