// skill data table: root tb, skill base rows and magic ring rows (the other rows are in cfg_skill.cs).
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace skill
{
	/// <summary>
	/// Name fixes the schema message name. The notice and param namespaces declare their own tb, so
	/// code that imports more than one of them must write skill.tb to pick this one.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"tb")]
	public class tb : IExtensible
	{
		/// <summary>
		/// All six lists are getter-only over readonly fields. protobuf-net appends the rows of
		/// tags 1 to 6 into them, so none is ever null, and a table with no rows of a kind leaves
		/// that list empty.
		/// </summary>
		private readonly List<base_item> _base = new List<base_item>();
		/// <summary>
		/// DataFormat.Default suits nested messages: each list element is one encoded base_item.
		/// </summary>
		[ProtoMember(1, Name=@"base", DataFormat = DataFormat.Default)]
		public List<base_item> @base { get { return _base; } }
		private readonly List<buffer_item> _buffer = new List<buffer_item>();
		[ProtoMember(2, Name=@"buffer", DataFormat = DataFormat.Default)]
		public List<buffer_item> buffer { get { return _buffer; } }
		private readonly List<buffer_effect_item> _buffer_effect = new List<buffer_effect_item>();
		[ProtoMember(3, Name=@"buffer_effect", DataFormat = DataFormat.Default)]
		public List<buffer_effect_item> buffer_effect { get { return _buffer_effect; } }
		private readonly List<levelup_item> _levelup = new List<levelup_item>();
		[ProtoMember(4, Name=@"levelup", DataFormat = DataFormat.Default)]
		public List<levelup_item> levelup { get { return _levelup; } }
		private readonly List<magic_ring_item> _magic_ring = new List<magic_ring_item>();
		[ProtoMember(5, Name=@"magic_ring", DataFormat = DataFormat.Default)]
		public List<magic_ring_item> magic_ring { get { return _magic_ring; } }
		private readonly List<magic_item> _magic = new List<magic_item>();
		[ProtoMember(6, Name=@"magic", DataFormat = DataFormat.Default)]
		public List<magic_item> magic { get { return _magic; } }
		/// <summary>
		/// Stores fields whose tags none of the six members declare, so a read followed by a
		/// rewrite keeps them. It is created only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Fifteen columns with tags 1 to 15. The tag numbers, not the property names or their order,
	/// identify each value in the data. A rename is harmless, but a changed tag misreads existing
	/// data.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"base_item")]
	public class base_item : IExtensible
	{
		private uint _id;
		/// <summary>
		/// The only required column: IsRequired makes the writer emit id even when it is 0, and it
		/// carries no DefaultValue.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _use_type;
		/// <summary>
		/// The uint columns are varints (TwosComplement) that default to 0. A row that omits one
		/// reads back 0, and the writer skips a value equal to 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"use_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint use_type { get { return _use_type; } set { _use_type = value; } }
		private uint _magic_id;
		[ProtoMember(3, IsRequired = false, Name=@"magic_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint magic_id { get { return _magic_id; } set { _magic_id = value; } }
		private uint _magic_id_home;
		[ProtoMember(4, IsRequired = false, Name=@"magic_id_home", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint magic_id_home { get { return _magic_id_home; } set { _magic_id_home = value; } }
		private uint _need_energy;
		[ProtoMember(5, IsRequired = false, Name=@"need_energy", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint need_energy { get { return _need_energy; } set { _need_energy = value; } }
		private uint _max_damage_target;
		[ProtoMember(6, IsRequired = false, Name=@"max_damage_target", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint max_damage_target { get { return _max_damage_target; } set { _max_damage_target = value; } }
		private uint _damage_range;
		[ProtoMember(7, IsRequired = false, Name=@"damage_range", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint damage_range { get { return _damage_range; } set { _damage_range = value; } }
		private uint _shoot_point_count;
		[ProtoMember(8, IsRequired = false, Name=@"shoot_point_count", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint shoot_point_count { get { return _shoot_point_count; } set { _shoot_point_count = value; } }
		private uint _target_type;
		[ProtoMember(9, IsRequired = false, Name=@"target_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint target_type { get { return _target_type; } set { _target_type = value; } }
		private uint _attribute_plus_type;
		[ProtoMember(10, IsRequired = false, Name=@"attribute_plus_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attribute_plus_type { get { return _attribute_plus_type; } set { _attribute_plus_type = value; } }
		private float _last_time;
		/// <summary>
		/// FixedSize stores last_time as a 4-byte float rather than a varint. An absent value reads
		/// as 0; 0.5 is kept exactly, while 0.1 is only approximated.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"last_time", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float last_time { get { return _last_time; } set { _last_time = value; } }
		private string _action = "";
		/// <summary>
		/// String columns default to an empty string and are skipped on write when equal to it.
		/// Their text is kept as is, with no parsing in this class.
		/// </summary>
		[ProtoMember(12, IsRequired = false, Name=@"action", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string action { get { return _action; } set { _action = value; } }
		/// <summary>
		/// This string column only shares its name with tb.buffer, the list of buffer_item rows at
		/// tag 2.
		/// </summary>
		private string _buffer = "";
		[ProtoMember(13, IsRequired = false, Name=@"buffer", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buffer { get { return _buffer; } set { _buffer = value; } }
		private string _damage_effect = "";
		[ProtoMember(14, IsRequired = false, Name=@"damage_effect", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string damage_effect { get { return _damage_effect; } set { _damage_effect = value; } }
		private string _hit_effect = "";
		[ProtoMember(15, IsRequired = false, Name=@"hit_effect", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string hit_effect { get { return _hit_effect; } set { _hit_effect = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Five columns: a required id and four optional strings.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"magic_ring_item")]
	public class magic_ring_item : IExtensible
	{
		private uint _id;
		/// <summary>
		/// Required like base_item.id, so a row always writes its id, even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id { get { return _id; } set { _id = value; } }
		private string _prefab = "";
		[ProtoMember(2, IsRequired = false, Name=@"prefab", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string prefab { get { return _prefab; } set { _prefab = value; } }
		private string _bones = "";
		[ProtoMember(3, IsRequired = false, Name=@"bones", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bones { get { return _bones; } set { _bones = value; } }
		private string _offset = "";
		/// <summary>
		/// offset and rotation are plain strings here, not vectors, so whoever reads a row has to
		/// parse them.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"offset", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string offset { get { return _offset; } set { _offset = value; } }
		private string _rotation = "";
		[ProtoMember(5, IsRequired = false, Name=@"rotation", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rotation { get { return _rotation; } set { _rotation = value; } }
		/// <summary>
		/// Same unknown-field store as in tb, created on demand.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
