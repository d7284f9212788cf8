/*
 * Request with an objectId and a teamId, the same fields port_lookup_ack carries but under
 * different tags: 1 and 2 here, 5 and 4 there.
 */
using System;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name="port_lookup_req")]
	public class port_lookup_req : IExtensible
	{
		private uint _objectId;
		private uint _teamId;
		private IExtension extensionObject;

		/// <summary>
		/// Both ids are optional uints, and zero equals the DefaultValue and is not serialized, so
		/// a zero id and a missing id cannot be told apart.
		/// </summary>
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
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
