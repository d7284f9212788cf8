/*
 * Request named lottery_req that sends a type in field 1 and an index in field 2, the same pair
 * that lottery_ack carries in fields 2 and 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"lottery_req")]
public class lottery_req : IExtensible
{
    /// <summary>
    /// Both start at 0, the declared default, so either one left at 0 is omitted, and a decoder
    /// then reads 0 from its initializer.
    /// </summary>
    private uint _type;
    private uint _index;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint type
    {
        get { return _type; }
        set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint index
    {
        get { return _index; }
        set { _index = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
