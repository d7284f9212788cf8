/*
 * Login request with two string fields, token in field 1 and sn in field 2, each written as a
 * length-prefixed UTF-8 string.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace clogin
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"login_req")]
public class login_req : IExtensible
{
    /// <summary>
    /// Both strings start equal to their DefaultValue, so one that is left unset is not written and
    /// decodes back to the same initial value.
    /// </summary>
    private string _token = "";
    [ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string token
    {
        get { return _token; }
        set { _token = value; }
    }
    private string _sn = "";
    [ProtoMember(2, IsRequired = false, Name=@"sn", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string sn
    {
        get { return _sn; }
        set { _sn = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
