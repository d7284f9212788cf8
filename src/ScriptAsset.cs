using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All Lua scripts of the scripts bundle (asset "scripts.asset"): a path and the source bytes per
/// script. Paths are matched lower-cased, with or without ".lua".
/// </summary>
public class ScriptAsset : ScriptableObject
{
    [Serializable]
    public class Script
    {
        public string path;
        public byte[] data;
    }

    public List<Script> scripts = new List<Script>();

    private Dictionary<string, byte[]> _index;

    private static string Key(string path)
    {
        string key = path.Replace('\\', '/').ToLower();
        return key.EndsWith(".lua") ? key.Substring(0, key.Length - 4) : key;
    }

    /// <summary>
    /// Orders the scripts by path and indexes them for GetScript.
    /// </summary>
    public void Sort()
    {
        scripts.Sort((a, b) => string.CompareOrdinal(Key(a.path), Key(b.path)));
        _index = new Dictionary<string, byte[]>();
        for (int i = 0; i < scripts.Count; ++i)
        {
            _index[Key(scripts[i].path)] = scripts[i].data;
        }
    }

    /// <summary>
    /// null when there is no script at that path.
    /// </summary>
    public byte[] GetScript(string path)
    {
        if (_index == null)
        {
            Sort();
        }
        byte[] data;
        return path != null && _index.TryGetValue(Key(path), out data) ? data : null;
    }
}
