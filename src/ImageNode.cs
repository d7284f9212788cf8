/// <summary>
/// Sprites of one node of a UI prefab (UIManager layout config); "" means none.
/// </summary>
public class ImageNode
{
    public string imgPath = string.Empty;
    public string disabledSprite = string.Empty;
    public string highlightedSprite = string.Empty;
    public string pressedSprite = string.Empty;
}
