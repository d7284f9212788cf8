/*
 * Entry named update_attr, the element type of attr_notify.attrs, with four fields that are all
 * marked as required.
 */
using System;
using ProtoBuf;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"update_attr")]
public class update_attr : IExtensible
{
    private uint _itemId;
    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it holds 0, unlike the optional
    /// fields with a DefaultValue elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
    public uint itemId
    {
        get { return _itemId; }
        set { _itemId = value; }
    }
    private attr_op_main _opm;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"opm", DataFormat = DataFormat.TwosComplement)]
    public attr_op_main opm
    {
        get { return _opm; }
        set { _opm = value; }
    }
    /// <summary>
    /// This is a plain varint, not zigzag, so a negative delt such as -1 takes ten bytes on the
    /// wire.
    /// </summary>
    private int _delt;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"delt", DataFormat = DataFormat.TwosComplement)]
    public int delt
    {
        get { return _delt; }
        set { _delt = value; }
    }
    private float _value;
    /// <summary>
    /// FixedSize writes the float as four bytes, whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"value", DataFormat = DataFormat.FixedSize)]
    public float value
    {
        get { return _value; }
        set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
