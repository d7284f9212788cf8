// torpedo data table: root tb, torpedo base rows and per-level rows.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace torpedo
{
	[Serializable]
	[ProtoContract(Name=@"tb")]
	public class tb : IExtensible
	{
		/// <summary>
		/// Rows for fields 1 and 2 may come in any order in the data. protobuf-net adds each one to
		/// its own list, and neither list is ever null.
		/// </summary>
		private readonly List<base_item> _base = new List<base_item>();
		[ProtoMember(1, Name=@"base", DataFormat = DataFormat.Default)]
		public List<base_item> @base { get { return _base; } }
		private readonly List<levelup_item> _levelup = new List<levelup_item>();
		[ProtoMember(2, Name=@"levelup", DataFormat = DataFormat.Default)]
		public List<levelup_item> levelup { get { return _levelup; } }
		/// <summary>
		/// Holds fields this class does not declare when protobuf-net meets them on read, so
		/// writing the object back out keeps them. Extensible creates the holder only when called
		/// with createIfMissing true.
		/// </summary>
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
		/// Each value in the encoded data is identified by its field number, not its name, so
		/// renumbering this or any other member breaks reading data that was already written.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _type;
		/// <summary>
		/// This is optional with a default of 0, so a type of 0 is left out when written and an
		/// absent field reads back as 0. A stored 0 and a missing value cannot be told apart.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"levelup_item")]
	public class levelup_item : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _hp;
		[ProtoMember(2, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hp { get { return _hp; } set { _hp = value; } }
		private uint _magic_id;
		[ProtoMember(3, IsRequired = false, Name=@"magic_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint magic_id { get { return _magic_id; } set { _magic_id = value; } }
		private float _max_move_dis;
		/// <summary>
		/// FixedSize stores the float in 4 bytes, as protocol buffers do for every float. As with
		/// the other optional fields, 0 is not written.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"max_move_dis", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float max_move_dis { get { return _max_move_dis; } set { _max_move_dis = value; } }
		private uint _skill_levelup;
		[ProtoMember(5, IsRequired = false, Name=@"skill_levelup", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skill_levelup { get { return _skill_levelup; } set { _skill_levelup = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
