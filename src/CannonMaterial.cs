using UnityEngine;

/// <summary>
/// Cache key of a tinted cannon material: the two mask colours and the material they tint.
/// Equal when all three are (the material by reference).
/// </summary>
public class CannonMaterial
{
    public readonly Color MaskColor;
    public readonly Color MaskColor2;
    public readonly Material BaseMaterial;

    public CannonMaterial(Color maskColor, Color maskColor2, Material baseMaterial)
    {
        MaskColor = maskColor;
        MaskColor2 = maskColor2;
        BaseMaterial = baseMaterial;
    }

    public override bool Equals(object obj)
    {
        CannonMaterial other = obj as CannonMaterial;
        return other != null && MaskColor.Equals(other.MaskColor) && MaskColor2.Equals(other.MaskColor2)
            && ReferenceEquals(BaseMaterial, other.BaseMaterial);
    }

    public override int GetHashCode()
    {
        int hash = MaskColor.GetHashCode() * 31 + MaskColor2.GetHashCode();
        return hash * 31 + (ReferenceEquals(BaseMaterial, null) ? 0 : BaseMaterial.GetHashCode());
    }
}
