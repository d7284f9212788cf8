/*
 * Reply named lottery_begin_ack with a result code, type, cd, freeCount and a repeated bool list,
 * isFirst, all encoded by protobuf-net.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"lottery_begin_ack")]
public class lottery_begin_ack : IExtensible
{
    private uint _type;
    private uint _cd;
    /// <summary>
    /// The list is readonly and never null, and because it is not marked packed, each bool is
    /// written as its own varint entry under tag 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<bool> _isFirst = new global::System.Collections.Generic.List<bool>();
    private uint _freeCount;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds er_system until it is set, and is not written while it keeps that value.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint type
    {
        get { return _type; }
        set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint cd
    {
        get { return _cd; }
        set { _cd = value; }
    }
    /// <summary>
    /// Declared before freeCount but tagged 5 where freeCount is tagged 4; protobuf-net matches
    /// fields by tag number, so swapping the numbers would change the wire format while declaration
    /// order does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"isFirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> isFirst
    {
        get { return _isFirst; }
    }

    /// <summary>
    /// Like type and cd, a freeCount of 0 equals its DefaultValue and is omitted, so a reader
    /// cannot tell 0 apart from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"freeCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint freeCount
    {
        get { return _freeCount; }
        set { _freeCount = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
