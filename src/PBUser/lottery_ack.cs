/*
 * Reply named lottery_ack that carries a result code, type and index fields like those of
 * lottery_req, two repeated lottery_info lists (ress in field 4 and rewards in field 5), and a cd
 * value in field 6.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"lottery_ack")]
public class lottery_ack : IExtensible
{
    /// <summary>
    /// These uint fields are varints: 0 matches the DefaultValue and is skipped, a value under 128
    /// takes one byte, and 300 takes two.
    /// </summary>
    private uint _type;
    private uint _index;
    private uint _cd;
    /// <summary>
    /// Both lists are readonly and never null, and each lottery_info element is written as its own
    /// length-prefixed entry under the tag of its list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<lottery_info> _ress = new global::System.Collections.Generic.List<lottery_info>();
    private readonly global::System.Collections.Generic.List<lottery_info> _rewards = new global::System.Collections.Generic.List<lottery_info>();
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Defaults to er_system, so an ack in which ret is never assigned reports that code, and the
    /// value is left off the wire.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    [ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }

    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint type
    {
        get { return _type; }
        set { _type = value; }
    }

    [ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint index
    {
        get { return _index; }
        set { _index = value; }
    }

    [ProtoMember(4, Name=@"ress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<lottery_info> ress
    {
        get { return _ress; }
    }

    [ProtoMember(5, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<lottery_info> rewards
    {
        get { return _rewards; }
    }

    /// <summary>
    /// Field 6 is identified on the wire by its tag number, not by its position in the class, so
    /// moving the declaration does not change the encoding.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint cd
    {
        get { return _cd; }
        set { _cd = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
