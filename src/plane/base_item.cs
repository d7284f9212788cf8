/*
 * Holds one row of plane configuration as a protobuf-net message with 63 numbered members: ids,
 * movement and attack tuning values, asset and animation names, sound ids and unlock values. Each
 * public property reads and writes its private backing field directly. The exceptions are name,
 * tip and desc, whose getters pass the stored key through LanguageManager.Translate. Members
 * missing from the input keep their initial value, zero for numbers and string.Empty for text.
 * Those values equal each member's DefaultValue, so they are left out when writing, and fields
 * with tags this class does not declare go to the extension object.
 */
namespace plane {
	
	/// <summary>
	/// The contract Name labels the message in protobuf-net's schema output, while binary data is
	/// matched only by the member numbers below. Renaming the class or a property leaves stored
	/// data readable, but renumbering a member does not.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "base_item")]
	public class base_item : ProtoBuf.IExtensible {
		/// <summary>
		/// The initializers here are the values a row ends up with for every absent member.
		/// Deserialization only overwrites fields whose tags appear in the input.
		/// </summary>
		private uint _id;
		private uint _type;
        private string _restraint_infos = string.Empty; //!< 克制关系
		private uint _max_level;
		/// <summary>
		/// Holds the untranslated text key set through name. The public getter never returns this
		/// raw value.
		/// </summary>
		private string __Tname = string.Empty;
		private uint _weight;
		private uint _max_show_num;
		private float _launch_dis_heri;
		private float _launch_dis_vert;
		private float _flying_height;
		private float _speed;
		private float _attack_dis;
		private float _path_dis;
		private float _launch_speed;
		/// <summary>
		/// This is a whole number encoded as a varint, unlike the float movement values around it.
		/// Changing it to float would switch tag 15 to a fixed 32-bit encoding that no longer
		/// matches data already written.
		/// </summary>
		private uint _rush_speed;
		private float _max_turn_speed;
		private float _turn_acc_speed;
		private float _turn_angle_speed;
		private float _max_turn_angle;
		private float _aim_speed;
		private float _max_aim_angle;
		private float _min_rush_height;
		private float _max_rush_height;
		private float _attack_angle;
		/// <summary>
		/// Like rush_speed, this is an unsigned varint even though attack_dis next to it is a
		/// float, so comparisons between the two mix number types.
		/// </summary>
		private uint _min_attack_dis;
		private float _turn_attack_angle;
		private float _cannot_attack_angle;
		/// <summary>
		/// Like __Tname, these hold text keys that only reach callers after Translate.
		/// </summary>
		private string __Ttip = string.Empty;
		private string __Tdesc = string.Empty;
		private string _prefab = string.Empty;
		private string _shown_prefab = string.Empty;
		private string _attack_prefab = string.Empty;
		private string _stand_prefab = string.Empty;
		private string _stand_prefab_shadow = string.Empty;
		/// <summary>
		/// The scale is kept as text, as are header_info_offset and hp_trigger_per. Nothing in this
		/// class parses or checks their format.
		/// </summary>
		private string _stand_prefab_shadow_scale = string.Empty;
		private string _shown_camera = string.Empty;
		private string _die_effect_prefab = string.Empty;
		private string _icon = string.Empty;
		private string _launch_anim = string.Empty;
		private string _attack_anim = string.Empty;
		/// <summary>
		/// A missing value stays 0.0, and this class applies no fallback for a zero speed.
		/// </summary>
		private float _attack_anim_speed;
		private string _leave_anim = string.Empty;
		private float _leave_anim_speed;
		private string _pullup_anim = string.Empty;
		private string _return_anim = string.Empty;
		private uint _normal_skill;
		private uint _view_width;
        private string _head_icon_name = string.Empty;
		private string _header_info_offset = string.Empty;
		private string _timehead_icon = string.Empty;
		private string _hp_trigger_per = string.Empty;
		private string _shoot_target_prefab = string.Empty;
		private string _formation_prefab = string.Empty;
		private uint _battle_num;
		private float _scale_recruit;
		private uint _quality;
		private uint _attack_sound;
		private uint _hit_sound;
		private uint _sort;
		private uint _lottery_unlock_level;
		private string _attack_speed = string.Empty;
		/// <summary>
		/// This is a uint rather than a bool, so any number, not just 0 and 1, survives a read and
		/// write unchanged.
		/// </summary>
		private uint _model_visible;
        private string _available_skin = string.Empty; //!< 可解锁涂装

		/// <summary>
		/// protobuf-net fills this with fields whose numbers this class does not declare, so a row
		/// carrying extra tags keeps them through a read-and-write cycle. It stays null until such
		/// a field arrives or a caller asks for it to be created.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is implemented explicitly, so it is reachable only through the IExtensible
		/// interface. Extensible.GetExtensionObject creates the store in the ref field when
		/// createIfMissing is true, and otherwise hands back whatever is already there.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Tag 1 is the only member marked required, and it has no DefaultValue, so protobuf-net
		/// writes it even when the id is 0. Every other member is optional and is skipped when it
		/// equals its default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id {
			get {return _id;}
			set {_id = value;}
		}
        /// <summary>
        /// TwosComplement on a uint is a plain varint: 0 takes one byte and 300 takes two. The
        /// DefaultValue of 0 has to stay equal to the field's initial value. Otherwise a 0 skipped
        /// on write would come back on read as whatever the initializer holds.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type {
			get {return _type;}
			set {_type = value;}
		}
        /// <summary>
        /// The text is stored and returned as given, and no parsing or validation happens here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "restraint_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string restraint_infos
        {
            get { return _restraint_infos; }
            set { _restraint_infos = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "max_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint max_level {
			get {return _max_level;}
			set {_max_level = value;}
		}
        /// <summary>
        /// The wire label _Tname differs from the property name, but only the number 5 matters to
        /// the binary data.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "_Tname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            // Translate runs on every read instead of once at load. Because the setter stores the
            // key untouched, reading after a set yields Translate's result, which need not equal
            // the string that was set.
            get {return LanguageManager.Translate(__Tname);}
            set {__Tname = value;}
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "max_show_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_show_num
        {
            get { return _max_show_num; }
            set { _max_show_num = value; }
        }
        /// <summary>
        /// FixedSize on a float is protobuf's 32-bit fixed encoding, so each present float costs
        /// four bytes plus its tag. A value of 0.0 matches the default and is not written at all.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "launch_dis_heri", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float launch_dis_heri {
			get {return _launch_dis_heri;}
			set {_launch_dis_heri = value;}
		}
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "launch_dis_vert", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float launch_dis_vert {
			get {return _launch_dis_vert;}
			set {_launch_dis_vert = value;}
		}
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "flying_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float flying_height
        {
            get { return _flying_height; }
            set { _flying_height = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "attack_dis", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float attack_dis
        {
            get { return _attack_dis; }
            set { _attack_dis = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "path_dis", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float path_dis
        {
            get { return _path_dis; }
            set { _path_dis = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "launch_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float launch_speed {
			get {return _launch_speed;}
			set {_launch_speed = value;}
		}
        /// <summary>
        /// The varint encoding here must stay in step with the uint type. Storing 12 writes one
        /// byte after the tag, and moving this member to FixedSize would change the wire type seen
        /// under tag 15.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "rush_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rush_speed
        {
            get { return _rush_speed; }
            set { _rush_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "max_turn_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_turn_speed
        {
            get { return _max_turn_speed; }
            set { _max_turn_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "turn_acc_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turn_acc_speed
        {
            get { return _turn_acc_speed; }
            set { _turn_acc_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "turn_angle_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turn_angle_speed
        {
            get { return _turn_angle_speed; }
            set { _turn_angle_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "max_turn_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_turn_angle
        {
            get { return _max_turn_angle; }
            set { _max_turn_angle = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "aim_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float aim_speed
        {
            get { return _aim_speed; }
            set { _aim_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "max_aim_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_aim_angle
        {
            get { return _max_aim_angle; }
            set { _max_aim_angle = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = "min_rush_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float min_rush_height
        {
            get { return _min_rush_height; }
            set { _min_rush_height = value; }
        }

        /// <summary>
        /// Nothing here keeps min_rush_height at or below this value; both are stored exactly as
        /// received.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = "max_rush_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_rush_height
        {
            get { return _max_rush_height; }
            set { _max_rush_height = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = "attack_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float attack_angle {
			get {return _attack_angle;}
			set {_attack_angle = value;}
		}
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = "min_attack_dis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint min_attack_dis
        {
            get { return _min_attack_dis; }
            set { _min_attack_dis = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = "turn_attack_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turn_attack_angle
        {
            get { return _turn_attack_angle; }
            set { _turn_attack_angle = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = "cannot_attack_angle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float cannot_attack_angle
        {
            get { return _cannot_attack_angle; }
            set { _cannot_attack_angle = value; }
        }
        /// <summary>
        /// As with name, the getter returns Translate's output for the stored key, and the setter
        /// keeps the raw key in __Ttip.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = "_Ttip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tip
        {
            get { return LanguageManager.Translate(__Ttip); }
            set { __Ttip = value; }
        }
        /// <summary>
        /// The same translated read applies here, with the raw key held in __Tdesc.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = "_Tdesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return LanguageManager.Translate(__Tdesc); }
            set { __Tdesc = value; }
        }
        /// <summary>
        /// Asset names are plain strings returned as stored, with no translation or path handling
        /// in this class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = "prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string prefab
        {
            get { return _prefab; }
            set { _prefab = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = "shown_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string shown_prefab
        {
            get { return _shown_prefab; }
            set { _shown_prefab = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = "attack_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attack_prefab
        {
            get { return _attack_prefab; }
            set { _attack_prefab = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = "stand_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stand_prefab
        {
            get { return _stand_prefab; }
            set { _stand_prefab = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = "stand_prefab_shadow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stand_prefab_shadow
        {
            get { return _stand_prefab_shadow; }
            set { _stand_prefab_shadow = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = "stand_prefab_shadow_scale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stand_prefab_shadow_scale
        {
            get { return _stand_prefab_shadow_scale; }
            set { _stand_prefab_shadow_scale = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = "shown_camera", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string shown_camera
        {
            get { return _shown_camera; }
            set { _shown_camera = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = "die_effect_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string die_effect_prefab
        {
            get { return _die_effect_prefab; }
            set { _die_effect_prefab = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = "icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = "launch_anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string launch_anim
        {
            get { return _launch_anim; }
            set { _launch_anim = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = "attack_anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attack_anim
        {
            get { return _attack_anim; }
            set { _attack_anim = value; }
        }
        /// <summary>
        /// An absent speed reads as 0.0, and this class substitutes no other value for zero.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = "attack_anim_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float attack_anim_speed
        {
            get { return _attack_anim_speed; }
            set { _attack_anim_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = "leave_anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string leave_anim
        {
            get { return _leave_anim; }
            set { _leave_anim = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = "leave_anim_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float leave_anim_speed
        {
            get { return _leave_anim_speed; }
            set { _leave_anim_speed = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = "pullup_anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pullup_anim
        {
            get { return _pullup_anim; }
            set { _pullup_anim = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = "return_anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string return_anim
        {
            get { return _return_anim; }
            set { _return_anim = value; }
        }
        /// <summary>
        /// The skill is held as a bare number, and nothing here checks it against any other table.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = "normal_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint normal_skill
        {
            get { return _normal_skill; }
            set { _normal_skill = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = "view_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint view_width
        {
            get { return _view_width; }
            set { _view_width = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = "head_icon_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string head_icon_name
        {
            get { return _head_icon_name; }
            set { _head_icon_name = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = "header_info_offset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string header_info_offset
        {
            get { return _header_info_offset; }
            set { _header_info_offset = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = "timehead_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string timehead_icon
        {
            get { return _timehead_icon; }
            set { _timehead_icon = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = "hp_trigger_per", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string hp_trigger_per
        {
            get { return _hp_trigger_per; }
            set { _hp_trigger_per = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = "shoot_target_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string shoot_target_prefab
        {
            get { return _shoot_target_prefab; }
            set { _shoot_target_prefab = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = "formation_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string formation_prefab
        {
            get { return _formation_prefab; }
            set { _formation_prefab = value; }
        }
        /// <summary>
        /// Like the other counts, 0 is the default, so a row that leaves this out and one that sets
        /// it to 0 look the same after loading.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = "battle_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint battle_num
        {
            get { return _battle_num; }
            set { _battle_num = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = "scale_recruit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float scale_recruit {
			get {return _scale_recruit;}
			set {_scale_recruit = value;}
		}
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = "quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = "attack_sound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint attack_sound
        {
            get { return _attack_sound; }
            set { _attack_sound = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = "hit_sound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint hit_sound
        {
            get { return _hit_sound; }
            set { _hit_sound = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = "sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = "lottery_unlock_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lottery_unlock_level
        {
            get { return _lottery_unlock_level; }
            set { _lottery_unlock_level = value; }
        }
        /// <summary>
        /// This speed is text, unlike the float speeds above, and the setter accepts any string.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = "attack_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attack_speed
        {
            get { return _attack_speed; }
            set { _attack_speed = value; }
        }
        /// <summary>
        /// Any uint value is kept as is; the class does not narrow it to a flag.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((uint)0)]
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = "model_visible", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint model_visible
        {
            get { return _model_visible; }
            set { _model_visible = value; }
        }
        /// <summary>
        /// Tag 63 is the highest number in use. A new member needs an unused number, because
        /// reusing one would load old data into the wrong property.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = "available_skin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string available_skin
        {
            get { return _available_skin; }
            set { _available_skin = value; }
        }
    }
}
