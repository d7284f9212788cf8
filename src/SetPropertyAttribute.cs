/*
 * Tags a serialized field with a property Name and a settable IsDirty flag.
 */
using UnityEngine;

public class SetPropertyAttribute : PropertyAttribute
{
    public SetPropertyAttribute(string name)
    {
        Name = name;
    }

    public string Name
    {
        get;
        private set;
    }

    public bool IsDirty
    {
        get;
        set;
    }
}
