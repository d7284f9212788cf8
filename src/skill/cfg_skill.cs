/*
 * Defines protobuf-net message contracts for skill configuration rows: buffer effects, magic
 * projectiles, buffers and per-level upgrade data. Each row type has a required uint id that is
 * written on every serialization. All other fields are optional and are omitted when they equal
 * their DefaultValue, so reading them back from absent data gives 0, false, 0.0 or "". buffer_item
 * keeps its name and tips as raw text and returns them through LanguageManager.TranslateString.
 * Every class stores unrecognized fields in an extension object, so data with extra tags is
 * preserved through a read and a later write.
 */
#pragma warning disable 1591, 0612, 3021
namespace skill
{
    /// <summary>
    /// A minimal row that pairs an id with one string value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"buffer_effect_item")]
    public class buffer_effect_item : global::ProtoBuf.IExtensible
    {
        public buffer_effect_item() { }

        private uint _id;
        /// <summary>
        /// Starts as "" to match DefaultValue(""), so an empty value is not written and an absent
        /// one reads back as "".
        /// </summary>
        private string _value = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }


        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"magic_item")]
    public class magic_item : global::ProtoBuf.IExtensible
    {
        public magic_item() { }

        /// <summary>
        /// Field declaration order does not match tag order, and the tags alone decide the
        /// encoding. prefab is declared third but uses tag 13, after the numeric and bool members
        /// at tags 1 to 12.
        /// </summary>
        private uint _id;
        private uint _type;
        private string _prefab = string.Empty;
        private bool _is_blink;
        private bool _is_plane_shake;
        private uint _torpedo_base_id;
        private uint _move_type;
        private uint _hit_type;
        private string _start_effect = string.Empty;
        private string _hit_effect = string.Empty;
        private string _hit_water_effect = string.Empty;
        private string _hit_island_effect = string.Empty;
        private float _start_height;
        private float _max_start_offset;
        private float _deviation_radius;
        private uint _speed;
        private uint _bullet_effect_type;
        private uint _blast_sound;
        /// <summary>
        /// Required key, always encoded; (1&lt;&lt;3)|0 = 8 makes its key a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Bools encode as a one-byte varint. Because DefaultValue is false, only true is written,
        /// so the flag costs two bytes when set and nothing when clear.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_blink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_blink
        {
            get { return _is_blink; }
            set { _is_blink = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_plane_shake", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_plane_shake
        {
            get { return _is_plane_shake; }
            set { _is_plane_shake = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"torpedo_base_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint torpedo_base_id
        {
            get { return _torpedo_base_id; }
            set { _torpedo_base_id = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"move_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint move_type
        {
            get { return _move_type; }
            set { _move_type = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hit_type
        {
            get { return _hit_type; }
            set { _hit_type = value; }
        }

        /// <summary>
        /// start_height, max_start_offset and deviation_radius are FixedSize floats, each four
        /// bytes when nonzero. An exact 0.0 is omitted and reads back as 0.0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"start_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float start_height
        {
            get { return _start_height; }
            set { _start_height = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"max_start_offset", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float max_start_offset
        {
            get { return _max_start_offset; }
            set { _max_start_offset = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"deviation_radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float deviation_radius
        {
            get { return _deviation_radius; }
            set { _deviation_radius = value; }
        }

        /// <summary>
        /// speed is an unsigned varint, so fractional values cannot be stored here, unlike the
        /// float fields above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"bullet_effect_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bullet_effect_type
        {
            get { return _bullet_effect_type; }
            set { _bullet_effect_type = value; }
        }

        /// <summary>
        /// Tag 13 with length-delimited wire type gives key (13&lt;&lt;3)|2 = 106, still a single
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string prefab
        {
            get { return _prefab; }
            set { _prefab = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"start_effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string start_effect
        {
            get { return _start_effect; }
            set { _start_effect = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"hit_effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hit_effect
        {
            get { return _hit_effect; }
            set { _hit_effect = value; }
        }

        /// <summary>
        /// From tag 16 upward the key needs two bytes: (16&lt;&lt;3)|2 = 130 exceeds 127, so
        /// hit_water_effect and hit_island_effect each cost one more key byte than earlier fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"hit_water_effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hit_water_effect
        {
            get { return _hit_water_effect; }
            set { _hit_water_effect = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"hit_island_effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hit_island_effect
        {
            get { return _hit_island_effect; }
            set { _hit_island_effect = value; }
        }

        /// <summary>
        /// blast_sound uses tag 18, the highest in this class. Its key (18&lt;&lt;3)|0 = 144 also
        /// takes two bytes, and a value of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"blast_sound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint blast_sound
        {
            get { return _blast_sound; }
            set { _blast_sound = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"buffer_item")]
    public class buffer_item : global::ProtoBuf.IExtensible
    {
        public buffer_item() { }

        private uint _id;
        /// <summary>
        /// magic_ring_id and material_type are signed ints with TwosComplement encoding, so any
        /// negative value is sign-extended to a ten-byte varint.
        /// </summary>
        private int _magic_ring_id;
        private int _material_type;
        /// <summary>
        /// Holds the raw name text as set or decoded. Reads go through the name property's
        /// translation call instead of returning this directly.
        /// </summary>
        private string __Tname = string.Empty;
        private uint _type;
        private uint _finishType;
        private string _icon = string.Empty;
        private string __Ttips = string.Empty;
        private uint _max_level;
        private string _effect = string.Empty;
        private float _interval;
        private float _duration;
        private uint _max_overlap_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"magic_ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int magic_ring_id
        {
            get { return _magic_ring_id; }
            set { _magic_ring_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"material_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int material_type
        {
            get { return _material_type; }
            set { _material_type = value; }
        }


        /// <summary>
        /// Unlike the plane module, which calls LanguageManager.Translate, this getter calls
        /// LanguageManager.TranslateString. Because protobuf-net reads through the getter when
        /// writing, tag 4 gets that call's result, not the raw __Tname.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"_Tname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return LanguageManager.TranslateString(__Tname); }
			set { __Tname = value; }
		}

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// finishType is a uint defaulting to 0, so 0 is never written and an absent field is read
        /// as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"finishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint finishType
        {
            get { return _finishType; }
            set { _finishType = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }


        /// <summary>
        /// Works like name: the setter stores raw text in __Ttips and the getter returns
        /// LanguageManager.TranslateString of it, under tag 8 with wire name "_Ttips".
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"_Ttips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return LanguageManager.TranslateString(__Ttips); }
			set { __Ttips = value; }
		}

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"max_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_level
        {
            get { return _max_level; }
            set { _max_level = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string effect
        {
            get { return _effect; }
            set { _effect = value; }
        }

        /// <summary>
        /// interval and duration are four-byte floats, omitted when exactly 0.0; this class does
        /// not relate them to each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"interval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float interval
        {
            get { return _interval; }
            set { _interval = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        /// <summary>
        /// max_overlap_time is an unsigned varint with default 0, so a stored 0 and a missing field
        /// read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"max_overlap_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_overlap_time
        {
            get { return _max_overlap_time; }
            set { _max_overlap_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"levelup_item")]
    public class levelup_item : global::ProtoBuf.IExtensible
    {
        public levelup_item() { }

        private uint _id;
        private uint _level;
        /// <summary>
        /// inner_cd and cd are separate FixedSize floats at tags 3 and 4, each four bytes on the
        /// wire when nonzero.
        /// </summary>
        private float _inner_cd;
        private float _cd;
        private uint _damage;
        private uint _attribute_plus;
        private uint _penetrating;
        private uint _hit_rat;
        /// <summary>
        /// up_need_level is a uint; 0 matches its default and is not written.
        /// </summary>
        private uint _up_need_level;
        /// <summary>
        /// The three upgrade strings start as "" and are stored as given; nothing in this class
        /// splits or checks their contents.
        /// </summary>
        private string _up_need_resource = string.Empty;
        private string _up_data_compare = string.Empty;
        private string _up_data_add = string.Empty;
        private uint _fight_value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"inner_cd", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float inner_cd
        {
            get { return _inner_cd; }
            set { _inner_cd = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cd", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float cd
        {
            get { return _cd; }
            set { _cd = value; }
        }

        /// <summary>
        /// damage, attribute_plus, penetrating and hit_rat are unsigned varints at tags 5 to 8. A
        /// value such as 1000 takes two bytes plus a one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint damage
        {
            get { return _damage; }
            set { _damage = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"attribute_plus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint attribute_plus
        {
            get { return _attribute_plus; }
            set { _attribute_plus = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"penetrating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint penetrating
        {
            get { return _penetrating; }
            set { _penetrating = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"hit_rat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hit_rat
        {
            get { return _hit_rat; }
            set { _hit_rat = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"up_need_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint up_need_level
        {
            get { return _up_need_level; }
            set { _up_need_level = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"up_need_resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string up_need_resource
        {
            get { return _up_need_resource; }
            set { _up_need_resource = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"up_data_compare", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string up_data_compare
        {
            get { return _up_data_compare; }
            set { _up_data_compare = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"up_data_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string up_data_add
        {
            get { return _up_data_add; }
            set { _up_data_add = value; }
        }

        /// <summary>
        /// fight_value uses tag 13, still a one-byte key since (13&lt;&lt;3)|0 = 104.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"fight_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fight_value
        {
            get { return _fight_value; }
            set { _fight_value = value; }
        }
        /// <summary>
        /// Collects tags outside 1 to 13 from decoded data so re-encoding the row keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore 1591, 0612, 3021
