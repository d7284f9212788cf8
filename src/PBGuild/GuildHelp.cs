/*
 * Declares the protobuf-net message contracts for guild help, card help, support, port ship
 * paging, port listing and port report requests with their acks. Each class keeps private backing
 * fields behind properties tagged with ProtoMember numbers, and protobuf-net reads and writes
 * through those properties by tag. Acks that carry ret start at er_system, so a reply counts as
 * failed until a handler assigns ret. List members are get-only and created with the object, so
 * deserialization appends into them. Some element types are declared here for nesting inside
 * another message: help_ship in island_help_check_ack, support_info in support_List_ack, port_info
 * in port_ack and report_info in port_report_ack.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBGuild
{
  [Serializable, ProtoContract(Name = @"island_help_check_req")]
  public partial class island_help_check_req : IExtensible
  {
    /// <summary>
    /// The object id is the only data in this request. A value of 0 matches the declared default
    /// and is left off the wire, so a check for object 0 serializes to zero bytes, just like an
    /// empty request.
    /// </summary>
    private uint _objectId;
    /// <summary>
    /// Holds any fields read from the wire that have no tag in this contract, so they survive being
    /// read and written again. Extensible.GetExtensionObject allocates it only when createIfMissing
    /// is true, so it stays null for ordinary messages.
    /// </summary>
    private IExtension extensionObject;
    public island_help_check_req() {}
    /// <summary>
    /// This is an explicit interface implementation, so protobuf-net can reach the extension
    /// storage without it appearing on the public surface of the message.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Tag 1 carries a plain varint. For example, objectId 300 is written as the key byte 0x08
    /// followed by 0xAC 0x02, because the low seven bits become 0x2C with the continuation bit set,
    /// and 300 &gt;&gt; 7 leaves 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"help_ship")]
  public partial class help_ship : IExtensible
  {
    /// <summary>
    /// One entry in island_help_check_ack.ships. Each entry is written as a nested length-delimited
    /// message under that list's tag.
    /// </summary>
    private uint _shipUuid;
    private bool _using;
    private PBCommon.vector2 _pos;
    private uint _tick;
    private uint _helpType;
    private IExtension extensionObject;
    public help_ship() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shipUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shipUuid
    {
      get { return _shipUuid; }
      set { _shipUuid = value; }
    }
    /// <summary>
    /// Only true is written, as 0x10 0x01. False equals the default, so it is omitted and reads
    /// back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"using", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool @using
    {
      get { return _using; }
      set { _using = value; }
    }
    /// <summary>
    /// Null is the declared default, so a ship with no position writes nothing for tag 3, and a
    /// reader gets pos as null. Callers must check for null before they use the coordinates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCommon.vector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// A uint varint takes from one byte for values below 128 up to five bytes for values near
    /// uint.MaxValue. A tick of 0 is not sent at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tick
    {
      get { return _tick; }
      set { _tick = value; }
    }
    /// <summary>
    /// helpType uses tag 5, so its key byte is 0x28 ((5 &lt;&lt; 3) | 0). A value of 0 is treated
    /// as absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"helpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint helpType
    {
      get { return _helpType; }
      set { _helpType = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"island_help_check_ack")]
  public partial class island_help_check_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Created once and never replaced. protobuf-net fills it through the getter, adding each
    /// decoded help_ship in wire order. It is never null, and an empty list writes nothing.
    /// </summary>
    private readonly List<help_ship> _ships = new List<help_ship>();
    /// <summary>
    /// The initializer matches the DefaultValue on ret below. Because of that, a ret that was never
    /// assigned is both skipped on write and restored as er_system on read.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    public island_help_check_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// A successful ack must set ret to some value other than er_system. Leaving ret alone sends no
    /// tag 1, and the receiver sees er_system.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
      get { return _ret; }
      set { _ret = value; }
    }  
    /// <summary>
    /// A repeated field has no setter and no default. To change the contents, use Clear and Add on
    /// the existing list, because the property cannot be reassigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<help_ship> ships
    {
      get { return _ships; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"island_help_req")]
  public partial class island_help_req : IExtensible
  {
    /// <summary>
    /// In this request objectId sits at tag 2, behind shipUuid, whereas in island_help_check_req it
    /// is tag 1. The two contracts are not interchangeable on the wire.
    /// </summary>
    private uint _shipUuid;
    private uint _objectId;
    private IExtension extensionObject;
    public island_help_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Zero means no ship was given, because 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shipUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shipUuid
    {
      get { return _shipUuid; }
      set { _shipUuid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"island_help_ack")]
  public partial class island_help_ack : IExtensible
  {
    /// <summary>
    /// In this ack the tag order is ret = 1, then objectId = 2. protobuf-net writes members by tag,
    /// whatever order the fields are declared in.
    /// </summary>
    private uint _objectId;
    private IExtension extensionObject;
    /// <summary>
    /// This starts at er_system to match its DefaultValue, so a reply that only sets objectId still
    /// reads as er_system.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    public island_help_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
      get { return _ret; }
      set { _ret = value; }
    }  
    /// <summary>
    /// An objectId of 0 is omitted, so the receiver cannot tell "object 0" apart from "no object".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
  }
 
  [Serializable, ProtoContract(Name = @"card_help_check_req")]
  public partial class card_help_check_req : IExtensible
  {
    /// <summary>
    /// With no members, an instance serializes to zero bytes unless extension data was captured on
    /// read.
    /// </summary>
    private IExtension extensionObject;
    public card_help_check_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"card_help_check_ack")]
  public partial class card_help_check_ack : IExtensible
  {
    /// <summary>
    /// The cd value is sent as a varint under tag 1. A value of 0 is not written.
    /// </summary>
    private uint _cd;
    private IExtension extensionObject;
    public card_help_check_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cd
    {
      get { return _cd; }
      set { _cd = value; }
    }
  }

  [Serializable, ProtoContract(Name = @"card_help_req")]
  public partial class card_help_req : IExtensible
  {
    /// <summary>
    /// This is the only field in the request. An itemId of 0 yields an empty payload.
    /// </summary>
    private uint _itemId;
    private IExtension extensionObject;
    public card_help_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"card_help_ack")]
  public partial class card_help_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Defaults to er_system in step with its DefaultValue, so only a non-default ret is ever
    /// written.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    public card_help_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
      get { return _ret; }
      set { _ret = value; }
    }   
  }

  [Serializable, ProtoContract(Name = @"give_card_req")]
  public partial class give_card_req : IExtensible
  {
    /// <summary>
    /// playerId is written only when non-zero. A request for player 0 arrives as an empty message.
    /// </summary>
    private uint _playerId;
    private IExtension extensionObject;
    public give_card_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"give_card_ack")]
  public partial class give_card_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// This uses the same er_system default as the other acks. A handler that returns without
    /// assigning ret leaves tag 1 off, and the reply reads as er_system.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    public give_card_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
      get { return _ret; }
      set { _ret = value; }
    }   
  }
  
  [Serializable, ProtoContract(Name = @"support_list_req")]
  public partial class support_list_req : IExtensible
  {
    /// <summary>
    /// Only true is transmitted. An unset or false flag produces an empty request.
    /// </summary>
    private bool _support;
    private IExtension extensionObject;
    public support_list_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"support", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool support
    {
      get { return _support; }
      set { _support = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"support_List_ack")]
  public partial class support_List_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Filled by appending each decoded support_info through the getter. The list always exists,
    /// and an empty one sends no bytes.
    /// </summary>
    private readonly List<support_info> _supportShips = new List<support_info>();
    public support_List_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, Name = @"supportShips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<support_info> supportShips
    {
      get { return _supportShips; }
    }
  }

  [Serializable, ProtoContract(Name = @"support_info")]
  public partial class support_info : IExtensible
  {
    /// <summary>
    /// uuid, cd and source are uint varints that are dropped from the wire when 0. pos is a nested
    /// vector2 that is dropped when null.
    /// </summary>
    private uint _uuid;
    private PBCommon.vector2 _pos;
    private uint _cd;
    private uint _source;
    private IExtension extensionObject;
    public support_info() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uuid
    {
      get { return _uuid; }
      set { _uuid = value; }
    }
    /// <summary>
    /// pos defaults to null, so a reader gets null when tag 2 is missing and must check before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCommon.vector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cd
    {
      get { return _cd; }
      set { _cd = value; }
    }
    /// <summary>
    /// source is tag 4, with key byte 0x20. Zero is indistinguishable from "not set".
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source
    {
      get { return _source; }
      set { _source = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"support_req")]
  public partial class support_req : IExtensible
  {
    /// <summary>
    /// Backs tag 2. The list of ship ids holds tag 1, even though this field is declared first.
    /// </summary>
    private bool _support;
    private IExtension extensionObject;   
    public support_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);   
    /// <summary>
    /// The ids are not marked packed, so each one is written with its own key. For example, {5, 7}
    /// becomes 0x08 0x05 0x08 0x07, and an empty list writes nothing.
    /// </summary>
    private readonly List<uint> _shipIds = new List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name = @"shipIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<uint> shipIds
    {
      get { return _shipIds; }
    }   
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"support", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool support
    {
      get { return _support; }
      set { _support = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"support_ack")]
  public partial class support_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Starts as er_system, the same value as its DefaultValue, so it round-trips as er_system when
    /// ret is never assigned.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    public support_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
    public PBRetCode.ret_code ret
    {
      get { return _ret; }
      set { _ret = value; }
    }   
  }
  
  [Serializable, ProtoContract(Name = @"port_ships_req")]
  public partial class port_ships_req : IExtensible
  {
    /// <summary>
    /// Both fields are signed ints in TwosComplement, not ZigZag. A negative value such as -1 is
    /// sign-extended and takes ten bytes, while 0 is omitted.
    /// </summary>
    private int _type;
    private int _pageIndex;
    private IExtension extensionObject;
    public port_ships_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pageIndex
    {
      get { return _pageIndex; }
      set { _pageIndex = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"port_ships_ack")]
  public partial class port_ships_ack : IExtensible
  {
    /// <summary>
    /// The same names as in port_ships_req carry different tags here: pageIndex is 2 and type is 3,
    /// because ships takes tag 1. Tags must be matched per message, not by name.
    /// </summary>
    private int _pageIndex;
    private int _type;
    private int _totalPage;
    private IExtension extensionObject;
    public port_ships_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Read-only list appended to during deserialization. Each PBCommon.ship_other_info element is
    /// a nested message under tag 1.
    /// </summary>
    private readonly List<PBCommon.ship_other_info> _ships = new List<PBCommon.ship_other_info>();
    [global::ProtoBuf.ProtoMember(1, Name = @"ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBCommon.ship_other_info> ships
    {
      get { return _ships; }
    }   
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pageIndex
    {
      get { return _pageIndex; }
      set { _pageIndex = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// totalPage is a signed int. A value of 0 is not sent, so a reader cannot tell zero pages
    /// apart from an unset count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"totalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalPage
    {
      get { return _totalPage; }
      set { _totalPage = value; }
    }
  }
   
  [Serializable, ProtoContract(Name = @"port_info")]
  public partial class port_info : IExtensible
  {
    private uint _cfgId;
    private PBCommon.vector2 _pos;
    /// <summary>
    /// sState and sTick are tags 3 and 4. Each is written only when non-zero.
    /// </summary>
    private uint _sState;
    private uint _sTick;
    private IExtension extensionObject;
    public port_info() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cfgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cfgId
    {
      get { return _cfgId; }
      set { _cfgId = value; }
    }
    /// <summary>
    /// A missing position comes back as null rather than an empty vector2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCommon.vector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sState
    {
      get { return _sState; }
      set { _sState = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sTick
    {
      get { return _sTick; }
      set { _sTick = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"port_req")]
  public partial class port_req : IExtensible
  {
    /// <summary>
    /// Carries no members, so it serializes to zero bytes.
    /// </summary>
    private IExtension extensionObject;
    public port_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"port_ack")]
  public partial class port_ack : IExtensible
  {
    private IExtension extensionObject;
    public port_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Filled by appending each decoded port_info. It is never null, and an empty list sends no
    /// bytes.
    /// </summary>
    private readonly List<port_info> _ports = new List<port_info>();
    [global::ProtoBuf.ProtoMember(1, Name = @"ports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<port_info> ports
    {
      get { return _ports; }
    }    
  }
   
  [Serializable, ProtoContract(Name = @"port_report_req")]
  public partial class port_report_req : IExtensible
  {
    /// <summary>
    /// The only field. An objectId of 0 is omitted, and the request body is then empty.
    /// </summary>
    private uint _objectId;
    private IExtension extensionObject;
    public port_report_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"report_info")]
  public partial class report_info : IExtensible
  {
    private uint _replayId;
    /// <summary>
    /// Raw bytes under tag 2, written as a length prefix followed by the bytes. The DefaultValue is
    /// null, so a null array is not written, and a missing tag reads back as null.
    /// </summary>
    private byte[] _info;
    private IExtension extensionObject;
    public report_info() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"replayId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint replayId
    {
      get { return _replayId; }
      set { _replayId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] info
    {
      get { return _info; }
      set { _info = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"port_report_ack")]
  public partial class port_report_ack : IExtensible
  {
    private IExtension extensionObject;
    public port_report_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Each report_info is appended as it is decoded. The list is never null, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<report_info> _infos = new List<report_info>();
    [global::ProtoBuf.ProtoMember(1, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<report_info> infos
    {
      get { return _infos; }
    }   
  }
}
