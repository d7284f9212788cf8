/*
 * Login reply with one signed int, ret, in field 1; unlike the PBUser acks, it is a plain int that
 * defaults to 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace clogin
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"login_ack")]
public class login_ack : IExtensible
{
    /// <summary>
    /// A ret of 0 is skipped on the wire, while a negative ret is sent as a ten-byte varint.
    /// </summary>
    private int _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ret
    {
        get { return _ret; }
        set { _ret = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
