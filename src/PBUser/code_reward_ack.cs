/*
 * Reply named code_reward_ack that holds a result code in field 1 and a repeated list of
 * PBCommon.item_info in field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"code_reward_ack")]
public class code_reward_ack : IExtensible
{
    /// <summary>
    /// Readonly and never null; because items has no setter, the serializer adds decoded elements
    /// to this list through its getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBCommon.item_info> _items = new global::System.Collections.Generic.List<PBCommon.item_info>();
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Set to er_system until assigned, which equals the DefaultValue, so that value is left off
    /// the wire and restored by this initializer when field 1 is absent.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
        get { return _ret; }
        set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBCommon.item_info> items
    {
        get { return _items; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
