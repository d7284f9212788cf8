/*
 * Message named update_fire that carries a hangarId and a frie value as uint varints in fields 1
 * and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"update_fire")]
public class update_fire : IExtensible
{
    /// <summary>
    /// Both default to 0 and are omitted while 0; only tag numbers are written, so renaming a C#
    /// property leaves the encoding unchanged.
    /// </summary>
    private uint _hangarId;
    private uint _frie;
    private global::ProtoBuf.IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name=@"hangarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint hangarId
    {
        get { return _hangarId; }
        set { _hangarId = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"frie", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint frie
    {
        get { return _frie; }
        set { _frie = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
