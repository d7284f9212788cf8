/*
 * Reply named buy_fuel_ack with a single field, ret, which carries a PBRetCode.ret_code as a
 * varint in field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"buy_fuel_ack")]
public class buy_fuel_ack : IExtensible
{
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Starts as er_system, which is also the declared DefaultValue, so that value is never written
    /// and a reply with no field 1 reads back as er_system.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
