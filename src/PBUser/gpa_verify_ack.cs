/*
 * Reply named gpa_verify_ack that returns a result code in field 1 and a receipt string in field
 * 2; gpa_verify_req sends the same kind of string as its field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"gpa_verify_ack")]
public class gpa_verify_ack : IExtensible
{

    /// <summary>
    /// Backing field for receipt under tag 2; it starts equal to its DefaultValue, so an unchanged
    /// value is left out when writing.
    /// </summary>
    private string _receipt = "";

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
  
    [ProtoMember(2, IsRequired = false, Name=@"receipt", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string receipt
    {
        get { return _receipt; }
        set { _receipt = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
