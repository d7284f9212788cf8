using System.Reflection;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Current language and text translation through the translate table (DataManager.xls_translate,
/// keyed by the simplified Chinese text, one column per language).
/// </summary>
public class LanguageManager : UnityAllSceneSingleton<LanguageManager>
{
    private static SystemLanguage _currentLanguage = SystemLanguage.ChineseSimplified;

    // The SystemLanguage name of the current language ("ChineseSimplified", "English", ...).
    public static string myCurrentLanguage = SystemLanguage.ChineseSimplified.ToString();

    public static SystemLanguage DefaultLanguage
    {
        get { return SystemLanguage.ChineseSimplified; }
    }

    public static SystemLanguage CurrentLanguage
    {
        get { return _currentLanguage; }
        set
        {
            _currentLanguage = value;
            myCurrentLanguage = value.ToString();
        }
    }

    public override void OnInit()
    {
        CurrentLanguage = Application.systemLanguage;
    }

    public static string Translate(string key)
    {
        return TranslateString(key);
    }

    /// <summary>
    /// The text in the current language, or the text itself when the table has no entry for it.
    /// </summary>
    public static string TranslateString(string text)
    {
        translate.xls_item item;
        if (text == null || !DataManager.xls_translate.TryGetValue(text, out item))
        {
            return text;
        }
        PropertyInfo column = string.IsNullOrEmpty(myCurrentLanguage) ? null : typeof(translate.xls_item).GetProperty(myCurrentLanguage);
        string result = column != null ? column.GetValue(item, null) as string : null;
        return string.IsNullOrEmpty(result) ? text : result;
    }
}
