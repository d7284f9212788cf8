using System.Collections.Generic;
using System.Security;
using GalvaTra;

/// <summary>
/// UI layout config: the sprites to set on the nodes of each UI prefab, read from
/// 2D/Gui/UILayout.xml (in uilayout.xab):
/// &lt;root&gt;&lt;prefab name="UIHome"&gt;&lt;node path="" imgPath="..." disabledSprite="..."
/// highlightedSprite="..." pressedSprite="..."/&gt;&lt;/prefab&gt;&lt;/root&gt;. path "" is the prefab root.
/// </summary>
public class UIManager : UnityAllSceneSingleton<UIManager>
{
    private const string LayoutConfig = "2D/Gui/UILayout.xml";

    private Dictionary<string, Dictionary<string, ImageNode>> _layouts = new Dictionary<string, Dictionary<string, ImageNode>>();

    public void Load()
    {
        _layouts.Clear();
        string text = ResourcesManager.Instance.GetFileText(LayoutConfig);
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        SecurityElement root = MiniXmlParser.Instance.ParseXml(text);
        if (root == null || root.Children == null)
        {
            return;
        }
        foreach (SecurityElement prefab in root.Children)
        {
            Dictionary<string, ImageNode> nodes = new Dictionary<string, ImageNode>();
            if (prefab.Children != null)
            {
                foreach (SecurityElement e in prefab.Children)
                {
                    ImageNode node = new ImageNode();
                    node.imgPath = e.Attribute("imgPath") ?? string.Empty;
                    node.disabledSprite = e.Attribute("disabledSprite") ?? string.Empty;
                    node.highlightedSprite = e.Attribute("highlightedSprite") ?? string.Empty;
                    node.pressedSprite = e.Attribute("pressedSprite") ?? string.Empty;
                    nodes[e.Attribute("path") ?? string.Empty] = node;
                }
            }
            _layouts[prefab.Attribute("name") ?? string.Empty] = nodes;
        }
    }

    /// <summary>
    /// null when the prefab has no layout.
    /// </summary>
    public Dictionary<string, ImageNode> GetUIConfig(string prefabName)
    {
        Dictionary<string, ImageNode> nodes;
        return prefabName != null && _layouts.TryGetValue(prefabName, out nodes) ? nodes : null;
    }
}
