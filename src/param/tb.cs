// param data table: root tb, parameter rows, and the level-up kinds and parameter ids the code names.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace param
{
	[Serializable]
	[ProtoContract(Name=@"tb")]
	public class tb : IExtensible
	{
		/// <summary>
		/// Getter-only list: decoded tag-1 rows are appended to it, so it is never null.
		/// </summary>
		private readonly List<base_item> _base = new List<base_item>();
		/// <summary>
		/// The @ lets the C# keyword base name the property, while Name keeps "base" as the schema
		/// field name.
		/// </summary>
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
		/// IsRequired makes protobuf-net write id even when it is 0. The optional value column, by
		/// contrast, is skipped when it equals its default.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id { get { return _id; } set { _id = value; } }
		private string _value = "";
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string value { get { return _value; } set { _value = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Kinds start at 1, so a zero value casts to none of the named kinds.
	/// </summary>
	public enum levelup_type
	{
		ship = 1,
		plane = 2,
		pilot = 3
	}

	public enum param_id
	{
		PARAM_DPS_COEFFICIENT = 1
	}
}
