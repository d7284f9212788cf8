// PBPlane.producePlane_ack: reply to producing planes in hangars.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"producePlane_ack")]
	public class producePlane_ack : IExtensible
	{
		/// <summary>
		/// The er_system initializer matches DefaultValue, so a reply without field 1 decodes as
		/// er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// isChange is written only when true. An absent field 2 decodes as false.
		/// </summary>
		private bool _isChange;
		[ProtoMember(2, IsRequired = false, Name=@"isChange", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isChange { get { return _isChange; } set { _isChange = value; } }
		/// <summary>
		/// A repeated field with no setter. The list is never null, decoding adds each
		/// producePlaneInfo in wire order, and an empty list sends no bytes.
		/// </summary>
		private readonly List<producePlaneInfo> _producePlaneInfos = new List<producePlaneInfo>();
		[ProtoMember(3, Name=@"producePlaneInfos", DataFormat = DataFormat.Default)]
		public List<producePlaneInfo> producePlaneInfos { get { return _producePlaneInfos; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
