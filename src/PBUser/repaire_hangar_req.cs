/*
 * Request named repaire_hangar_req that sends one hangarId as a varint in field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"repaire_hangar_req")]
public class repaire_hangar_req : IExtensible
{
    /// <summary>
    /// The default of 0 matches the DefaultValue, so a hangarId of 0 is not written and an absent
    /// field decodes as 0.
    /// </summary>
    private uint _hangarId;
    [ProtoMember(1, IsRequired = false, Name=@"hangarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint hangarId
    {
        get { return _hangarId; }
        set { _hangarId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
