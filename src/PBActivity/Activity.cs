#pragma warning disable 1591

namespace PBActivity {
  
  /// <summary>
  /// Carries no fields, so an instance serializes to an empty payload apart from any extension data
  /// it holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activitys_req")]
  public class activitys_req : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true or extension data is
    /// read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activitys_ack")]
  public class activitys_ack : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and exposed only through a getter, so deserialization adds into
    /// this instance and callers fill it with ids.Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _ids = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// TwosComplement writes each id as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> ids
    {
      get { return _ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activity_content_req")]
  public class activity_content_req : global::ProtoBuf.IExtensible
  {
    private uint _activityId;
    /// <summary>
    /// With IsRequired false and a DefaultValue of 0, a zero activityId is left off the wire and
    /// reads back as 0; subtype below behaves the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activityId
    {
      get { return _activityId; }
      set { _activityId = value; }
    }
    private uint _subtype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint subtype
    {
      get { return _subtype; }
      set { _subtype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
