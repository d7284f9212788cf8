/*
 * Reply named repaire_hangar_ack that returns a result code, a repaireCd value and a hangarId in
 * fields 1 to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"repaire_hangar_ack")]
public class repaire_hangar_ack : IExtensible
{
    /// <summary>
    /// Both are varint-encoded and omitted at 0, so a reply with repaireCd 0 and hangarId 0 carries
    /// no bytes for either field.
    /// </summary>
    private uint _repaireCd;
    private uint _hangarId;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Starts at er_system, which equals the DefaultValue and is dropped when writing, so a new,
    /// untouched instance encodes to an empty message.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"repaireCd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint repaireCd
    {
        get { return _repaireCd; }
        set { _repaireCd = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"hangarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint hangarId
    {
        get { return _hangarId; }
        set { _hangarId = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
