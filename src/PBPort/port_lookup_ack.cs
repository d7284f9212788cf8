/*
 * Reply to a lookup carrying a ret code, an optional home_info target and item_info cost, three
 * uint ids and a repeated list of fmt_log entries. Fields are declared in a different order from
 * their tags. The wire uses only the tag numbers 1 to 7, so reordering the declarations is
 * harmless, but changing a number breaks compatibility with the other side.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name="port_lookup_ack")]
	public class port_lookup_ack : IExtensible
	{
		/// <summary>
		/// Null when the reply has no target; with DefaultValue(null), a null target is simply
		/// omitted and callers must check for it.
		/// </summary>
		private PBCommon.home_info _target = null;
		private uint _cfgId;
		private uint _teamId;
		private uint _objectId;
		private PBCommon.item_info _cost = null;
		private IExtension extensionObject;
		/// <summary>
		/// Set to er_system like its DefaultValue, so a message lacking field 1 deserializes with
		/// ret equal to er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		/// <summary>
		/// Read-only list that protobuf-net fills through the getter; it stays empty, never null,
		/// when no logs arrive.
		/// </summary>
		private readonly List<fmt_log> _logs = new List<fmt_log>();
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		[ProtoMember(1, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name="target", DataFormat = DataFormat.Default)]
		public PBCommon.home_info target
		{
			get { return _target; }
			set { _target = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="cfgId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cfgId
		{
			get { return _cfgId; }
			set { _cfgId = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name="teamId", DataFormat = DataFormat.TwosComplement)]
		public uint teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(5, IsRequired = false, Name="objectId", DataFormat = DataFormat.TwosComplement)]
		public uint objectId
		{
			get { return _objectId; }
			set { _objectId = value; }
		}
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name="cost", DataFormat = DataFormat.Default)]
		public PBCommon.item_info cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		[ProtoMember(7, Name="logs", DataFormat = DataFormat.Default)]
		public List<fmt_log> logs
		{
			get { return _logs; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
