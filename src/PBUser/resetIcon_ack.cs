/*
 * Reply named resetIcon_ack that returns a result code in field 1 and an iconId in field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"resetIcon_ack")]
public class resetIcon_ack : IExtensible
{
    /// <summary>
    /// It is 0 by default and omitted while 0, so a reader cannot tell an iconId of 0 from a
    /// missing one.
    /// </summary>
    private uint _iconId;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Begins as er_system and is written only once it is set to another code.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }
  
    [ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint iconId
    {
        get { return _iconId; }
        set { _iconId = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
