// PBFight.message_body: the fleets, events and path table of a fight record.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFight
{
	[Serializable]
	[ProtoContract(Name=@"message_body")]
	public class message_body : IExtensible
	{
		/// <summary>
		/// airship and ships are nested PBCommon messages; either may be null when absent from the
		/// record.
		/// </summary>
		private PBCommon.airship_info _airship = null;
		[ProtoMember(1, IsRequired = false, Name=@"airship", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.airship_info airship { get { return _airship; } set { _airship = value; } }
		private PBCommon.home_info _ships = null;
		[ProtoMember(2, IsRequired = false, Name=@"ships", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.home_info ships { get { return _ships; } set { _ships = value; } }
		/// <summary>
		/// Events are written in list order and read back in that order, so the order in which they
		/// are added is the order a reader sees.
		/// </summary>
		private readonly List<message_event> _events = new List<message_event>();
		[ProtoMember(3, Name=@"events", DataFormat = DataFormat.Default)]
		public List<message_event> events { get { return _events; } }
		/// <summary>
		/// 0 is the default and is omitted, so a zero place id and a missing place id look the same
		/// after a read.
		/// </summary>
		private uint _fight_place_id;
		[ProtoMember(4, IsRequired = false, Name=@"fight_place_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fight_place_id { get { return _fight_place_id; } set { _fight_place_id = value; } }
		/// <summary>
		/// Strings are written as repeated field 5 in list order, and that order is kept on the
		/// wire, so an index into this list stays valid after a round trip.
		/// </summary>
		private readonly List<string> _paths_table = new List<string>();
		[ProtoMember(5, Name=@"paths_table", DataFormat = DataFormat.Default)]
		public List<string> paths_table { get { return _paths_table; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
