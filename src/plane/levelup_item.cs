/*
 * Holds one level entry for a plane as a protobuf-net message with 17 numbered members. Most are
 * unsigned values, alongside a few text members that hold skill and requirement data in raw form.
 * Every property reads or writes its private field directly, with no translation or checks.
 * Members missing from the input keep zero or string.Empty, which match each DefaultValue so those
 * values are skipped on write, and unknown tags are kept in the extension object.
 */
namespace plane {
	
	/// <summary>
	/// Binary data is matched by the member numbers, not by the contract or property names, so the
	/// numbers have to stay fixed.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "levelup_item")]
	public class levelup_item : ProtoBuf.IExtensible {
		/// <summary>
		/// Only the id is marked required, so it is written even when it is 0; every other member
		/// is optional.
		/// </summary>
		private uint _id;
		private uint _hp;
		private uint _def;
		private uint _dodge;
		private uint _hit_rat;
		private uint _max_attack_dis;
		private uint _damage;
		private uint _penetrating;
        private string _passive_skill = string.Empty; //!< 被动技能 
		private uint _up_need_level;
		/// <summary>
		/// This cost, like up_need_resource and p_need_resource, is a raw string. Any list or pair
		/// format inside it is left to whatever reads the property.
		/// </summary>
		private string _up_need_debris = string.Empty;
		private string _up_need_resource = string.Empty;
		/// <summary>
		/// Encoded as a varint, so 60 takes one byte and 3600 takes two after the tag.
		/// </summary>
		private uint _up_need_time;
		private string _p_need_resource = string.Empty;
		private uint _p_need_time;
		private uint _add_exp;
		private string _unlock_skill = string.Empty;
		/// <summary>
		/// Holds fields with numbers this class does not declare, so they survive a read and write,
		/// and it is created only on demand through GetExtensionObject.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id {
			get {return _id;}
			set {_id = value;}
		}
		/// <summary>
		/// The default of 0 matches the field's initial value, so a stat of 0 is not written and
		/// still reads back as 0.
		/// </summary>
		[global::System.ComponentModel.DefaultValue((uint)0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint hp {
			get {return _hp;}
			set {_hp = value;}
		}
		[global::System.ComponentModel.DefaultValue((uint)0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint def {
			get {return _def;}
			set {_def = value;}
		}
		[global::System.ComponentModel.DefaultValue((uint)0)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dodge {
			get {return _dodge;}
			set {_dodge = value;}
		}
		[global::System.ComponentModel.DefaultValue((uint)0)]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "hit_rat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint hit_rat {
			get {return _hit_rat;}
			set {_hit_rat = value;}
		}
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "max_attack_dis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_attack_dis
        {
            get { return _max_attack_dis; }
            set { _max_attack_dis = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "penetrating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint penetrating
        {
            get { return _penetrating; }
            set { _penetrating = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "passive_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passive_skill
        {
            get { return _passive_skill; }
            set { _passive_skill = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "up_need_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint up_need_level
        {
            get { return _up_need_level; }
            set { _up_need_level = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "up_need_debris", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string up_need_debris
        {
            get { return _up_need_debris; }
            set { _up_need_debris = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "up_need_resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string up_need_resource
        {
            get { return _up_need_resource; }
            set { _up_need_resource = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "up_need_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint up_need_time
        {
            get { return _up_need_time; }
            set { _up_need_time = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "p_need_resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string p_need_resource
        {
            get { return _p_need_resource; }
            set { _p_need_resource = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "p_need_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint p_need_time
        {
            get { return _p_need_time; }
            set { _p_need_time = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "add_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint add_exp
        {
            get { return _add_exp; }
            set { _add_exp = value; }
        }
        /// <summary>
        /// Tag 17 is the highest in use here, so new members need a number above it or one never
        /// used before.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "unlock_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string unlock_skill
        {
            get { return _unlock_skill; }
            set { _unlock_skill = value; }
        }
    }
}
