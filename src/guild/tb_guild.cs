/*
 * Declares seven protobuf-net row contracts for guild data. Each one pairs private backing fields
 * with numbered ProtoMember properties and an IExtension slot for fields the contract does not
 * declare. Decoding matches wire fields to properties by tag number and calls the setters. Values
 * then come back unchanged through the getters, except portfmt_item.name, which runs its stored
 * text through LanguageManager.Translate on every read. Optional members carry DefaultValue
 * attributes equal to their field initializers, so zeros and empty strings are left off the wire
 * and come back from the initializers on decode.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace guild
{
    /// <summary>
    /// In this row the required key is field 4, id, while rank_id at field 1 is optional; a rank_id
    /// of 0 is not written and decodes back as 0. rank and reward are raw strings that this class
    /// does not parse.
    /// </summary>
    [Serializable, ProtoContract(Name = @"portdamrank_item")]
    public class portdamrank_item : IExtensible
    {
        /// <summary>
        /// The order of these backing fields has no effect on encoding; only the ProtoMember
        /// numbers identify members on the wire.
        /// </summary>
        private uint _rank_id;
        private string _rank = string.Empty;
        private string _reward = string.Empty;
        private uint _id;
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true, so rows without
        /// unknown fields carry no extension object.
        /// </summary>
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"rank_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint rank_id
        {
            get { return _rank_id; }
            set { _rank_id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"rank", DataFormat = DataFormat.Default), DefaultValue("")]
        public string rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default), DefaultValue("")]
        public string reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        /// <summary>
        /// Required, so id is written even when it is 0, unlike the optional uints around it, which
        /// are skipped at 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Tech row. Every numeric member is a uint encoded as a varint, so a small value such as a
    /// max_level of 5 fits in a single byte after its tag. The strings name, desc and icon are
    /// stored exactly as given.
    /// </summary>
    [Serializable, ProtoContract(Name = @"guildtech_item")]
    public class guildtech_item : IExtensible
    {
        private uint _id;
        private string _name = string.Empty;
        private uint _max_level;
        private uint _unlock_condition;
        private string _desc = string.Empty;
        private string _icon = string.Empty;
        private uint _type;
        private uint _target_type;
        private uint _buffid;
        private uint _sort;
        /// <summary>
        /// Same lazily created extension slot as the other rows; it is created only through the
        /// IExtensible call below.
        /// </summary>
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"max_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint max_level
        {
            get { return _max_level; }
            set { _max_level = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"unlock_condition", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint unlock_condition
        {
            get { return _unlock_condition; }
            set { _unlock_condition = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(8, IsRequired = false, Name = @"target_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint target_type
        {
            get { return _target_type; }
            set { _target_type = value; }
        }
        [ProtoMember(9, IsRequired = false, Name = @"buffid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint buffid
        {
            get { return _buffid; }
            set { _buffid = value; }
        }
        [ProtoMember(10, IsRequired = false, Name = @"sort", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Shop row. goods and price are kept as strings with no parsing here. off and limit_count are
    /// uints, so neither can hold a negative value, and 0 is the default that is omitted on the
    /// wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"guildshop_item")]
    public class guildshop_item : IExtensible
    {
        private uint _id;
        private uint _groupId;
        private string _goods = string.Empty;
        private string _price = string.Empty;
        private uint _off;
        private string _icon = string.Empty;
        private uint _limit_count;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// groupId keeps its camel-case spelling in the wire name; renaming the property would
        /// leave the binary encoding intact because field number 2 identifies it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"groupId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"goods", DataFormat = DataFormat.Default), DefaultValue("")]
        public string goods
        {
            get { return _goods; }
            set { _goods = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = DataFormat.Default), DefaultValue("")]
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"off", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint off
        {
            get { return _off; }
            set { _off = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"limit_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint limit_count
        {
            get { return _limit_count; }
            set { _limit_count = value; }
        }
        /// <summary>
        /// Passes the field by ref so that an extension created on demand is stored and returned
        /// again on later calls.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The only row in this file whose text is translated. __Tname keeps what the setter or decoder
    /// stored, and the name getter returns LanguageManager.Translate of it each time, so reading
    /// name twice calls Translate twice.
    /// </summary>
    [Serializable, ProtoContract(Name = @"portfmt_item")]
    public class portfmt_item : IExtensible
    {
        private uint _id;
        private string __Tname = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The wire name "_Tname" differs from the property name; in binary encoding only field
        /// number 2 ties them together.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"_Tname", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return LanguageManager.Translate(__Tname); }
            set { __Tname = value; }

        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Generic row pairing an id with a string. value is not converted in this class, so any
    /// numeric use of it is left to the code that reads it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"base_item")]
    public class base_item : IExtensible
    {
        private uint _id;
        private string _value = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Inside this setter, "value" is the implicit setter parameter, not the property of the
        /// same name, so _value = value assigns the incoming argument.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = DataFormat.Default), DefaultValue("")]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Row pairing an id with an icon string, with the same required id and optional default-empty
    /// string pattern as base_item.
    /// </summary>
    [Serializable, ProtoContract(Name = @"gruop_item")]
    public class gruop_item : IExtensible
    {
        private uint _id;
        private string _icon = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The largest row, with 21 members: id is required and the rest are optional. The eight
    /// numeric members are uints encoded as varints. The twelve cost, reward, name and description
    /// members, plus techs, are strings. None of them goes through Translate, unlike
    /// portfmt_item.name, so every one is returned exactly as decoded.
    /// </summary>
    [Serializable, ProtoContract(Name = @"guildship_item")]
    public class guildship_item : IExtensible
    {
        private uint _id;
        private uint _shipid;
        private uint _unlock_condition;
        /// <summary>
        /// _techs is declared fourth but maps to field 7 after hpAdd; the tag number, not this
        /// position, identifies it on the wire.
        /// </summary>
        private string _techs = string.Empty;
        private uint _sort;
        private uint _buff_radius;
        private uint _hpAdd;
        private uint _build_need_exp;
        private uint _repair_need_exp;
        private string _build_cost = string.Empty;
        private string _build_reward = string.Empty;
        private string _fix_cost = string.Empty;
        private string _fix_reward = string.Empty;
        private string _common_build_cost = string.Empty;
        private string _common_build_reward = string.Empty;
        private string _common_fix_cost = string.Empty;
        private string _common_fix_reward = string.Empty;
        private string _build_name = string.Empty;
        private string _build_desc = string.Empty;
        private string _repair_name = string.Empty;
        private string _repair_desc = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"shipid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"unlock_condition", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint unlock_condition
        {
            get { return _unlock_condition; }
            set { _unlock_condition = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"sort", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"buff_radius", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint buff_radius
        {
            get { return _buff_radius; }
            set { _buff_radius = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"hpAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint hpAdd
        {
            get { return _hpAdd; }
            set { _hpAdd = value; }
        }
        /// <summary>
        /// techs is field 7 and sits between hpAdd (6) and build_need_exp (8). Moving this property
        /// or its backing field within the class leaves the encoding unchanged as long as the
        /// number stays the same.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"techs", DataFormat = DataFormat.Default), DefaultValue("")]
        public string techs
        {
            get { return _techs; }
            set { _techs = value; }
        }
        [ProtoMember(8, IsRequired = false, Name = @"build_need_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint build_need_exp
        {
            get { return _build_need_exp; }
            set { _build_need_exp = value; }
        }
        [ProtoMember(9, IsRequired = false, Name = @"repair_need_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint repair_need_exp
        {
            get { return _repair_need_exp; }
            set { _repair_need_exp = value; }
        }
        /// <summary>
        /// The build_* and fix_* cost and reward strings, and their common_* counterparts at 14 to
        /// 17, are separate fields. Each one defaults to "" and is omitted when empty, so a row can
        /// fill some of them and leave the rest off the wire.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"build_cost", DataFormat = DataFormat.Default), DefaultValue("")]
        public string build_cost
        {
            get { return _build_cost; }
            set { _build_cost = value; }
        }
        [ProtoMember(11, IsRequired = false, Name = @"build_reward", DataFormat = DataFormat.Default), DefaultValue("")]
        public string build_reward
        {
            get { return _build_reward; }
            set { _build_reward = value; }
        }
        [ProtoMember(12, IsRequired = false, Name = @"fix_cost", DataFormat = DataFormat.Default), DefaultValue("")]
        public string fix_cost
        {
            get { return _fix_cost; }
            set { _fix_cost = value; }
        }
        [ProtoMember(13, IsRequired = false, Name = @"fix_reward", DataFormat = DataFormat.Default), DefaultValue("")]
        public string fix_reward
        {
            get { return _fix_reward; }
            set { _fix_reward = value; }
        }
        [ProtoMember(14, IsRequired = false, Name = @"common_build_cost", DataFormat = DataFormat.Default), DefaultValue("")]
        public string common_build_cost
        {
            get { return _common_build_cost; }
            set { _common_build_cost = value; }
        }
        [ProtoMember(15, IsRequired = false, Name = @"common_build_reward", DataFormat = DataFormat.Default), DefaultValue("")]
        public string common_build_reward
        {
            get { return _common_build_reward; }
            set { _common_build_reward = value; }
        }
        [ProtoMember(16, IsRequired = false, Name = @"common_fix_cost", DataFormat = DataFormat.Default), DefaultValue("")]
        public string common_fix_cost
        {
            get { return _common_fix_cost; }
            set { _common_fix_cost = value; }
        }
        [ProtoMember(17, IsRequired = false, Name = @"common_fix_reward", DataFormat = DataFormat.Default), DefaultValue("")]
        public string common_fix_reward
        {
            get { return _common_fix_reward; }
            set { _common_fix_reward = value; }
        }
        /// <summary>
        /// build_name, build_desc, repair_name and repair_desc are plain strings at fields 18 to
        /// 21, stored and returned without any translation step.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name = @"build_name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string build_name
        {
            get { return _build_name; }
            set { _build_name = value; }
        }
        [ProtoMember(19, IsRequired = false, Name = @"build_desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string build_desc
        {
            get { return _build_desc; }
            set { _build_desc = value; }
        }
        [ProtoMember(20, IsRequired = false, Name = @"repair_name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string repair_name
        {
            get { return _repair_name; }
            set { _repair_name = value; }
        }
        [ProtoMember(21, IsRequired = false, Name = @"repair_desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string repair_desc
        {
            get { return _repair_desc; }
            set { _repair_desc = value; }
        }
        /// <summary>
        /// Returns the stored extension, or creates one only when createIfMissing is true; the ref
        /// keeps a created instance in extensionObject for later calls.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
