/*
 * Reply named repaired_hangar_ack with a result code, an itemId and a cd value, sent as varints in
 * fields 1 to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"repaired_hangar_ack")]
public class repaired_hangar_ack : IExtensible
{
    /// <summary>
    /// Both start at 0 and are omitted when 0; a cd of 100 costs one byte for the value plus one
    /// tag byte on the wire.
    /// </summary>
    private uint _itemId;
    private uint _cd;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds er_system until assigned; because that equals the DefaultValue it is not written, and
    /// a reader missing field 1 gets er_system back.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint itemId
    {
        get { return _itemId; }
        set { _itemId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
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
