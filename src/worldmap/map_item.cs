/*
 * Defines the protobuf-net contracts for the world-map data tables. worldmap.tb is the root
 * message, and each of its seven repeated fields holds the rows of one table, from map through
 * sea_point_base. After deserializing, a caller reaches a table through the matching tb list and
 * reads row properties directly. map_item, island_point_base_item and sea_point_item keep their
 * name as raw stored text, as npc_home_item does its desc, and pass it through
 * LanguageManager.Translate on each read; every other property is a plain field or list. Field
 * numbers fix the wire layout and must not be renumbered or reused.
 */
#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
namespace worldmap
{

    /// <summary>
    /// A map row keyed by the required id, with row and column giving an unsigned position that
    /// reads as 0 when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"map_item")]
    public class map_item : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement is written as a plain varint, not zigzag-encoded. As a
        /// required member it is written even when 0.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The wire field is named _Tname while the C# property is name. The ProtoMember sits on
        /// the property, so protobuf-net reads and writes through the getter and setter below
        /// rather than this field.
        /// </summary>
        private string __Tname = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"_Tname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name
        {
          // Each read calls LanguageManager.Translate on the stored text and nothing is cached, so
          // the result depends on what that call returns at the time. An assigned value is stored
          // untranslated, and a later read returns its translation, not the assigned string.
          // Because the serializer also reads through this getter, serializing writes the
          // translated text.
          get { return LanguageManager.Translate(__Tname); }
          set { __Tname = value;}
        }
        /// <summary>
        /// DefaultValue(default(uint)) makes protobuf-net skip writing a 0, and an absent row reads
        /// back as 0. A stored 0 therefore cannot be told apart from a missing value.
        /// </summary>
        private uint _row;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint row
        {
            get { return _row; }
            set { _row = value; }
        }
        /// <summary>
        /// column pairs with row. Both are unsigned, so no negative position can be stored.
        /// </summary>
        private uint _column;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint column
        {
            get { return _column; }
            set { _column = value; }
        }
        /// <summary>
        /// Keeps fields with undeclared numbers so they survive a read-and-rewrite; each class in
        /// this file uses the same pattern.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike the other rows, this one is keyed by a string id. Field 1 is required and has no
    /// initializer, so id is null until set or read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"island_point_item")]
    public class island_point_item : global::ProtoBuf.IExtensible
    {
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// index defaults to 0 and is left out of the output when it is 0.
        /// </summary>
        private uint _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// An area row. sea_point and island_point are kept as raw strings. This class neither parses
    /// them nor resolves them against the sea_point and island_point tables, so any structure in
    /// their content is left to the reader.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"area_item")]
    public class area_item : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required id; because it is marked required, protobuf-net writes it even when it is 0.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _lv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        /// <summary>
        /// Empty string is both the initializer and the DefaultValue, so an empty value is not
        /// written and an absent one reads back as empty.
        /// </summary>
        private string _sea_point = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sea_point", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string sea_point
        {
            get { return _sea_point; }
            set { _sea_point = value; }
        }
        private string _island_point = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"island_point", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string island_point
        {
            get { return _island_point; }
            set { _island_point = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The widest row type. Besides the required id and a translated name, it carries optional lv
    /// and type, the strings prefab, icon and attack_cost, and the unsigned fields battle, output,
    /// recovery_time and port_id. Each of these optional members is 0 or empty when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"island_point_base_item")]
    public class island_point_base_item : global::ProtoBuf.IExtensible
    {
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Follows the same translated-name pattern as map_item: the raw text is stored under wire
        /// name _Tname and translated on every read.
        /// </summary>
        private string __Tname = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"_Tname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name
        {
          get { return LanguageManager.Translate(__Tname); }
          set { __Tname = value;}
        }
        /// <summary>
        /// lv and type are optional unsigned fields that read as 0 when absent.
        /// </summary>
        private uint _lv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private uint _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _prefab = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"prefab", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string prefab
        {
            get { return _prefab; }
            set { _prefab = value; }
        }
        private string _icon = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// battle, output and recovery_time are stored as bare uints; this class attaches no unit
        /// or range check to them.
        /// </summary>
        private uint _battle;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"battle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint battle
        {
            get { return _battle; }
            set { _battle = value; }
        }
        private uint _output;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"output", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint output
        {
            get { return _output; }
            set { _output = value; }
        }
        private uint _recovery_time;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"recovery_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint recovery_time
        {
            get { return _recovery_time; }
            set { _recovery_time = value; }
        }
        /// <summary>
        /// attack_cost is a string, not a number; no parsing happens here.
        /// </summary>
        private string _attack_cost = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"attack_cost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string attack_cost
        {
            get { return _attack_cost; }
            set { _attack_cost = value; }
        }
        /// <summary>
        /// port_id is a plain uint. Nothing here checks it against any other table.
        /// </summary>
        private uint _port_id;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"port_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint port_id
        {
            get { return _port_id; }
            set { _port_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A sea point row. name is translated on read, while reward, expend, prefab and dropItems
    /// remain raw strings with no parsing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sea_point_item")]
    public class sea_point_item : global::ProtoBuf.IExtensible
    {
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Uses the same _Tname pattern: the raw text stays in the field and
        /// LanguageManager.Translate is applied in the getter.
        /// </summary>
        private string __Tname = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"_Tname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name
        {
          get { return LanguageManager.Translate(__Tname); }
          set { __Tname = value;}
        }
        private uint _lv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private uint _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// battle is field 5 here, not 7 as in island_point_base_item. Each class numbers its own
        /// fields, so numbers cannot be carried over between classes.
        /// </summary>
        private uint _battle;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"battle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint battle
        {
            get { return _battle; }
            set { _battle = value; }
        }
        private string _reward = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private string _expend = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"expend", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string expend
        {
            get { return _expend; }
            set { _expend = value; }
        }
        private string _prefab = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"prefab", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string prefab
        {
            get { return _prefab; }
            set { _prefab = value; }
        }
        /// <summary>
        /// Like reward and expend, dropItems is stored as one string, and any list structure inside
        /// it is left to the reader.
        /// </summary>
        private string _dropItems = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"dropItems", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string dropItems
        {
            get { return _dropItems; }
            set { _dropItems = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A row with mapid and formation; its translated member is desc rather than name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"npc_home_item")]
    public class npc_home_item : global::ProtoBuf.IExtensible
    {
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _mapid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint mapid
        {
            get { return _mapid; }
            set { _mapid = value; }
        }
        /// <summary>
        /// formation is raw text, and this class does no validation on it.
        /// </summary>
        private string _formation = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"formation", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string formation
        {
            get { return _formation; }
            set { _formation = value; }
        }
        /// <summary>
        /// The wire name is _Tdesc. The getter translates on every read, as the name properties do,
        /// and the setter stores the given text as is.
        /// </summary>
        private string __Tdesc = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"_Tdesc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
          get { return LanguageManager.Translate(__Tdesc); }
          set { __Tdesc = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike the other rows with a name, name and desc here are plain fields with wire names name
    /// and desc. They return exactly what was stored, and no translation is applied.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sea_point_base_item")]
    public class sea_point_base_item : global::ProtoBuf.IExtensible
    {
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// ruins_prefab, fire and attack_anim are plain strings with empty-string defaults, so they
        /// are omitted from the output when empty.
        /// </summary>
        private string _ruins_prefab = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ruins_prefab", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string ruins_prefab
        {
            get { return _ruins_prefab; }
            set { _ruins_prefab = value; }
        }
        private string _fire = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fire", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string fire
        {
            get { return _fire; }
            set { _fire = value; }
        }
        private string _attack_anim = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"attack_anim", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string attack_anim
        {
            get { return _attack_anim; }
            set { _attack_anim = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Root message, separate from translate.tb even though both share the contract name tb. Each
    /// list maps to one field number from 1 to 7 in declaration order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tb")]
    public class tb : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// These are getter-only readonly lists, so protobuf-net adds decoded items into these
        /// instances, and merging into an existing tb appends rather than replaces. Rows keep their
        /// wire order, and rows with the same id are kept as separate entries. Nothing here indexes
        /// rows by id, so a lookup by id means scanning the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<map_item> _map = new global::System.Collections.Generic.List<map_item>();
        [global::ProtoBuf.ProtoMember(1, Name = @"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<map_item> map
        {
            get { return _map; }
        }
    
        /// <summary>
        /// Field 2 holds island_point_item rows, the one table keyed by a string id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<island_point_item> _island_point = new global::System.Collections.Generic.List<island_point_item>();
        [global::ProtoBuf.ProtoMember(2, Name = @"island_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<island_point_item> island_point
        {
            get { return _island_point; }
        }
    
        private readonly global::System.Collections.Generic.List<area_item> _area = new global::System.Collections.Generic.List<area_item>();
        [global::ProtoBuf.ProtoMember(3, Name = @"area", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<area_item> area
        {
            get { return _area; }
        }
    
        /// <summary>
        /// Field 4 holds island_point_base rows, the only rows here that carry port_id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<island_point_base_item> _island_point_base = new global::System.Collections.Generic.List<island_point_base_item>();
        [global::ProtoBuf.ProtoMember(4, Name = @"island_point_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<island_point_base_item> island_point_base
        {
            get { return _island_point_base; }
        }
    
        private readonly global::System.Collections.Generic.List<sea_point_item> _sea_point = new global::System.Collections.Generic.List<sea_point_item>();
        [global::ProtoBuf.ProtoMember(5, Name = @"sea_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sea_point_item> sea_point
        {
            get { return _sea_point; }
        }
    
        /// <summary>
        /// Field 6 holds npc_home rows, whose desc is translated on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<npc_home_item> _npc_home = new global::System.Collections.Generic.List<npc_home_item>();
        [global::ProtoBuf.ProtoMember(6, Name = @"npc_home", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<npc_home_item> npc_home
        {
            get { return _npc_home; }
        }
    
        /// <summary>
        /// Field 7 is the last one declared. A further table would need a new field number that has
        /// not been used before.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sea_point_base_item> _sea_point_base = new global::System.Collections.Generic.List<sea_point_base_item>();
        [global::ProtoBuf.ProtoMember(7, Name = @"sea_point_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sea_point_base_item> sea_point_base
        {
            get { return _sea_point_base; }
        }
    
        /// <summary>
        /// Unknown fields of the root message, such as a table sent under a number not declared
        /// here, go into this extension storage instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
