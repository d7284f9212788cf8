/*
 * Load reads ambient, skybox and fog settings from a parsed XML element into private fields, and
 * Apply copies them into Unity's global RenderSettings. Apply uses whatever Load left behind, so
 * without Load fog stays off and colors keep their defaults; ambient mode is always flat and fog
 * always linear.
 */
using System.Globalization;
using System.Security;
using UnityEngine;
using GalvaTra;


class LightingSetttings : MonoBehaviour
{
    void Awake()
    {

    }

    public void Load(SecurityElement root)
    {
        
        ambientSkyColor = StringParser.ParseColor(root.Attribute("ambientSkyColor"));
        string strVal = root.Attribute("ambientIntensity");
        if (strVal != null)
        {
            // Invariant culture makes "0.8" parse the same on any device locale; without the
            // attribute the intensity keeps its default of 0.
            ambientIntensity = float.Parse(strVal, CultureInfo.InvariantCulture);
        }

        if (root.Attribute("skyBox") != null)
        {
            skybox = UnityAllSceneSingleton<ResourcesManager>.Instance.GetAsset<Material>(root.Attribute("skyBox"));
        }
        // Fog is on only when fogColor is non-empty, and then both distance attributes must be
        // present because float.Parse throws on null.
        if (root.Attribute("fogColor") == null || root.Attribute("fogColor") == string.Empty)
        {
            fog = false;
        }
        else
        {
            fog = true;
            fogColor = StringParser.ParseColor(root.Attribute("fogColor"));
            fogStartDistance = float.Parse(root.Attribute("fogStartDistance"), CultureInfo.InvariantCulture);
            fogEndDistance = float.Parse(root.Attribute("fogEndDistance"), CultureInfo.InvariantCulture);
        }
    }

    public void Apply()
    {
        RenderSettings.ambientSkyColor = ambientSkyColor;
        RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Flat;
        RenderSettings.ambientIntensity = ambientIntensity;

        // Without a skybox attribute the scene keeps whatever skybox RenderSettings already has.
        if (skybox != null)
        {
            RenderSettings.skybox = skybox;
        }
        
        if (!fog)
        {
            RenderSettings.fog = false;
        }
        else
        {
            RenderSettings.fog = true;
            RenderSettings.fogColor = fogColor;
            RenderSettings.fogMode = FogMode.Linear;
            RenderSettings.fogStartDistance = fogStartDistance;
            RenderSettings.fogEndDistance = fogEndDistance;
        }
    }

    // ambient light
    private Color ambientSkyColor;

    // skybox
    private Material skybox;

    //fog
    private bool fog = false;
    private Color fogColor;
    private float fogStartDistance;
    private float fogEndDistance;
    private float ambientIntensity;
}
