/*
 * Item-and-count pair named lottery_info, used as the element type of the ress and rewards lists
 * in lottery_ack.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"lottery_info")]
public class lottery_info : IExtensible
{
    /// <summary>
    /// Both fields default to 0 and are skipped when 0, so an element with itemId 0 and count 0
    /// still appears in a list, but as an empty entry.
    /// </summary>
    private uint _itemId;
    private uint _count;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint itemId
    {
        get { return _itemId; }
        set { _itemId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint count
    {
        get { return _count; }
        set { _count = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
