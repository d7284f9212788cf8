/*
 * Request naming an objectId and a teamId plus a repeated list of port_set_info entries,
 * serialized by protobuf-net under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name="port_fmt_set_req")]
	public class port_fmt_set_req : IExtensible
	{
		private uint _objectId;
		private uint _teamId;
		
		/// <summary>
		/// Created once and exposed without a setter, so the list is never null and deserialization
		/// appends into this same instance; an empty list writes no tag 3 entries.
		/// </summary>
		private readonly List<port_set_info> _sets = new List<port_set_info>();
		private IExtension extensionObject;

		
		
		
		[ProtoMember(1, IsRequired = false, Name="objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId
		{
			get { return _objectId; }
			set { _objectId = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name="teamId", DataFormat = DataFormat.TwosComplement)]
		public uint teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}
		[ProtoMember(3, Name="sets", DataFormat = DataFormat.Default)]
		public List<port_set_info> sets
		{
			get { return _sets; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
