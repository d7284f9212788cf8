// PBGuildShip.fmt_set_req: defence formation of a guild ship.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBGuildShip
{
	/// <summary>
	/// Sends a formation for the object named by objectId as a list of set_info entries at tag 2,
	/// each giving a uuid, a PBCommon.vector3 position and a playerId; PBMap.island_fmt_set_req
	/// sends the same entry shape wrapped in two lists.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"fmt_set_req")]
	public class fmt_set_req : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private readonly List<set_info> _sets = new List<set_info>();
		[ProtoMember(2, Name=@"sets", DataFormat = DataFormat.Default)]
		public List<set_info> sets { get { return _sets; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
