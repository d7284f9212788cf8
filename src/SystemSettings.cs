/*
 * Holds string key/value settings in memory and moves them to and from an XML file in the writable
 * folder. Load replaces the dictionary with the file's children, Set and Get change and read the
 * dictionary, and Flush writes the whole dictionary back. Changes made with Set last only until
 * the next Load unless Flush runs first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using GalvaTra;

/// <summary>
/// Local settings (e.g. "DefaultUserName", "FirstRunDate") kept as
/// &lt;root&gt;&lt;Key&gt;value&lt;/Key&gt;...&lt;/root&gt; in the writable folder. A missing file means no settings.
/// </summary>
public class SystemSettings : Singleton<SystemSettings>
{
    private Dictionary<string, string> _values = new Dictionary<string, string>();

    public SystemSettings()
    {
    }

    private string FilePath
    {
        get { return ResourcesManager.Instance.WriteablePath + ConstTable.LocalSystemSettingsName; }
    }

    public void Load()
    {
        _values.Clear();
        if (!File.Exists(FilePath))
        {
            return;
        }
        SecurityElement root = MiniXmlParser.Instance.ParseXml(File.ReadAllBytes(FilePath));
        if (root != null && root.Children != null)
        {
            foreach (SecurityElement element in root.Children)
            {
                // A repeated tag keeps its last value, and an element with no text is stored as an
                // empty string.
                _values[element.Tag] = element.Text ?? string.Empty;
            }
        }
    }

    public void Flush()
    {
        SecurityElement root = new SecurityElement("root");
        foreach (KeyValuePair<string, string> pair in _values)
        {
            root.AddChild(new SecurityElement(pair.Key, SecurityElement.Escape(pair.Value)));
        }
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllText(FilePath, root.ToString(), new UTF8Encoding(false));
    }

    /// <summary>
    /// default(T) when the key is not set.
    /// </summary>
    public T Get<T>(string key)
    {
        string value;
        if (!_values.TryGetValue(key, out value))
        {
            return default(T);
        }
        // Conversion uses the invariant culture, so "2.5" read as float gives 2.5 whatever the
        // device locale. Text that cannot be converted throws.
        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }

    public void Set(string key, object value)
    {
        _values[key] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
    }
}
