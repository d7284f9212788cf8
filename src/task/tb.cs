// task data table: root tb and task base rows.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace task
{
	[Serializable]
	[ProtoContract(Name=@"tb")]
	public class tb : IExtensible
	{
		/// <summary>
		/// The list is created here and has no setter, so it is never null; protobuf-net reads each
		/// repeated field-1 row by adding it to this same list.
		/// </summary>
		private readonly List<base_item> _base = new List<base_item>();
		[ProtoMember(1, Name=@"base", DataFormat = DataFormat.Default)]
		public List<base_item> @base { get { return _base; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"base_item")]
	public class base_item : IExtensible
	{
		private uint _id;
		/// <summary>
		/// IsRequired makes protobuf-net write id even when it is 0. TwosComplement encodes it as a
		/// plain varint.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id { get { return _id; } set { _id = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
