/*
 * Message contract named attr_notify that protobuf-net serializes as a repeated list of
 * update_attr entries under field 1.
 */
using System;
using ProtoBuf;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"attr_notify")]
public class attr_notify : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// The list is readonly and created up front, so it is never null, and the serializer fills it
    /// through the getter because the property has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<update_attr> _attrs = new global::System.Collections.Generic.List<update_attr>();
    [global::ProtoBuf.ProtoMember(1, Name=@"attrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<update_attr> attrs
    {
        get { return _attrs; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
