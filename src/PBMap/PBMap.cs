/*
 * Defines protobuf-net contracts for objects on a map. object_base holds an id, a type, a position
 * and a list of state_info entries. object_player and object_guildship each embed one object_base
 * as field 1 and add movement info, facing, attack distance and name, guild, group and ship
 * fields. Common fields are reached through @base, which stays null when field 1 is absent, so
 * readers must check it first. Field numbers define the wire format, and IExtensible keeps
 * unrecognised fields across a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using PBCommon;

namespace PBMap
{
    /// <summary>
    /// One object_state value paired with a single uint argument; objects carry a list of these.
    /// </summary>
    [Serializable, ProtoContract(Name = @"state_info")]
    public class state_info : IExtensible
    {
        private object_state _state = object_state.ps_befighting;
        /// <summary>
        /// The field initialiser and DefaultValue both use ps_befighting. A new instance and a
        /// decoded message lacking field 1 therefore agree, and a state equal to ps_befighting is
        /// never written.
        /// </summary>
        [DefaultValue(object_state.ps_befighting)]
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public object_state state
        {
            get { return _state; }
            set { _state = value; }
        }
        private uint _val_1;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"val_1", DataFormat = DataFormat.TwosComplement)]
        public uint val_1
        {
            get { return _val_1; }
            set { _val_1 = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shared part of every map object, embedded by object_player and object_guildship as field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"object_base")]
    public class object_base : IExtensible
    {
        private uint _objectId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"objectId", DataFormat = DataFormat.TwosComplement)]
        public uint objectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }
        private object_type _type;
        [DefaultValue(object_type.ot_self)]
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public object_type type
        {
            get { return _type; }
            set { _type = value; }
        }
        private vector2 _pos = null;
        /// <summary>
        /// pos is an embedded vector2. Null omits it, and an object decoded without field 3 has pos
        /// null rather than a zero vector.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = DataFormat.Default)]
        public vector2 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Read-only list filled by Add on decode. It is empty, never null, when no states arrive,
        /// and decoding into a used instance appends to it.
        /// </summary>
        private readonly List<state_info> _stats = new List<state_info>();
        [ProtoMember(4, Name = @"stats", DataFormat = DataFormat.Default)]
        public List<state_info> stats
        {
            get { return _stats; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Player object: the shared object_base plus movement, facing, attack distance, name, level,
    /// guild, group, airship and honor fields numbered 1 to 11.
    /// </summary>
    [Serializable, ProtoContract(Name=@"object_player")]
  public class object_player : IExtensible
    {
    private object_base _base = null;
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name = @"base", DataFormat = DataFormat.Default)]
    public object_base @base
    {
      get { return _base; }
        set { _base = value; }
    }
  private move_info _info = null;
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
    public move_info info
    {
      get { return _info; }
        set { _info = value; }
    }
  private uint _dir;
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name = @"dir", DataFormat = DataFormat.TwosComplement)]
    public uint dir
    {
      get { return _dir; }
        set { _dir = value; }
    }
  private float _attack_dis;
    /// <summary>
    /// FixedSize writes attack_dis as a 4-byte little-endian IEEE float, so 1.5f is always 00 00 C0
    /// 3F. A value of exactly 0 is omitted because it equals the default.
    /// </summary>
    [DefaultValue(default(float))]
    [ProtoMember(4, IsRequired = false, Name = @"attack_dis", DataFormat = DataFormat.FixedSize)]
    public float attack_dis
    {
      get { return _attack_dis; }
        set { _attack_dis = value; }
    }
  private string _userName = string.Empty;
    [DefaultValue("")]
    [ProtoMember(5, IsRequired = false, Name = @"userName", DataFormat = DataFormat.Default)]
    public string userName
    {
      get { return _userName; }
        set { _userName = value; }
    }
  private uint _level;
    [DefaultValue(default(uint))]
    [ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
        set { _level = value; }
    }
  private uint _guildId;
    [DefaultValue(default(uint))]
    [ProtoMember(7, IsRequired = false, Name = @"guildId", DataFormat = DataFormat.TwosComplement)]
    public uint guildId
    {
      get { return _guildId; }
        set { _guildId = value; }
    }
  private string _guildName = string.Empty;
    [DefaultValue("")]
    [ProtoMember(8, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
    public string guildName
    {
      get { return _guildName; }
        set { _guildName = value; }
    }
  private uint _groupId;
    [DefaultValue(default(uint))]
    [ProtoMember(9, IsRequired = false, Name = @"groupId", DataFormat = DataFormat.TwosComplement)]
    public uint groupId
    {
      get { return _groupId; }
        set { _groupId = value; }
    }
  private uint _airshipId;
    [DefaultValue(default(uint))]
    [ProtoMember(10, IsRequired = false, Name = @"airshipId", DataFormat = DataFormat.TwosComplement)]
    public uint airshipId
    {
      get { return _airshipId; }
        set { _airshipId = value; }
    }
  private uint _honor;
    [DefaultValue(default(uint))]
    [ProtoMember(11, IsRequired = false, Name = @"honor", DataFormat = DataFormat.TwosComplement)]
    public uint honor
    {
      get { return _honor; }
        set { _honor = value; }
    }
  private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// Guild ship object. Fields 1 to 4 match object_player, then ownerName takes 5 and the guild
/// fields move down by one. Because guildId is 7 on a player but 6 here, bytes from one type
/// decoded as the other would put a player's level into guildId.
/// </summary>
[Serializable, ProtoContract(Name=@"object_guildship")]
  public class object_guildship : IExtensible
    {
    private object_base _base = null;
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name = @"base", DataFormat = DataFormat.Default)]
    public object_base @base
    {
      get { return _base; }
        set { _base = value; }
    }
  private move_info _info = null;
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
    public move_info info
    {
      get { return _info; }
        set { _info = value; }
    }
  private uint _dir;
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name = @"dir", DataFormat = DataFormat.TwosComplement)]
    public uint dir
    {
      get { return _dir; }
        set { _dir = value; }
    }
  private float _attack_dis;
    [DefaultValue(default(float))]
    [ProtoMember(4, IsRequired = false, Name = @"attack_dis", DataFormat = DataFormat.FixedSize)]
    public float attack_dis
    {
      get { return _attack_dis; }
        set { _attack_dis = value; }
    }
  private string _ownerName = string.Empty;
    [DefaultValue("")]
    [ProtoMember(5, IsRequired = false, Name = @"ownerName", DataFormat = DataFormat.Default)]
    public string ownerName
    {
      get { return _ownerName; }
        set { _ownerName = value; }
    }
  private uint _guildId;
    [DefaultValue(default(uint))]
    [ProtoMember(6, IsRequired = false, Name = @"guildId", DataFormat = DataFormat.TwosComplement)]
    public uint guildId
    {
      get { return _guildId; }
        set { _guildId = value; }
    }
  private string _guildName = string.Empty;
    [DefaultValue("")]
    [ProtoMember(7, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
    public string guildName
    {
      get { return _guildName; }
        set { _guildName = value; }
    }
  private uint _groupId;
    [DefaultValue(default(uint))]
    [ProtoMember(8, IsRequired = false, Name = @"groupId", DataFormat = DataFormat.TwosComplement)]
    public uint groupId
    {
      get { return _groupId; }
        set { _groupId = value; }
    }
  private uint _airshipId;
    [DefaultValue(default(uint))]
    [ProtoMember(9, IsRequired = false, Name = @"airshipId", DataFormat = DataFormat.TwosComplement)]
    public uint airshipId
    {
      get { return _airshipId; }
        set { _airshipId = value; }
    }
  private IExtension extensionObject;

        /// <summary>
        /// Same lazy extension lookup as object_player: the store is created only when protobuf-net
        /// asks with createIfMissing true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
