/*
 * Static helpers read named attributes from a SecurityElement XML node and convert the text to
 * typed values using the invariant culture. Any conversion error is caught and logged at Error
 * level through the DebugInfo singleton, so no exception reaches the caller. The ref-based
 * GetAttribute is shared by the Greater, Less and Range checks, which compare only after a
 * successful read.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Security;
using UnityEngine;
using GalvaTra;

class ConfigTool
{
    public ConfigTool(){}

    /// <summary>
    /// Returns default(T) when the node is null, the name is empty, the attribute is missing or
    /// empty, or the conversion fails, so a stored zero cannot be told apart from a failure.
    /// </summary>
    public static T GetAttribute<T>(SecurityElement pNode, string strName) where T : struct
    {
        if (object.ReferenceEquals(pNode, null) || string.IsNullOrEmpty(strName))
            return new T();

        try
        {
            string str = pNode.Attribute(strName);
            if (string.IsNullOrEmpty(str))
                return new T();

            return (T)Convert.ChangeType(str, typeof(T), CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("Attribute Failed NodeName:" + strName + " Message:" + e.Message, DebugInfo.LogLevel.Error);
        }
        return new T();
    }

    public static Vector3 GetAttributeVector3(SecurityElement pNode, string strName)
    {
        if (object.ReferenceEquals(pNode, null) || string.IsNullOrEmpty(strName))
            return Vector3.zero;

        try
        {
            string str = pNode.Attribute(strName);
            if (string.IsNullOrEmpty(str))
                return Vector3.zero;

            // Expects three comma-separated floats such as "1,2.5,-3". Fewer parts throw an index
            // exception, which is caught and yields Vector3.zero, and any extra parts are ignored.
            string[] vecSplit = str.Split(',');
            return new Vector3(float.Parse(vecSplit[0], CultureInfo.InvariantCulture), float.Parse(vecSplit[1], CultureInfo.InvariantCulture), float.Parse(vecSplit[2], CultureInfo.InvariantCulture));
        }
        catch (Exception e)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("Attribute Failed NodeName:" + strName + " Message:" + e.Message, DebugInfo.LogLevel.Error);
        }
        return Vector3.zero;
    }

    public static bool GetAttribute<T>(SecurityElement pNode, string strName, ref T rAttribute)
    {
        if (object.ReferenceEquals(pNode, null) || string.IsNullOrEmpty(strName))
            return false;

        try
        {
            string str = pNode.Attribute(strName);
            // A missing or empty attribute counts as success and leaves rAttribute at the caller's
            // value, so a caller can preset a default.
            if (string.IsNullOrEmpty(str))
                return true;

            rAttribute = (T)Convert.ChangeType(str, typeof(T), CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("Attribute Failed NodeName:" + strName + " Message:" + e.Message, DebugInfo.LogLevel.Error);
            return false;
        }
        return true;
    }

    public static bool GetAttributeGreater<T>(SecurityElement pNode, string strName, ref T Attribute, T RefAttribute)
    {
        if (!GetAttribute(pNode, strName, ref Attribute))
            return false;

        return 0 < Comparer.Default.Compare(Attribute, RefAttribute);
    }

    public static bool GetAttributeLess<T>(SecurityElement pNode, string strName, ref T Attribute, T RefAttribute)
    {
        if (!GetAttribute(pNode, strName, ref Attribute))
            return false;

        // The check passes when the compare result is zero or less, which means the value is less
        // than or equal to RefAttribute.
        return 0 >= Comparer.Default.Compare(Attribute, RefAttribute);
    }

    public static bool GetAttributeRange<T>(SecurityElement pNode, string strName, ref T Attribute, T MinAttribute, T MaxAttribute)
    {
        if (!GetAttribute(pNode, strName, ref Attribute))
            return false;

        // Both bounds are exclusive: with Min 0 and Max 10, a value of 0 or 10 returns false and 5
        // returns true.
        return 0 < Comparer.Default.Compare(Attribute, MinAttribute) && 0 > Comparer.Default.Compare(Attribute, MaxAttribute);
    }
}
