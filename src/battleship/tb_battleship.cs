/*
 * Declares protobuf-net row messages for the battleship tables: stand_info_item, battery_item and
 * stand_levelup_item. Each has a required id in field 1 that is written even when zero. Its other
 * members are optional, with a DefaultValue of 0 or empty text, and are left off the wire when
 * they equal it. Unsigned numbers are varint-encoded and floats use fixed 4-byte encoding.
 * stand_info_item.name is returned as stored, with no translation call.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace battleship
{
  /// <summary>
  /// Three members: the required id and two strings that start empty, so an absent field reads as
  /// "" rather than null.
  /// </summary>
  [Serializable, ProtoContract(Name=@"stand_info_item")]
  public class stand_info_item : IExtensible
  {
    private uint _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
    public string name
    {
        get { return _name; }
        set { _name = value; }
    }
    private string _timeheader_info_offset = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeheader_info_offset", DataFormat = DataFormat.Default), DefaultValue("")]
    public string timeheader_info_offset
    {
        get { return _timeheader_info_offset; }
        set { _timeheader_info_offset = value; }
    }
    /// <summary>
    /// Stores fields this contract does not declare, created only when first requested with
    /// createIfMissing.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  /// <summary>
  /// Nine members mixing unsigned codes, fixed-size floats and a default_artillery number; only id
  /// is required.
  /// </summary>
  [Serializable, ProtoContract(Name=@"battery_item")]
  public class battery_item : IExtensible
  {
    private uint _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// type, group and attack_group are unsigned codes, and an absent field and a value of 0 both
    /// decode as 0.
    /// </summary>
    private uint _type;
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
		  public uint type
		  {
		    get { return _type; }
		    set { _type = value; }
		  }
  	  private uint _group;
	    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"group", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint group
	    {
	      get { return _group; }
	      set { _group = value; }
	    }
	    private uint _attack_group;
	    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attack_group", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint attack_group
	    {
	      get { return _attack_group; }
	      set { _attack_group = value; }
	    }
	    /// <summary>
	    /// min_radio and max_radio are independent floats; nothing here checks that min_radio does
	    /// not exceed max_radio.
	    /// </summary>
	    private float _min_radio;
	    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"min_radio", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float min_radio
	    {
	      get { return _min_radio; }
	      set { _min_radio = value; }
	    }
	    private float _max_radio;
	    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"max_radio", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float max_radio
	    {
	      get { return _max_radio; }
	      set { _max_radio = value; }
	    }
	    private uint _default_artillery;
	    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"default_artillery", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint default_artillery
	    {
	      get { return _default_artillery; }
	      set { _default_artillery = value; }
	    }
	    /// <summary>
	    /// scale defaults to 0 like the other floats here, so a row that omits it decodes with
	    /// scale 0, not 1.
	    /// </summary>
	    private float _scale;
	    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"scale", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float scale
	    {
	      get { return _scale; }
	      set { _scale = value; }
	    }
	    private uint _show_sector;
	    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"show_sector", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint show_sector
	    {
	      get { return _show_sector; }
	      set { _show_sector = value; }
	    }
	    /// <summary>
	    /// Keeps fields this contract does not declare, created lazily through GetExtensionObject.
	    /// </summary>
	    private ProtoBuf.IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Two members: the required id, and weight, which decodes as 0 when absent.
  /// </summary>
  [Serializable, ProtoContract(Name=@"stand_levelup_item")]
  public class stand_levelup_item : IExtensible
  {
    private uint _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _weight;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weight", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint weight
    {
        get { return _weight; }
        set { _weight = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
