/*
 * Declares the empty guild_top_req and its reply, guild_top_ack, which carries a repeated list of
 * top_info entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBGuild
{
  [Serializable, ProtoContract(Name = @"guild_top_req")]
  public partial class guild_top_req : IExtensible
  {
    private IExtension extensionObject;
    public guild_top_req() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"guild_top_ack")]
  public partial class guild_top_ack : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Never null. protobuf-net appends decoded entries through the get-only tops property, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly List<top_info> _tops = new List<top_info>();
    public guild_top_ack() {}
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, Name = @"tops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<top_info> tops
    {
      get { return _tops; }
    }
    
  }
  
}
