/*
 * Declares the protobuf-net contracts for the artillery tables: model_item, base_item and
 * model_levelup_item are row messages, and tb is the root message with one repeated field of each,
 * numbered 1 to 3. In every row class, id is required and is written even when zero. Every other
 * row member is optional with a declared default of 0 or empty text, and protobuf-net leaves a
 * member out of the output when it equals that default. Unsigned numbers are varint-encoded and
 * floats use 4-byte fixed encoding. Three base_item text members pass through
 * LanguageManager.Translate on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
namespace artillery
{
  /// <summary>
  /// Row message with two members: the required id in field 1, and max_level in field 2, which
  /// stays 0 when the field is absent.
  /// </summary>
  [Serializable, ProtoContract(Name=@"model_item")]
  public class model_item : IExtensible
  {
    private uint _id;
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it is 0, unlike the optional
    /// members, whose zero value is skipped.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _max_level;
    /// <summary>
    /// DefaultValue has to agree with the field's start value of 0. protobuf-net omits a value
    /// equal to it on write, and an absent field leaves the start value on read, so a mismatch
    /// would change values that make a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_level", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint max_level
    {
        get { return _max_level; }
        set { _max_level = value; }
    }
    /// <summary>
    /// Lazily created store for fields this contract does not declare; GetExtensionObject returns
    /// it and creates it first only when createIfMissing is true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  	/// <summary>
  	/// Row message with 28 members numbered 1 to 28 with no gaps; only id is required, and text
  	/// members start as empty strings rather than null, matching their DefaultValue of "".
  	/// </summary>
  	[Serializable, ProtoContract(Name=@"base_item")]
  	public class base_item : IExtensible
  	{
  	  private uint _id;
  	  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
  	  public uint id
  	  {
  	    get { return _id; }
  	    set { _id = value; }
  	  }
  	  private uint _type;
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
		  public uint type
		  {
		    get { return _type; }
		    set { _type = value; }
		  }
  	  /// <summary>
  	  /// type and model_type are bare unsigned codes with default 0, so a row that omits them
  	  /// decodes the same as one that sets them to 0.
  	  /// </summary>
  	  private uint _model_type;
	    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"model_type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint model_type
	    {
	      get { return _model_type; }
	      set { _model_type = value; }
	    }
	    /// <summary>
	    /// The wire names of fields 4 to 6 are _Tname, _Ttip and _Tdesc, while the properties are
	    /// name, tip and desc; protobuf-net matches fields by number, so the differing names do not
	    /// affect decoding.
	    /// </summary>
	    private string __Tname = string.Empty;
    	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"_Tname", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string name
    	{
      		// Each read calls LanguageManager.Translate on the stored text, so the result reflects
      		// that call at the time of reading and is not cached, while the setter stores text
      		// unchanged. Because the ProtoMember sits on this property, serialization also reads
      		// through this getter.
      		get { return LanguageManager.Translate(__Tname); }
      		set { __Tname = value; }
    	}
    	private string __Ttip = string.Empty;
    	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"_Ttip", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string tip
    	{
      		get { return LanguageManager.Translate(__Ttip); }
      		set { __Ttip = value; }
    	}
    	private string __Tdesc = string.Empty;
    	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"_Tdesc", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string desc
    	{
      		get { return LanguageManager.Translate(__Tdesc); }
      		set { __Tdesc = value; }
    	}
    	/// <summary>
    	/// Plain text members such as this one return exactly what was stored, with no translation
    	/// step.
    	/// </summary>
    	private string _prefab = string.Empty;
    	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"prefab", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string prefab
    	{
      		get { return _prefab; }
      		set { _prefab = value; }
    	}
    	private string _wreckage_prefab = string.Empty;
    	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"wreckage_prefab", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string wreckage_prefab
    	{
      		get { return _wreckage_prefab; }
      		set { _wreckage_prefab = value; }
    	}
    	private string _die_effect_prefab = string.Empty;
    	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"die_effect_prefab", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string die_effect_prefab
    	{
      		get { return _die_effect_prefab; }
      		set { _die_effect_prefab = value; }
    	}
    	private string _material = string.Empty;
    	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"material", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string material
    	{
      		get { return _material; }
      		set { _material = value; }
    	}
    	private string _icon = string.Empty;
    	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default), DefaultValue("")]
    	public string icon
    	{
      		get { return _icon; }
      		set { _icon = value; }
    	}
    	/// <summary>
    	/// Like the other optional uint members, a value of 0 is not written, and an absent field
    	/// leaves 0.
    	/// </summary>
    	private uint _weight;
	    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"weight", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint weight
	    {
	      get { return _weight; }
	      set { _weight = value; }
	    }
	    /// <summary>
	    /// FixedSize makes each written float take four bytes; a value of 0 equals the default and
	    /// is skipped.
	    /// </summary>
	    private float _max_radio;
	    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"max_radio", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float max_radio
	    {
	      get { return _max_radio; }
	      set { _max_radio = value; }
	    }
	    private float _min_range;
	    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"min_range", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float min_range
	    {
	      get { return _min_range; }
	      set { _min_range = value; }
	    }
	    private float _max_height;
	    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"max_height", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float max_height
	    {
	      get { return _max_height; }
	      set { _max_height = value; }
	    }
	    private float _rotate_speed;
	    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"rotate_speed", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float rotate_speed
	    {
	      get { return _rotate_speed; }
	      set { _rotate_speed = value; }
	    }
	    private float _aim_range;
	    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"aim_range", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float aim_range
	    {
	      get { return _aim_range; }
	      set { _aim_range = value; }
	    }
	    private string _head_icon_name = string.Empty;
	    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"head_icon_name", DataFormat = DataFormat.Default), DefaultValue("")]
	    public string head_icon_name
	    {
	      get { return _head_icon_name; }
	      set { _head_icon_name = value; }
	    }
	    /// <summary>
	    /// Offsets such as this one are carried as raw strings, and these classes do no parsing of
	    /// their own.
	    /// </summary>
	    private string _header_info_offset = string.Empty;
	    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"header_info_offset", DataFormat = DataFormat.Default), DefaultValue("")]
	    public string header_info_offset
	    {
	      get { return _header_info_offset; }
	      set { _header_info_offset = value; }
	    }
	    private string _timehead_icon = string.Empty;
	    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"timehead_icon", DataFormat = DataFormat.Default), DefaultValue("")]
	    public string timehead_icon
	    {
	      get { return _timehead_icon; }
	      set { _timehead_icon = value; }
	    }
	    private string _timeheader_info_offset = string.Empty;
	    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"timeheader_info_offset", DataFormat = DataFormat.Default), DefaultValue("")]
	    public string timeheader_info_offset
	    {
	      get { return _timeheader_info_offset; }
	      set { _timeheader_info_offset = value; }
	    }
	    private float _stop_time;
	    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"stop_time", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float stop_time
	    {
	      get { return _stop_time; }
	      set { _stop_time = value; }
	    }
	    private float _max_hight_angle;
	    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"max_hight_angle", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	    public float max_hight_angle
	    {
	      get { return _max_hight_angle; }
	      set { _max_hight_angle = value; }
	    }
	    /// <summary>
	    /// hp_trigger_per is text rather than a number, so this class does not validate whatever it
	    /// holds.
	    /// </summary>
	    private string _hp_trigger_per = string.Empty;
	    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"hp_trigger_per", DataFormat = DataFormat.Default), DefaultValue("")]
	    public string hp_trigger_per
	    {
	      get { return _hp_trigger_per; }
	      set { _hp_trigger_per = value; }
	    }
	    /// <summary>
	    /// Sound members hold numeric ids, and 0 is both the default and what an absent field
	    /// yields.
	    /// </summary>
	    private uint _attack_sound;
	    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"attack_sound", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint attack_sound
	    {
	      get { return _attack_sound; }
	      set { _attack_sound = value; }
	    }
	    private uint _hit_sound;
	    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"hit_sound", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint hit_sound
	    {
	      get { return _hit_sound; }
	      set { _hit_sound = value; }
	    }
	    private uint _attack_sound_home;
	    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"attack_sound_home", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	    public uint attack_sound_home
	    {
	      get { return _attack_sound_home; }
	      set { _attack_sound_home = value; }
	    }
	    private string _attack_speed = string.Empty;
	    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"attack_speed", DataFormat = DataFormat.Default), DefaultValue("")]
	    public string attack_speed
	    {
	      get { return _attack_speed; }
	      set { _attack_speed = value; }
	    }
	    /// <summary>
	    /// Keeps this row's undeclared fields so they survive reserialization.
	    /// </summary>
	    private ProtoBuf.IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Row message with 17 members numbered 1 to 17; id is required and the rest are optional, and
/// nothing in this class checks that base_id matches a base_item id.
/// </summary>
[Serializable, ProtoContract(Name=@"model_levelup_item")]
public class model_levelup_item : IExtensible
{
	private uint _id;
	[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
	public uint id
	{
	    get { return _id; }
	    set { _id = value; }
	}
	private uint _level;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint level
	{
	    get { return _level; }
	    set { _level = value; }
	}
	private uint _base_id;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"base_id", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint base_id
	{
	    get { return _base_id; }
	    set { _base_id = value; }
	}
	private uint _hp;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint hp
	{
	    get { return _hp; }
	    set { _hp = value; }
	}
	private uint _def;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"def", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint def
	{
	    get { return _def; }
	    set { _def = value; }
	}
	private uint _dodge;
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dodge", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint dodge
	{
	    get { return _dodge; }
	    set { _dodge = value; }
	}
	private uint _range;
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"range", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint range
	{
	    get { return _range; }
	    set { _range = value; }
	}
	private uint _hit_rat;
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hit_rat", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint hit_rat
	{
	    get { return _hit_rat; }
	    set { _hit_rat = value; }
	}
	private uint _skill_level_id;
	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"skill_level_id", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint skill_level_id
	{
	    get { return _skill_level_id; }
	    set { _skill_level_id = value; }
	}
	private uint _damage;
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"damage", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint damage
	{
	    get { return _damage; }
	    set { _damage = value; }
	}
	private uint _penetrating;
	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"penetrating", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint penetrating
	{
	    get { return _penetrating; }
	    set { _penetrating = value; }
	}
	private uint _energy_reward;
	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"energy_reward", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint energy_reward
	{
	    get { return _energy_reward; }
	    set { _energy_reward = value; }
	}
	/// <summary>
	/// The only float in this row, encoded fixed-size like the floats of base_item.
	/// </summary>
	private float _hurt_ship_when_die;
	[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"hurt_ship_when_die", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
	public float hurt_ship_when_die
	{
	    get { return _hurt_ship_when_die; }
	    set { _hurt_ship_when_die = value; }
	}
	private uint _up_need_level;
	[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"up_need_level", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint up_need_level
	{
	    get { return _up_need_level; }
	    set { _up_need_level = value; }
	}
	/// <summary>
	/// Stored as a single string; the class leaves its format to the code that reads it.
	/// </summary>
	private string _up_need_resource = string.Empty;
	[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"up_need_resource", DataFormat = DataFormat.Default), DefaultValue("")]
	public string up_need_resource
	{
	    get { return _up_need_resource; }
	    set { _up_need_resource = value; }
	}
	private uint _up_need_time;
	[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"up_need_time", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint up_need_time
	{
	    get { return _up_need_time; }
	    set { _up_need_time = value; }
	}
	private uint _add_exp;
	[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"add_exp", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
	public uint add_exp
	{
	    get { return _add_exp; }
	    set { _add_exp = value; }
	}
	/// <summary>
	/// Same lazy extension store as the other rows.
	/// </summary>
	private ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Root message of the artillery tables. It has the same contract name as activity.tb, but the two
/// are separate C# types in different namespaces, each decoding its own field numbers into its own
/// item types.
/// </summary>
[Serializable, ProtoContract(Name=@"tb")]
public class tb : IExtensible
{
	  
	private ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// The three lists are readonly and have no setters, so deserialization appends rows to these
	/// existing lists in wire order, and a reused object keeps its earlier rows.
	/// </summary>
	private readonly System.Collections.Generic.List<model_item> _model = new System.Collections.Generic.List<model_item>();
	[ProtoMember(1, Name=@"model", DataFormat = DataFormat.Default)]
	public System.Collections.Generic.List<model_item> model
	{
	  get { return _model; }
	}
	  
	private readonly System.Collections.Generic.List<base_item> _base = new System.Collections.Generic.List<base_item>();
	[ProtoMember(2, Name=@"base", DataFormat = DataFormat.Default)]
	public System.Collections.Generic.List<base_item> @base
	{
	  get { return _base; }
	}
	  
	/// <summary>
	/// Rows stay in wire order in this list, so finding one by id or level means searching it.
	/// </summary>
	private readonly System.Collections.Generic.List<model_levelup_item> _model_levelup = new System.Collections.Generic.List<model_levelup_item>();
	[ProtoMember(3, Name=@"model_levelup", DataFormat = DataFormat.Default)]
	public System.Collections.Generic.List<model_levelup_item> model_levelup
	{
	  get { return _model_levelup; }
	}

	#region IExtensible
	/// <summary>
	/// Same lazy extension store as the row classes, kept for this root message's undeclared
	/// fields.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	#endregion
}
}
