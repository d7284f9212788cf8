/*
 * Declares the protobuf-net contracts for listing guild help entries and for a help-all action.
 * help_list_ack carries a repeated help_info list, and help_all_ack reports a ret code that starts
 * at er_system. The two requests have no fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBGuildHelp
{
  [Serializable, ProtoContract(Name = @"help_list_req")]
  public partial class help_list_req : IExtensible
  {
    private IExtension extensionObject;
    public help_list_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"help_list_ack")]
  public partial class help_list_ack : IExtensible
  {
    private IExtension extensionObject;   
    public help_list_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);    
    /// <summary>
    /// Filled by appending each decoded help_info. It cannot be reassigned, so use Clear and Add on
    /// the existing list.
    /// </summary>
    private readonly List<help_info> _helpInfos = new List<help_info>();
    [global::ProtoBuf.ProtoMember(1, Name = @"helpInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<help_info> helpInfos
    {
      get { return _helpInfos; }
    }   
  }

  [Serializable, ProtoContract(Name = @"help_info")]
  public partial class help_info : IExtensible
  {
    /// <summary>
    /// Starts as an empty string, matching its DefaultValue(""). An empty name is not written, and
    /// a missing tag reads back as "" rather than null.
    /// </summary>
    private string _userName = ""; 
    private uint _guildPosition; 
    private uint _tplId;
    /// <summary>
    /// help_ship is both the initial value and the DefaultValue. An entry of that type sends no tag
    /// 4, and a reader gets help_ship whenever the tag is absent.
    /// </summary>
    private guild_help_type _type = guild_help_type.help_ship;
    /// <summary>
    /// helpedCount is a uint varint under tag 5. A count of 0 is omitted.
    /// </summary>
    private uint _helpedCount;
    private IExtension extensionObject;
    public help_info() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName
    {
      get { return _userName; }
      set { _userName = value; }
    }   
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guildPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint guildPosition
    {
      get { return _guildPosition; }
      set { _guildPosition = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tplId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tplId
    {
      get { return _tplId; }
      set { _tplId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(guild_help_type.help_ship)]
    public guild_help_type type
    {
      get { return _type; }
      set { _type = value; }
    }     
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"helpedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint helpedCount
    {
      get { return _helpedCount; }
      set { _helpedCount = value; }
    }
  }
  
  [Serializable, ProtoContract(Name = @"help_all_req")]
  public partial class help_all_req : IExtensible
  {
    /// <summary>
    /// Has no fields, so it serializes to zero bytes.
    /// </summary>
    private IExtension extensionObject;
    public help_all_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"help_all_ack")]
  public partial class help_all_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// This default matches the DefaultValue on ret, so an ack whose ret is never set is read as
    /// er_system.
    /// </summary>
    private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
    public help_all_ack() {}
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
}
