/*
 * Declares protobuf-net contracts that pair an id with a drop_id. tb holds a repeated list of
 * item_item records at tag 1, and each record has a required id and an optional drop_id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace itemrandom
{
  // [item_item]
  [global::ProtoBuf.ProtoContract(Name=@"item_item")]
  [global::System.Serializable]
  public class item_item : global::ProtoBuf.IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A drop_id of 0 is omitted on write and reads back as 0, so an absent value and a zero value
    /// look the same.
    /// </summary>
    private uint _drop_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"drop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint drop_id
    {
      get { return _drop_id; }
      set { _drop_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"tb")]
  [global::System.Serializable]
  public class tb : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only, so decoded entries are appended; entries with duplicate ids are kept as
    /// separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<item_item> _item = new global::System.Collections.Generic.List<item_item>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_item> item
    {
      get { return _item; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
