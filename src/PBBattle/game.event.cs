/*
 * Defines protobuf-net wire messages for five kinds of battle event. Each class puts a shared
 * battle_event header in field 1 and its own fields from tag 2 up. A receiver reads the common
 * part through @base and the specific parts by tag. The classes contain no logic: properties are
 * plain get/set pairs over backing fields, and the ProtoContract and ProtoMember attributes alone
 * decide the encoding. Each class also keeps an extension store, so fields with tags it does not
 * declare survive a read followed by a rewrite.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBBattle
{
    /// <summary>
    /// Damage message: the shared header followed by five unsigned fields, tags 2 to 6. The tag
    /// numbers, not the property order or names, identify fields on the wire, so renumbering a
    /// member breaks compatibility with peers that still use the old numbers.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "damage_event")]
    public class damage_event : IExtensible
    {
        /// <summary>
        /// Null until assigned. With DefaultValue(null), a null header is simply not written. After
        /// a read it stays null if the sender omitted field 1, so callers must check it before
        /// using it.
        /// </summary>
        private battle_event _base;

        /// <summary>
        /// The @ makes base usable as an identifier, because base is a C# keyword. The wire name
        /// stays "base", and DataFormat.Default encodes the header as a length-prefixed nested
        /// message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public battle_event @base
        {
            get
            {
                return this._base;
            }
            set
            {
                this._base = value;
            }
        }

        private uint _skillLevelID;

        /// <summary>
        /// TwosComplement on a uint gives a plain varint: 5 takes one byte, 300 takes two and
        /// uint.MaxValue takes five. DefaultValue(0L) means a zero is left off the wire, so a zero
        /// and an absent field read back identically.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "skillLevelID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint skillLevelID
        {
            get
            {
                return this._skillLevelID;
            }
            set
            {
                this._skillLevelID = value;
            }
        }

        private uint _damage;

        [ProtoMember(3, IsRequired = false, Name = "damage", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint damage
        {
            get
            {
                return this._damage;
            }
            set
            {
                this._damage = value;
            }
        }

        private uint _penetrating;

        [ProtoMember(4, IsRequired = false, Name = "penetrating", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint penetrating
        {
            get
            {
                return this._penetrating;
            }
            set
            {
                this._penetrating = value;
            }
        }

        private uint _damageTargetID;

        [ProtoMember(5, IsRequired = false, Name = "damageTargetID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint damageTargetID
        {
            get
            {
                return this._damageTargetID;
            }
            set
            {
                this._damageTargetID = value;
            }
        }

        private uint _attackTargetID;

        [ProtoMember(6, IsRequired = false, Name = "attackTargetID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint attackTargetID
        {
            get
            {
                return this._attackTargetID;
            }
            set
            {
                this._attackTargetID = value;
            }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It starts null
        /// and is only created once GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. protobuf-net calls it while reading and writing to stash and replay unknown
        /// fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Buffer event: the shared header, four unsigned ids (tags 2 to 5), an optional position and
    /// an effect string. Only these last two have non-numeric encodings.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "skill_buffer_event")]
    public class skill_buffer_event : IExtensible
    {
        private battle_event _base;

        [ProtoMember(1, IsRequired = false, Name = "base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public battle_event @base
        {
            get
            {
                return this._base;
            }
            set
            {
                this._base = value;
            }
        }

        private uint _bufferType;

        [ProtoMember(2, IsRequired = false, Name = "bufferType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint bufferType
        {
            get
            {
                return this._bufferType;
            }
            set
            {
                this._bufferType = value;
            }
        }

        private uint _skillid;

        [ProtoMember(3, IsRequired = false, Name = "skillid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint skillid
        {
            get
            {
                return this._skillid;
            }
            set
            {
                this._skillid = value;
            }
        }

        private uint _bufferid;

        [ProtoMember(4, IsRequired = false, Name = "bufferid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint bufferid
        {
            get
            {
                return this._bufferid;
            }
            set
            {
                this._bufferid = value;
            }
        }

        private uint _unitid;

        [ProtoMember(5, IsRequired = false, Name = "unitid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint unitid
        {
            get
            {
                return this._unitid;
            }
            set
            {
                this._unitid = value;
            }
        }

        /// <summary>
        /// A nested PBCommon.vector3 message under tag 6. It is null by default and skipped while
        /// null, so an event without a position costs no bytes for it, and readers must null-check
        /// it.
        /// </summary>
        private PBCommon.vector3 _bufferPos;

        [ProtoMember(6, IsRequired = false, Name = "bufferPos", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PBCommon.vector3 bufferPos
        {
            get
            {
                return this._bufferPos;
            }
            set
            {
                this._bufferPos = value;
            }
        }

        /// <summary>
        /// The initializer matches DefaultValue(""), so a fresh instance writes nothing for tag 7.
        /// After reading a message that lacks tag 7, the property stays empty rather than null.
        /// </summary>
        private string _strEffect = string.Empty;

        [ProtoMember(7, IsRequired = false, Name = "strEffect", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strEffect
        {
            get
            {
                return this._strEffect;
            }
            set
            {
                this._strEffect = value;
            }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Same lazy extension-store accessor as the other event classes, bound to this instance's
        /// own field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Skill-use event: the shared header plus two unsigned ids, with tags 2 and 3.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "use_skill_event")]
    public class use_skill_event : IExtensible
    {
        private battle_event _base;

        [ProtoMember(1, IsRequired = false, Name = "base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public battle_event @base
        {
            get
            {
                return this._base;
            }
            set
            {
                this._base = value;
            }
        }

        private uint _skillid;

        /// <summary>
        /// Zero is the declared default, so an event with skillid 0 omits the field and cannot be
        /// told apart from one where the sender never set it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "skillid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint skillid
        {
            get
            {
                return this._skillid;
            }
            set
            {
                this._skillid = value;
            }
        }

        private uint _shipid;

        [ProtoMember(3, IsRequired = false, Name = "shipid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint shipid
        {
            get
            {
                return this._shipid;
            }
            set
            {
                this._shipid = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Trigger event: the shared header and four unsigned fields, tags 2 to 5, all encoded as
    /// varints and omitted when zero.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "unit_trigger_event")]
    public class unit_trigger_event : IExtensible
    {
        private battle_event _base;

        [ProtoMember(1, IsRequired = false, Name = "base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public battle_event @base
        {
            get
            {
                return this._base;
            }
            set
            {
                this._base = value;
            }
        }

        private uint _targetType;

        [ProtoMember(2, IsRequired = false, Name = "targetType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint targetType
        {
            get
            {
                return this._targetType;
            }
            set
            {
                this._targetType = value;
            }
        }

        private uint _unitid;

        [ProtoMember(3, IsRequired = false, Name = "unitid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint unitid
        {
            get
            {
                return this._unitid;
            }
            set
            {
                this._unitid = value;
            }
        }

        private uint _bufferid;

        [ProtoMember(4, IsRequired = false, Name = "bufferid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint bufferid
        {
            get
            {
                return this._bufferid;
            }
            set
            {
                this._bufferid = value;
            }
        }

        private uint _level;

        [ProtoMember(5, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// The smallest event: the shared header plus the single PF_id field under tag 2.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "PF_leave_event")]
    public class PF_leave_event : IExtensible
    {
        private battle_event _base;

        [ProtoMember(1, IsRequired = false, Name = "base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public battle_event @base
        {
            get
            {
                return this._base;
            }
            set
            {
                this._base = value;
            }
        }

        private uint _PF_id;

        /// <summary>
        /// A plain varint that is omitted when zero, like every uint field in these classes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "PF_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint PF_id
        {
            get
            {
                return this._PF_id;
            }
            set
            {
                this._PF_id = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
