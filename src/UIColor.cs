/*
 * Applies a colour effect to the Images and Texts under this object, in edit mode as well as play
 * mode. Setting EffectType gives each child Image a new material built from the UIColor shader
 * unless its material is already named UI/UIColor, then writes the effect's integer into the
 * shader's _type property. Texts are handled separately: None restores full alpha, Dark halves it,
 * and Light and Gray leave text colour as it is.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GalvaTra;

[ExecuteInEditMode]
public class UIColor : MonoBehaviour
{
    public enum eEffectType
    {
        None,
        Light,
        Dark,
        Gray,
    }

    [SerializeField]
    private eEffectType _effectType;

    private bool _effectApplied;

    public eEffectType EffectType
    {
        get
        {
            return this._effectType;
        }
        set
        {
            // Repeating the same value is a no-op once an effect has been applied, so Start's
            // self-assignment still applies the serialized value.
            if (_effectApplied && _effectType == value)
                return;

            _effectApplied = true;
            this._effectType = value;

            // Passing true includes inactive children, so hidden images get the effect too; the
            // text pass uses the default and reaches only active texts.
            var imgs = this.GetComponentsInChildren<Image>(true);
            for (int index = 0; index < imgs.Length; ++index)
            {
                // A material is reused only when its name is UI/UIColor; otherwise each image gets
                // its own new material instance.
                if (imgs[index].material == null || imgs[index].material.name != "UI/UIColor")
                {
                    imgs[index].material = new Material(UnityAllSceneSingleton<ResourcesManager>.Instance.GetAsset<Shader>("Common/Shaders/UIColor.shader", true));
                }

                // Unity's implicit bool check skips a material that is null or destroyed.
                if (imgs[index].material)
                {
                    imgs[index].material.SetInt("_type", (int)this._effectType);
                }
            }

            ForEachText((text) => 
            {
                var color = text.color;

                switch (this._effectType)
                {
                    case eEffectType.None:
                        color.a = 1f;
                        break;
                    case eEffectType.Dark:
                        color.a = 0.5f;
                        break;
                }

                text.color = color;

                return true;

            });
        }
    }

    void Start()
    {
        // Self-assignment pushes the serialized value through the setter, which applies the effect
        // on first run.
        EffectType = this.EffectType;
    }

    void ForEachText(Predicate<Text> func)
    {
        var txts = this.GetComponentsInChildren<Text>();
        for (int i = 0; i < txts.Length; ++i)
        {
            func(txts[i]);
        }
    }
}
