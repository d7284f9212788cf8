/*
 * Request named resetIcon_req that sends one iconId as a uint varint in field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"resetIcon_req")]
public class resetIcon_req : IExtensible
{
    /// <summary>
    /// Left at 0, it matches the DefaultValue and is omitted, so the receiver sees 0 either way.
    /// </summary>
    private uint _iconId;
    [ProtoMember(1, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint iconId
    {
        get { return _iconId; }
        set { _iconId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
