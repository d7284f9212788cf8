// PBPlane.clear_pplane_ack: reply to finishing all plane production at once.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"clear_pplane_ack")]
	public class clear_pplane_ack : IExtensible
	{
		/// <summary>
		/// Starting at er_system, as DefaultValue states, makes a reply without field 1 decode as
		/// er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// A repeated field with no setter. The list exists from construction, so it is never null.
		/// Decoding adds one hangar_produce_info per entry in wire order, and an empty list sends
		/// nothing.
		/// </summary>
		private readonly List<hangar_produce_info> _infos = new List<hangar_produce_info>();
		[ProtoMember(2, Name=@"infos", DataFormat = DataFormat.Default)]
		public List<hangar_produce_info> infos { get { return _infos; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
