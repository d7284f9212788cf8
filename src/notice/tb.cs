// notice data table: root tb and the loading texts, read by position.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace notice
{
	[Serializable]
	[ProtoContract(Name=@"tb")]
	public class tb : IExtensible
	{
		/// <summary>
		/// Getter-only list over a readonly field. protobuf-net appends each decoded tag-1 row into
		/// it, so the list is never null and stays empty when the data has no rows.
		/// </summary>
		private readonly List<loading_notice_item> _loading_notice = new List<loading_notice_item>();
		[ProtoMember(1, Name=@"loading_notice", DataFormat = DataFormat.Default)]
		public List<loading_notice_item> loading_notice { get { return _loading_notice; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"loading_notice_item")]
	public class loading_notice_item : IExtensible
	{
		private string _desc = "";
		/// <summary>
		/// Optional column: an absent tag 1 leaves the initial value, and DefaultValue lets the
		/// writer skip a desc equal to it.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc { get { return _desc; } set { _desc = value; } }
		private uint _type;
		/// <summary>
		/// TwosComplement stores type as a varint; when absent it reads as 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Holds fields of unknown tags, so they survive a read followed by a rewrite.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
