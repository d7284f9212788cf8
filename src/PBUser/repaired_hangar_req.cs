/*
 * Request named repaired_hangar_req that carries a hangarId in field 1 and an itemId in field 2,
 * both as uint varints.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"repaired_hangar_req")]
public class repaired_hangar_req : IExtensible
{
    /// <summary>
    /// Each field is skipped while it is 0, because 0 is its DefaultValue, so a request that sets
    /// only an itemId, say 7, encodes just field 2.
    /// </summary>
    private uint _hangarId;
    private uint _itemId;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hangarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint hangarId
    {
        get { return _hangarId; }
        set { _hangarId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint itemId
    {
        get { return _itemId; }
        set { _itemId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
