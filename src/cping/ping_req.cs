/*
 * Ping request carrying a single uint, ping_tick, as a varint in field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace cping
{
    [Serializable, ProtoContract(Name = @"ping_req")]
public class ping_req : IExtensible
{
    /// <summary>
    /// It matches the DefaultValue at 0, so a tick of 0 is omitted; the varint grows by one byte
    /// per seven bits, to at most five bytes for a uint.
    /// </summary>
    private uint _ping_tick;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ping_tick", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint ping_tick
    {
        get { return _ping_tick; }
        set { _ping_tick = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
