/*
 * Declares the protobuf-net contract for item records, and the root tb that holds them as a
 * repeated list at tag 1. base_item stores name and description as raw text under wire names
 * _Tname and _Tdesc. It translates them through LanguageManager on each read of name or desc. Its
 * other members are plain fields whose defaults match their initializers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace item
{
  // [base_item]
  [global::ProtoBuf.ProtoContract(Name=@"base_item")]
  [global::System.Serializable]
  public class base_item : global::ProtoBuf.IExtensible
  {
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Backing field for name; it holds the untranslated text. The wire name _Tname differs from
    /// the property name, but binary data matches by tag 2.
    /// </summary>
    private string __Tname = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"_Tname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
    	// Each get calls LanguageManager.Translate on the stored text, so the returned value can
    	// differ from what was set. The setter stores the value unchanged.
    	get { return LanguageManager.Translate (__Tname); }
    	set { __Tname = value; }
    }
    private uint _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string __Tdesc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"_Tdesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc {
    	// Works the same way as name: the text is stored raw in __Tdesc and translated on each
    	// get.
    	get { return LanguageManager.Translate (__Tdesc); }
    	set { __Tdesc = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private uint _quality;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint quality
    {
      get { return _quality; }
      set { _quality = value; }
    }
    /// <summary>
    /// A bool with DataFormat.Default is a varint 0 or 1; false equals the default and is omitted
    /// on write.
    /// </summary>
    private bool _can_put_together;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"can_put_together", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool can_put_together
    {
      get { return _can_put_together; }
      set { _can_put_together = value; }
    }
    private float _price;
    /// <summary>
    /// FixedSize makes the float a 4-byte fixed32 entry. A price of 1.5 is written as tag byte
    /// 0x45, then 00 00 C0 3F; a price of 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float price
    {
      get { return _price; }
      set { _price = value; }
    }
    private uint _compound_id;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"compound_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint compound_id
    {
      get { return _compound_id; }
      set { _compound_id = value; }
    }
    /// <summary>
    /// cut_cd is a uint at tag 10; as with the other uints, 0 is skipped on write.
    /// </summary>
    private uint _cut_cd;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cut_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cut_cd
    {
      get { return _cut_cd; }
      set { _cut_cd = value; }
    }
    private string _res_icon = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"res_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string res_icon
    {
      get { return _res_icon; }
      set { _res_icon = value; }
    }
    private string _recruit_icon = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"recruit_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string recruit_icon
    {
      get { return _recruit_icon; }
      set { _recruit_icon = value; }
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
    /// Getter-only list filled by protobuf-net; reading into an existing tb appends to what it
    /// already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<base_item> _base = new global::System.Collections.Generic.List<base_item>();
    [global::ProtoBuf.ProtoMember(1, Name=@"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<base_item> @base
    {
      get { return _base; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
