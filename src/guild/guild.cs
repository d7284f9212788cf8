/*
 * Declares protobuf-net contracts for guild data. tb is the root message: each of its nine fields,
 * tags 1 to 9, is a repeated list of one record type. guildtech_levelup_item and port_item are two
 * of those record types, and each has a required uint id at tag 1 followed by optional fields.
 * Reading a message into tb fills the lists in the order their elements appear, and writing tb
 * emits every element of every list. Each class keeps wire fields it does not declare in a lazily
 * created extension object, so they survive a read and write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
  /// <summary>
  /// Root message with no settable members; code fills a tb by adding to its lists or by letting
  /// protobuf-net deserialize into it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"tb")]
  [global::System.Serializable]
  public class tb : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created with the object and has no setter, so protobuf-net adds decoded elements
    /// to this same instance. Deserializing into a tb that already holds items appends to them
    /// instead of replacing them. A message without this field leaves the list empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<portdamrank_item> _portdamrank = new global::System.Collections.Generic.List<portdamrank_item>();
    /// <summary>
    /// Tag 1 identifies this field on the wire. Binary data is matched by tag, not by Name, so
    /// renumbering any member here stops earlier data from reaching it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"portdamrank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<portdamrank_item> portdamrank
    {
      get { return _portdamrank; }
    }
    // [guildtech_item]
    private readonly global::System.Collections.Generic.List<guildtech_item> _guildtech = new global::System.Collections.Generic.List<guildtech_item>();
    /// <summary>
    /// Tags 1 to 9 must stay unique within tb; two members sharing a tag make the contract invalid
    /// when protobuf-net builds it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"guildtech", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<guildtech_item> guildtech
    {
      get { return _guildtech; }
    }
    // [guildshop_item]
    private readonly global::System.Collections.Generic.List<guildshop_item> _guildshop = new global::System.Collections.Generic.List<guildshop_item>();
    /// <summary>
    /// DataFormat.Default on a list of messages writes each element as its own length-delimited
    /// entry repeated under tag 3, so an empty list writes nothing for this field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"guildshop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<guildshop_item> guildshop
    {
      get { return _guildshop; }
    }
    // [portfmt_item]
    private readonly global::System.Collections.Generic.List<portfmt_item> _portfmt = new global::System.Collections.Generic.List<portfmt_item>();
    [global::ProtoBuf.ProtoMember(4, Name=@"portfmt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<portfmt_item> portfmt
    {
      get { return _portfmt; }
    }
    // [base_item]
    private readonly global::System.Collections.Generic.List<base_item> _base = new global::System.Collections.Generic.List<base_item>();
    /// <summary>
    /// The @ escapes the C# keyword base in the property name; the wire Name stays "base".
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<base_item> @base
    {
      get { return _base; }
    }
    // [gruop_item]
    private readonly global::System.Collections.Generic.List<gruop_item> _gruop = new global::System.Collections.Generic.List<gruop_item>();
    /// <summary>
    /// Used as spelled; only tag 6 ties it to stored data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"gruop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<gruop_item> gruop
    {
      get { return _gruop; }
    }
    // [guildship_item]
    private readonly global::System.Collections.Generic.List<guildship_item> _guildship = new global::System.Collections.Generic.List<guildship_item>();
    [global::ProtoBuf.ProtoMember(7, Name=@"guildship", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<guildship_item> guildship
    {
      get { return _guildship; }
    }
    // [guildtech_levelup_item]
    private readonly global::System.Collections.Generic.List<guildtech_levelup_item> _guildtech_levelup = new global::System.Collections.Generic.List<guildtech_levelup_item>();
    /// <summary>
    /// Holds guildtech_levelup_item records, declared below, in wire order. Nothing here indexes
    /// them by id, so a lookup must scan the list or build its own map.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"guildtech_levelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<guildtech_levelup_item> guildtech_levelup
    {
      get { return _guildtech_levelup; }
    }
    // [port_item]
    private readonly global::System.Collections.Generic.List<port_item> _port = new global::System.Collections.Generic.List<port_item>();
    /// <summary>
    /// Holds port_item records, declared below, under tag 9.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<port_item> port
    {
      get { return _port; }
    }

    /// <summary>
    /// Stays null until protobuf-net meets a tag not declared in tb, or until code asks for it with
    /// createIfMissing true. It then holds those unknown fields, so writing the object back
    /// re-emits them.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference.
    /// Extensible.GetExtensionObject creates the store through the ref only when createIfMissing is
    /// true; otherwise it returns whatever is there, possibly null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
namespace guild
{
  // [guildtech_levelup_item]
  [global::ProtoBuf.ProtoContract(Name=@"guildtech_levelup_item")]
  [global::System.Serializable]
  public class guildtech_levelup_item : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required, so protobuf-net writes it even when it is 0. The optional uint members below are
    /// skipped on write whenever they equal their DefaultValue of 0.
    /// </summary>
    private uint _id;
    /// <summary>
    /// TwosComplement on a uint is a plain varint. An id of 300 is written as the two bytes 0xAC
    /// 0x02 after the tag byte, and values under 128 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0: a level of 0 is omitted on write, and on read the absent field
    /// leaves the zero the object started with, so 0 round-trips unchanged.
    /// </summary>
    private uint _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _base_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"base_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint base_id
    {
      get { return _base_id; }
      set { _base_id = value; }
    }
    /// <summary>
    /// A levelup_need_exp of 0 cannot be told apart from an absent one, since both decode to 0.
    /// </summary>
    private uint _levelup_need_exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"levelup_need_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint levelup_need_exp
    {
      get { return _levelup_need_exp; }
      set { _levelup_need_exp = value; }
    }
    /// <summary>
    /// Starts as "" to match DefaultValue(""): an empty cost is not written, and a message without
    /// tag 5 reads back as "" instead of null. If the initializer and DefaultValue ever differed,
    /// an omitted value would decode as the initializer instead of the value that was skipped.
    /// </summary>
    private string _tech_cost = "";
    /// <summary>
    /// The string is written as length-prefixed UTF-8 under tag 5 and is stored as given; this
    /// class does not parse it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tech_cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tech_cost
    {
      get { return _tech_cost; }
      set { _tech_cost = value; }
    }
    private string _tech_reward = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tech_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tech_reward
    {
      get { return _tech_reward; }
      set { _tech_reward = value; }
    }
    private string _common_tech_cost = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"common_tech_cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_tech_cost
    {
      get { return _common_tech_cost; }
      set { _common_tech_cost = value; }
    }
    private string _common_tech_reward = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"common_tech_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_tech_reward
    {
      get { return _common_tech_reward; }
      set { _common_tech_reward = value; }
    }
    /// <summary>
    /// hpAdd also appears in port_item at tag 10. Tags are scoped to each message, so the differing
    /// numbers do not conflict.
    /// </summary>
    private uint _hpAdd;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hpAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hpAdd
    {
      get { return _hpAdd; }
      set { _hpAdd = value; }
    }
    private uint _leader_power_add;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"leader_power_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leader_power_add
    {
      get { return _leader_power_add; }
      set { _leader_power_add = value; }
    }
    /// <summary>
    /// res_per, up_data and up_speed_per are kept as raw strings; this class does not parse or
    /// check them.
    /// </summary>
    private string _res_per = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"res_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string res_per
    {
      get { return _res_per; }
      set { _res_per = value; }
    }
    private string _up_data = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"up_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string up_data
    {
      get { return _up_data; }
      set { _up_data = value; }
    }
    private string _up_speed_per = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"up_speed_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string up_speed_per
    {
      get { return _up_speed_per; }
      set { _up_speed_per = value; }
    }
    private uint _move_speed_add;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"move_speed_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint move_speed_add
    {
      get { return _move_speed_add; }
      set { _move_speed_add = value; }
    }
    /// <summary>
    /// The last declared tag is 15. A new member needs an unused tag, and reusing a retired one
    /// would misread data written earlier.
    /// </summary>
    private uint _fuel_max_add;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"fuel_max_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fuel_max_add
    {
      get { return _fuel_max_add; }
      set { _fuel_max_add = value; }
    }
    /// <summary>
    /// Per-record store for undeclared fields, working the same way as the one in tb.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // [port_item]
  [global::ProtoBuf.ProtoContract(Name=@"port_item")]
  [global::System.Serializable]
  public class port_item : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required id at tag 1, always written even when 0.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// open_time and stop_time are independent uints with default 0. This class does not require
    /// stop_time to follow open_time, and a 0 in either is not written.
    /// </summary>
    private uint _open_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint open_time
    {
      get { return _open_time; }
      set { _open_time = value; }
    }
    private uint _stop_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stop_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stop_time
    {
      get { return _stop_time; }
      set { _stop_time = value; }
    }
    /// <summary>
    /// A max_team_num of 0 is omitted on write and reads back as 0.
    /// </summary>
    private uint _max_team_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_team_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_team_num
    {
      get { return _max_team_num; }
      set { _max_team_num = value; }
    }
    /// <summary>
    /// Named defalut_fmts both in code and on the wire. It is written as length-prefixed bytes
    /// under tag 5 and skipped when "".
    /// </summary>
    private string _defalut_fmts = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"defalut_fmts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string defalut_fmts
    {
      get { return _defalut_fmts; }
      set { _defalut_fmts = value; }
    }
    private string _rewards_time = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewards_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewards_time
    {
      get { return _rewards_time; }
      set { _rewards_time = value; }
    }
    private string _rewards = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewards
    {
      get { return _rewards; }
      set { _rewards = value; }
    }
    /// <summary>
    /// produceRes_add is a string, unlike the uint bonus fields, so its contents are not checked
    /// here.
    /// </summary>
    private string _produceRes_add = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"produceRes_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string produceRes_add
    {
      get { return _produceRes_add; }
      set { _produceRes_add = value; }
    }
    /// <summary>
    /// rand_rewards and other_rewards are uints at tags 9 and 11, separate from the string rewards
    /// at tag 7.
    /// </summary>
    private uint _rand_rewards;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rand_rewards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rand_rewards
    {
      get { return _rand_rewards; }
      set { _rand_rewards = value; }
    }
    private uint _hpAdd;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hpAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hpAdd
    {
      get { return _hpAdd; }
      set { _hpAdd = value; }
    }
    private uint _other_rewards;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"other_rewards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint other_rewards
    {
      get { return _other_rewards; }
      set { _other_rewards = value; }
    }
    /// <summary>
    /// Keeps undeclared fields of a port_item so they survive a read and write.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
