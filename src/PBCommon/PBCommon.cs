/*
 * Defines protobuf-net message contracts for game state, from small values up to a whole home
 * layout. home_info holds airship_info and ship lists; airship_info holds hangars, unlocked
 * planes, pilots and a ship_info; ship_info holds mainguns, a vector3 position and skill lists.
 * Every type has a public parameterless constructor, so field initializers set the values used
 * when a field is absent. Members equal to their DefaultValue are not written. Each type keeps
 * unknown fields through its IExtensible hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBCommon {
    /// <summary>
    /// A single varint field. A code of 0 equals the default and is omitted, so an empty message
    /// reads back as code 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "server_kick")]
    public class server_kick : IExtensible {
        private uint _code;
        private IExtension extensionObject;

        public server_kick() {}

        /// <summary>
        /// TwosComplement on a uint writes a plain varint, seven bits per byte: a code of 100 takes
        /// one byte after the tag, and 300 takes two.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint code {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// protobuf-net calls this when it meets a field number the contract does not declare.
        /// Extensible.GetExtensionObject creates the store in extensionObject only when
        /// createIfMissing is true, so messages without unknown fields allocate nothing. Stored
        /// fields are written back when the object is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an item id with a value, both varint uints. An item whose value is 0 is sent as field
    /// 1 alone.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "item_info")]
    public class item_info : IExtensible {
        private uint _itemId;
        private uint _value;
        private IExtension extensionObject;

        public item_info() {}

        [ProtoMember(1, IsRequired = false, Name = "itemId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint itemId {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint value {
            get { return _value; }
            set { _value = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-coordinate message whose floats use fixed 32-bit encoding rather than varints.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "vector2")]
    public class vector2 : IExtensible {
        private float _x;
        private float _y;
        private IExtension extensionObject;

        public vector2() {}

        /// <summary>
        /// FixedSize makes each present coordinate cost a tag byte plus four bytes. Since 0 matches
        /// the default and is skipped, (1.5, 0) serializes to five bytes and (0, 0) to none.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float x {
            get { return _x; }
            set { _x = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float y {
            get { return _y; }
            set { _y = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same layout as vector2 with z added as field 3. Each nonzero coordinate costs five bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "vector3")]
    public class vector3 : IExtensible {
        private float _x;
        private float _y;
        private float _z;
        private IExtension extensionObject;

        public vector3() {}

        [ProtoMember(1, IsRequired = false, Name = "x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float x {
            get { return _x; }
            set { _x = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float y {
            get { return _y; }
            set { _y = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float z {
            get { return _z; }
            set { _z = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Flat record of four scalar fields: three varint uints and one string.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "character_data")]
    public class character_data : IExtensible {
        private uint _id;
        /// <summary>
        /// Starts as string.Empty so a message lacking field 2 yields "" rather than null. An empty
        /// name equals the default and is not written.
        /// </summary>
        private string _name = string.Empty;
        private uint _level;
        private uint _gold;
        private IExtension extensionObject;

        public character_data() {}

        [ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint id {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint level {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Being uint, gold ranges from 0 to 4,294,967,295 and cannot carry a negative amount.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = "gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint gold {
            get { return _gold; }
            set { _gold = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps one character_data as a nested, length-prefixed message in field 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "main_character_data")]
    public class main_character_data : IExtensible {
        private character_data _base;
        private IExtension extensionObject;

        public main_character_data() {}

        [ProtoMember(1, IsRequired = false, Name = "base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public character_data @base {
            get { return _base; }
            set { _base = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Six varint uint fields with tags 1 through 6. Any field left at 0 is omitted, so a fresh
    /// hangar_info serializes to zero bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "hangar_info")]
    public class hangar_info : IExtensible {
        private uint _uuid;
        private uint _planeId;
        private uint _num;
        private uint _upProduceOverTime;
        private uint _fire;
        private uint _repaireCd;
        private IExtension extensionObject;

        public hangar_info() {}

        [ProtoMember(1, IsRequired = false, Name = "uuid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uuid {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "planeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint planeId {
            get { return _planeId; }
            set { _planeId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint num {
            get { return _num; }
            set { _num = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "upProduceOverTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint upProduceOverTime {
            get { return _upProduceOverTime; }
            set { _upProduceOverTime = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "fire", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint fire {
            get { return _fire; }
            set { _fire = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "repaireCd", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint repaireCd {
            get { return _repaireCd; }
            set { _repaireCd = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mixes scalars with two repeated fields. isUse defaults to false, so only true is written.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "unlockPlaneInfo")]
    public class unlockPlaneInfo : IExtensible {
        private bool _isUse;
        private uint _planeId;
        private uint _upPlaneOverTime;
        /// <summary>
        /// The list fields are readonly and exposed without setters, so they are never null.
        /// Deserialization appends into the existing instance, and callers fill them with Add
        /// rather than assigning a new list.
        /// </summary>
        private readonly List<skill_info> _skillInfos = new List<skill_info>();
        private readonly List<uint> _unlockclotheses = new List<uint>();
        private uint _useclothesId;
        private IExtension extensionObject;

        public unlockPlaneInfo() {}

        [ProtoMember(1, IsRequired = false, Name = "isUse", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isUse {
            get { return _isUse; }
            set { _isUse = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "planeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint planeId {
            get { return _planeId; }
            set { _planeId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "upPlaneOverTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint upPlaneOverTime {
            get { return _upPlaneOverTime; }
            set { _upPlaneOverTime = value; }
        }

        /// <summary>
        /// Each skill_info is written as its own length-delimited field 4 entry, in list order. An
        /// empty list writes nothing.
        /// </summary>
        [ProtoMember(4, Name = "skillInfos", DataFormat = DataFormat.Default)]
        public List<skill_info> skillInfos {
            get { return _skillInfos; }
        }

        /// <summary>
        /// Without IsPacked each id gets its own tag and varint, so the list [1, 2, 3] costs six
        /// bytes.
        /// </summary>
        [ProtoMember(5, Name = "unlockclotheses", DataFormat = DataFormat.TwosComplement)]
        public List<uint> unlockclotheses {
            get { return _unlockclotheses; }
        }

        [ProtoMember(6, IsRequired = false, Name = "useclothesId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint useclothesId {
            get { return _useclothesId; }
            set { _useclothesId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Four varint uint fields plus a repeated skill_info list in field 5, which follows the same
    /// append-only list rules as unlockPlaneInfo.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "pilot_info")]
    public class pilot_info : IExtensible {
        private uint _pilotUuid;
        private uint _pilotId;
        private uint _hangarUuid;
        private uint _upOverTime;
        private readonly List<skill_info> _skillInfos = new List<skill_info>();
        private IExtension extensionObject;

        public pilot_info() {}

        [ProtoMember(1, IsRequired = false, Name = "pilotUuid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint pilotUuid {
            get { return _pilotUuid; }
            set { _pilotUuid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "pilotId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint pilotId {
            get { return _pilotId; }
            set { _pilotId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "hangarUuid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint hangarUuid {
            get { return _hangarUuid; }
            set { _hangarUuid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "upOverTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint upOverTime {
            get { return _upOverTime; }
            set { _upOverTime = value; }
        }

        [ProtoMember(5, Name = "skillInfos", DataFormat = DataFormat.Default)]
        public List<skill_info> skillInfos {
            get { return _skillInfos; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Groups three repeated nested-message lists with one nested ship_info. The lists are
    /// getter-only and never null, while shipInfo is a settable reference.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "airship_info")]
    public class airship_info : IExtensible {
        private readonly List<hangar_info> _hangars = new List<hangar_info>();
        private readonly List<unlockPlaneInfo> _unlockPlanes = new List<unlockPlaneInfo>();
        private readonly List<pilot_info> _pilotInfos = new List<pilot_info>();
        private ship_info _shipInfo;
        private IExtension extensionObject;

        public airship_info() {}

        [ProtoMember(1, Name = "hangars", DataFormat = DataFormat.Default)]
        public List<hangar_info> hangars {
            get { return _hangars; }
        }

        [ProtoMember(2, Name = "unlockPlanes", DataFormat = DataFormat.Default)]
        public List<unlockPlaneInfo> unlockPlanes {
            get { return _unlockPlanes; }
        }

        [ProtoMember(3, Name = "pilotInfos", DataFormat = DataFormat.Default)]
        public List<pilot_info> pilotInfos {
            get { return _pilotInfos; }
        }

        /// <summary>
        /// This is the only member in the file marked IsRequired = true, and it has no DefaultValue
        /// attribute. The default-value omission that the other members rely on does not apply
        /// here.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "shipInfo", DataFormat = DataFormat.Default)]
        public ship_info shipInfo {
            get { return _shipInfo; }
            set { _shipInfo = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Describes one gun entry with four varint uints and a fixed-size float in field 5.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "maingun_info")]
    public class maingun_info : IExtensible {
        private uint _uuid;
        private uint _gunpos;
        private uint _gunid;
        private uint _upOverTime;
        /// <summary>
        /// This starts at 1f to match DefaultValue(1f). A value of 1 is not sent, and an absent
        /// field reads as 1 rather than 0; 0.25 costs five bytes on the wire while 1 costs none. If
        /// the initializer and the attribute differed, an omitted 1 would read back as the
        /// initializer's value.
        /// </summary>
        private float _hpPer = 1f;
        private IExtension extensionObject;

        public maingun_info() {}

        [ProtoMember(1, IsRequired = false, Name = "uuid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uuid {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "gunpos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint gunpos {
            get { return _gunpos; }
            set { _gunpos = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "gunid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint gunid {
            get { return _gunid; }
            set { _gunid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "upOverTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint upOverTime {
            get { return _upOverTime; }
            set { _upOverTime = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "hpPer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(1f)]
        public float hpPer {
            get { return _hpPer; }
            set { _hpPer = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds scalar ids, a repeated maingun_info list, an optional vector3 position, a repeated
    /// skill list and an hpPer float. hpPer defaults to 1 the same way as in maingun_info.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "ship_info")]
    public class ship_info : IExtensible {
        private uint _uuid;
        private uint _id;
        private readonly List<maingun_info> _mainguns = new List<maingun_info>();
        /// <summary>
        /// With DefaultValue(null), an unset position is omitted and reads back as null, not as a
        /// zero vector. Code reading pos has to allow for null.
        /// </summary>
        private vector3 _pos;
        private uint _upCdTime;
        private readonly List<skill_info> _skillInfos = new List<skill_info>();
        /// <summary>
        /// Same rule as maingun_info: an initial 1f paired with DefaultValue(1f) means 1 is implied
        /// when field 7 is missing.
        /// </summary>
        private float _hpPer = 1f;
        private IExtension extensionObject;

        public ship_info() {}

        [ProtoMember(1, IsRequired = false, Name = "uuid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uuid {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint id {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(3, Name = "mainguns", DataFormat = DataFormat.Default)]
        public List<maingun_info> mainguns {
            get { return _mainguns; }
        }

        [ProtoMember(4, IsRequired = false, Name = "pos", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public vector3 pos {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "upCdTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint upCdTime {
            get { return _upCdTime; }
            set { _upCdTime = value; }
        }

        [ProtoMember(6, Name = "skillInfos", DataFormat = DataFormat.Default)]
        public List<skill_info> skillInfos {
            get { return _skillInfos; }
        }

        [ProtoMember(7, IsRequired = false, Name = "hpPer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(1f)]
        public float hpPer {
            get { return _hpPer; }
            set { _hpPer = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps a ship_info together with a name string, a playerId uint and a bool. Each one is
    /// omitted at its default: null, "", 0 or false.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "ship_other_info")]
    public class ship_other_info : IExtensible {
        private ship_info _ship;
        /// <summary>
        /// The empty-string initializer keeps name non-null after reading a message that omits
        /// field 2.
        /// </summary>
        private string _name = string.Empty;
        private uint _playerId;
        private bool _fmt;
        private IExtension extensionObject;

        public ship_other_info() {}

        [ProtoMember(1, IsRequired = false, Name = "ship", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ship_info ship {
            get { return _ship; }
            set { _ship = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "playerId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerId {
            get { return _playerId; }
            set { _playerId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "fmt", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool fmt {
            get { return _fmt; }
            set { _fmt = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Top of the nesting: one optional airship_info plus two repeated lists. Serializing it walks
    /// the whole tree of airship, hangars, planes, pilots, ships, guns and positions.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "home_info")]
    public class home_info : IExtensible {
        private airship_info _airship;
        private readonly List<ship_info> _ships = new List<ship_info>();
        private readonly List<ship_other_info> _oships = new List<ship_other_info>();
        private IExtension extensionObject;

        public home_info() {}

        /// <summary>
        /// Left null when absent, so a home without an airship reads back with airship == null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "airship", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public airship_info airship {
            get { return _airship; }
            set { _airship = value; }
        }

        [ProtoMember(2, Name = "ships", DataFormat = DataFormat.Default)]
        public List<ship_info> ships {
            get { return _ships; }
        }

        /// <summary>
        /// Holds ship_other_info entries in field 3, kept apart from the plain ship_info list in
        /// field 2. Both lists preserve insertion order on the wire.
        /// </summary>
        [ProtoMember(3, Name = "oships", DataFormat = DataFormat.Default)]
        public List<ship_other_info> oships {
            get { return _oships; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
