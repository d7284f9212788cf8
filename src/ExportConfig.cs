/*
 * Builds build-pipeline folder paths from the Unity project location. The Android and template
 * paths sit in a Version folder beside Assets, while GetFormationPath climbs above the project.
 */
using UnityEngine;
public class ExportConfig
{
    public static string PROJECT_GOOGLE = GetVersionPath() + "Android/Project";
    public static string PROJECT_EXPORT = GetVersionPath() + "Android/Export";
    public static string PROJECT_STUDIO_TEMPLATE_PROJECT = GetVersionPath() + "TemplateProject";
    public static string PROJECT_STUDIO_TEMPLATE_Config = GetVersionPath() + "TemplateConfig_SDK";

    public static string ANDROID_PLATFORM_CONFIG_PATH = "Y:\\serverlist\\config.xml";
    public ExportConfig() { 

    }
    /// <summary>
    /// Keeps everything before the first "Assets" in the data path, e.g. /a/Proj/Assets gives
    /// /a/Proj/Version/.
    /// </summary>
    public static string GetVersionPath()
    {
        var path = Application.dataPath.Substring(0, Application.dataPath.IndexOf("Assets")) + "Version/";
        return path;
    }
    /// <summary>
    /// Three cuts at the last '/' drop Assets and two more levels, e.g. /a/b/c/Proj/Assets becomes
    /// /a/b before Common/Formations/ is appended.
    /// </summary>
    public static string GetFormationPath()
    {
        string path = Application.dataPath;
        for (int i = 0; i < 3; ++i)
        {
            path = path.Substring(0, path.LastIndexOf('/'));
        }
        path = path + "/Common/Formations/";
        return path;
    }
}
