/*
 * Declares protobuf-net contracts for hero data. The root tb carries four repeated lists at tags 1
 * to 4, holding honor_item, func_item, levelup_item and icon_item records. Each record has a
 * required uint id at tag 1, plus optional fields whose initializers equal their DefaultValue, so
 * omitted fields read back as 0 or "". Deserializing fills the lists in wire order. Each class
 * keeps undeclared fields in an extension object so they survive a round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
  /// <summary>
  /// A separate C# type from the tb classes in other namespaces; sharing the contract Name "tb"
  /// does not merge them.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"tb")]
  [global::System.Serializable]
  public class tb : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created once and never replaced; decoded honor_item entries are appended here, and
    /// duplicates by id are kept as separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<honor_item> _honor = new global::System.Collections.Generic.List<honor_item>();
    [global::ProtoBuf.ProtoMember(1, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<honor_item> honor
    {
      get { return _honor; }
    }
    // [func_item]
    private readonly global::System.Collections.Generic.List<func_item> _func = new global::System.Collections.Generic.List<func_item>();
    [global::ProtoBuf.ProtoMember(2, Name=@"func", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<func_item> func
    {
      get { return _func; }
    }
    // [levelup_item]
    private readonly global::System.Collections.Generic.List<levelup_item> _levelup = new global::System.Collections.Generic.List<levelup_item>();
    /// <summary>
    /// levelup at tag 3 holds levelup_item records, not honor_item, even though both types carry
    /// up_need_exp.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"levelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<levelup_item> levelup
    {
      get { return _levelup; }
    }
    // [icon_item]
    private readonly global::System.Collections.Generic.List<icon_item> _icon = new global::System.Collections.Generic.List<icon_item>();
    [global::ProtoBuf.ProtoMember(4, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<icon_item> icon
    {
      get { return _icon; }
    }

    /// <summary>
    /// Holds unknown tags met while reading tb; it is created only when needed.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
namespace hero
{
  // [honor_item]
  [global::ProtoBuf.ProtoContract(Name=@"honor_item")]
  [global::System.Serializable]
  public class honor_item : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required at tag 1, so it is written even when 0.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// desc, icon and bicon default to "" and are omitted on write when empty.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _bicon = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bicon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bicon
    {
      get { return _bicon; }
      set { _bicon = value; }
    }
    /// <summary>
    /// A value of 0 is not written and decodes as 0, so nothing here tells "unset" apart from zero.
    /// </summary>
    private uint _up_need_exp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"up_need_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint up_need_exp
    {
      get { return _up_need_exp; }
      set { _up_need_exp = value; }
    }
    /// <summary>
    /// up_reward and daily_reward are opaque strings to this class; it does not parse them.
    /// </summary>
    private string _up_reward = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"up_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string up_reward
    {
      get { return _up_reward; }
      set { _up_reward = value; }
    }
    private string _daily_reward = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"daily_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string daily_reward
    {
      get { return _daily_reward; }
      set { _daily_reward = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // [func_item]
  [global::ProtoBuf.ProtoContract(Name=@"func_item")]
  [global::System.Serializable]
  public class func_item : global::ProtoBuf.IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// unlock_level is a uint, so it cannot hold negative values. Its default is 0, and 0 is
    /// omitted on write.
    /// </summary>
    private uint _unlock_level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unlock_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unlock_level
    {
      get { return _unlock_level; }
      set { _unlock_level = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // [levelup_item]
  [global::ProtoBuf.ProtoContract(Name=@"levelup_item")]
  [global::System.Serializable]
  public class levelup_item : global::ProtoBuf.IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _up_need_exp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"up_need_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint up_need_exp
    {
      get { return _up_need_exp; }
      set { _up_need_exp = value; }
    }
    /// <summary>
    /// unlock_function is a string at tag 3. This class defines no link between its content and
    /// func_item ids.
    /// </summary>
    private string _unlock_function = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlock_function", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unlock_function
    {
      get { return _unlock_function; }
      set { _unlock_function = value; }
    }
    /// <summary>
    /// An add_fuel of 5 is written as tag byte 0x20 followed by 0x05: field 4 shifted left by three
    /// with varint wire type 0, then the value.
    /// </summary>
    private uint _add_fuel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"add_fuel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint add_fuel
    {
      get { return _add_fuel; }
      set { _add_fuel = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // [icon_item]
  [global::ProtoBuf.ProtoContract(Name=@"icon_item")]
  [global::System.Serializable]
  public class icon_item : global::ProtoBuf.IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// icon_item carries only id and icon; an empty icon is omitted on write.
    /// </summary>
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// Store for fields this record does not declare, created lazily.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
