/*
 * Holds one row of battleship level-up data as a protobuf-net contract. Each public property wraps
 * a private backing field and carries a fixed wire tag from 1 to 30, so the serializer reads and
 * writes the whole object from the attributes alone. Unsigned integers travel as varints, strings
 * as length-prefixed UTF-8, and the one bool as a 0/1 varint. Apart from id, every member is
 * optional and is left out of the output when it equals its declared default, so a new item
 * serializes to little more than its id. Fields with tags this class does not declare are kept in
 * the extension object and written back out on the next serialization.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace battleship
{
    /// <summary>
    /// The contract name only matters for schema generation and lookup by name; the binary form
    /// identifies members by tag numbers, so renaming a property is harmless but renumbering a tag
    /// breaks reading of existing data.
    /// </summary>
    [ProtoContract(Name = @"model_levelup_item")]
    [global::System.Serializable]
    public class model_levelup_item : IExtensible
    {
        /// <summary>
        /// _id has no initializer, so a new item starts at 0; because id is required, that 0 is
        /// still written.
        /// </summary>
        private uint _id;
        private uint _type = default(uint);
        private uint _level = default(uint);

        /// <summary>
        /// IsRequired = true makes protobuf-net emit tag 1 even when id is 0, so every serialized
        /// item carries an explicit id. The key byte is (1 &lt;&lt; 3) | 0 = 8, followed by the
        /// varint value: id 300 becomes 8, 0xAC, 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// DefaultValue must match the field initializer. protobuf-net skips writing a value equal
        /// to the attribute, and on reading a missing tag leaves the initializer in place. If the
        /// two ever differed, a value equal to the attribute but not to the initializer would come
        /// back changed after a round trip.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get => _type;
            set => _type = value;
        }

        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get => _level;
            set => _level = value;
        }

        /// <summary>
        /// Backing fields sit next to their properties here; their order in the class has no effect
        /// on the wire, because members are identified by tag.
        /// </summary>
        private uint _shipid = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"shipid", DataFormat = DataFormat.TwosComplement)]
        public uint shipid
        {
            get => _shipid;
            set => _shipid = value;
        }

        private uint _hp = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(5, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
        public uint hp
        {
            get => _hp;
            set => _hp = value;
        }

        private uint _def = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name = @"def", DataFormat = DataFormat.TwosComplement)]
        public uint def
        {
            get => _def;
            set => _def = value;
        }

        private uint _dodge = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(7, IsRequired = false, Name = @"dodge", DataFormat = DataFormat.TwosComplement)]
        public uint dodge
        {
            get => _dodge;
            set => _dodge = value;
        }

        private uint _carry_num = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(8, IsRequired = false, Name = @"carry_num", DataFormat = DataFormat.TwosComplement)]
        public uint carry_num
        {
            get => _carry_num;
            set => _carry_num = value;
        }

        /// <summary>
        /// String fields start as non-null empty strings, so a reader that receives no tag 9 still
        /// gets a usable string. The class stores the text exactly as given and never parses its
        /// contents.
        /// </summary>
        private string _skills = "";

        [DefaultValue("")]
        [ProtoMember(9, IsRequired = false, Name = @"skills", DataFormat = DataFormat.Default)]
        public string skills
        {
            get => _skills;
            set => _skills = value;
        }

        private uint _carry_weight = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(10, IsRequired = false, Name = @"carry_weight", DataFormat = DataFormat.TwosComplement)]
        public uint carry_weight
        {
            get => _carry_weight;
            set => _carry_weight = value;
        }

        /// <summary>
        /// The bool uses DataFormat.Default, which is a varint 0 or 1 under wire type 0. false
        /// equals the default and is not written, so only true values add bytes.
        /// </summary>
        private bool _hurt_mainship_when_die = default(bool);

        [DefaultValue(default(bool))]
        [ProtoMember(11, IsRequired = false, Name = @"hurt_mainship_when_die", DataFormat = DataFormat.Default)]
        public bool hurt_mainship_when_die
        {
            get => _hurt_mainship_when_die;
            set => _hurt_mainship_when_die = value;
        }

        private uint _energy_reward = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(12, IsRequired = false, Name = @"energy_reward", DataFormat = DataFormat.TwosComplement)]
        public uint energy_reward
        {
            get => _energy_reward;
            set => _energy_reward = value;
        }

        private uint _fire_buffer_id = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(13, IsRequired = false, Name = @"fire_buffer_id", DataFormat = DataFormat.TwosComplement)]
        public uint fire_buffer_id
        {
            get => _fire_buffer_id;
            set => _fire_buffer_id = value;
        }

        private uint _energy_init = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(14, IsRequired = false, Name = @"energy_init", DataFormat = DataFormat.TwosComplement)]
        public uint energy_init
        {
            get => _energy_init;
            set => _energy_init = value;
        }

        private uint _up_need_level = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(15, IsRequired = false, Name = @"up_need_level", DataFormat = DataFormat.TwosComplement)]
        public uint up_need_level
        {
            get => _up_need_level;
            set => _up_need_level = value;
        }

        /// <summary>
        /// From tag 16 on, the field key no longer fits in one byte. For this string, (16 &lt;&lt;
        /// 3) | 2 = 130 needs two varint bytes, 0x82 then 0x01, so every tag from here to 30 costs
        /// one byte more than tags 1 to 15.
        /// </summary>
        private string _up_need_debris = "";

        [DefaultValue("")]
        [ProtoMember(16, IsRequired = false, Name = @"up_need_debris", DataFormat = DataFormat.Default)]
        public string up_need_debris
        {
            get => _up_need_debris;
            set => _up_need_debris = value;
        }

        private string _up_need_resource = "";

        [DefaultValue("")]
        [ProtoMember(17, IsRequired = false, Name = @"up_need_resource", DataFormat = DataFormat.Default)]
        public string up_need_resource
        {
            get => _up_need_resource;
            set => _up_need_resource = value;
        }

        private uint _up_need_time = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(18, IsRequired = false, Name = @"up_need_time", DataFormat = DataFormat.TwosComplement)]
        public uint up_need_time
        {
            get => _up_need_time;
            set => _up_need_time = value;
        }

        private string _unlock_ship = "";

        [DefaultValue("")]
        [ProtoMember(19, IsRequired = false, Name = @"unlock_ship", DataFormat = DataFormat.Default)]
        public string unlock_ship
        {
            get => _unlock_ship;
            set => _unlock_ship = value;
        }

        private string _unlock_plane = "";

        [DefaultValue("")]
        [ProtoMember(20, IsRequired = false, Name = @"unlock_plane", DataFormat = DataFormat.Default)]
        public string unlock_plane
        {
            get => _unlock_plane;
            set => _unlock_plane = value;
        }

        private string _unlock_artillery = "";

        [DefaultValue("")]
        [ProtoMember(21, IsRequired = false, Name = @"unlock_artillery", DataFormat = DataFormat.Default)]
        public string unlock_artillery
        {
            get => _unlock_artillery;
            set => _unlock_artillery = value;
        }

        private string _unlock_skill = "";

        [DefaultValue("")]
        [ProtoMember(22, IsRequired = false, Name = @"unlock_skill", DataFormat = DataFormat.Default)]
        public string unlock_skill
        {
            get => _unlock_skill;
            set => _unlock_skill = value;
        }

        private string _expend = "";

        [DefaultValue("")]
        [ProtoMember(23, IsRequired = false, Name = @"expend", DataFormat = DataFormat.Default)]
        public string expend
        {
            get => _expend;
            set => _expend = value;
        }

        /// <summary>
        /// item_max, fuel_max, leader_power_max and collect_max are plain uint values; the setters
        /// accept any uint and apply no clamping or cross-checks.
        /// </summary>
        private uint _item_max = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(24, IsRequired = false, Name = @"item_max", DataFormat = DataFormat.TwosComplement)]
        public uint item_max
        {
            get => _item_max;
            set => _item_max = value;
        }

        private uint _add_exp = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(25, IsRequired = false, Name = @"add_exp", DataFormat = DataFormat.TwosComplement)]
        public uint add_exp
        {
            get => _add_exp;
            set => _add_exp = value;
        }

        private uint _fuel_max = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(26, IsRequired = false, Name = @"fuel_max", DataFormat = DataFormat.TwosComplement)]
        public uint fuel_max
        {
            get => _fuel_max;
            set => _fuel_max = value;
        }

        private uint _leader_power_max = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(27, IsRequired = false, Name = @"leader_power_max", DataFormat = DataFormat.TwosComplement)]
        public uint leader_power_max
        {
            get => _leader_power_max;
            set => _leader_power_max = value;
        }

        private uint _collect_max = default(uint);

        [DefaultValue(default(uint))]
        [ProtoMember(28, IsRequired = false, Name = @"collect_max", DataFormat = DataFormat.TwosComplement)]
        public uint collect_max
        {
            get => _collect_max;
            set => _collect_max = value;
        }

        /// <summary>
        /// p_speed and island_speed are stored as strings, so any numbers inside them are neither
        /// checked nor converted by this class.
        /// </summary>
        private string _p_speed = "";

        [DefaultValue("")]
        [ProtoMember(29, IsRequired = false, Name = @"p_speed", DataFormat = DataFormat.Default)]
        public string p_speed
        {
            get => _p_speed;
            set => _p_speed = value;
        }

        private string _island_speed = "";

        [DefaultValue("")]
        [ProtoMember(30, IsRequired = false, Name = @"island_speed", DataFormat = DataFormat.Default)]
        public string island_speed
        {
            get => _island_speed;
            set => _island_speed = value;
        }

        /// <summary>
        /// Lazily created holder for unknown fields. Extensible.GetExtensionObject allocates it
        /// only when createIfMissing is true, so it stays unset until unknown data has to be
        /// stored.
        /// </summary>
        private IExtension extensionObject;
    
        /// <summary>
        /// The explicit interface implementation keeps this hook off the public surface;
        /// protobuf-net reaches it through IExtensible when it reads unknown tags and when it
        /// writes them back.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
}
