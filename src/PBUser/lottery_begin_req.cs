/*
 * Request named lottery_begin_req carrying one uint, type, as a varint in field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"lottery_begin_req")]
public class lottery_begin_req : IExtensible
{
    /// <summary>
    /// Zero equals the DefaultValue, so a request left at type 0 writes nothing for this field, and
    /// a decoder with no field 1 reads 0.
    /// </summary>
    private uint _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint type
    {
        get { return _type; }
        set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
