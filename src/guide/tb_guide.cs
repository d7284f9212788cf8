/*
 * Declares the protobuf-net contracts for one guide table. The class tb holds three repeated
 * lists, of guide_substep_item, talk_item and guide_step_item rows. Each row class keeps private
 * backing fields behind numbered ProtoMember properties. Decoding fills the lists row by row
 * through the property setters. Readers then get values back through the getters, where tip, name
 * and msg pass their stored text through LanguageManager.Translate on every read. Each class keeps
 * an IExtension slot so that input fields the contract does not declare can stay with the object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace guide
{
    /// <summary>
    /// One substep row. Only id is required. Every other member has a DefaultValue that matches its
    /// field initializer, so protobuf-net leaves the member off the wire while it holds that value,
    /// and a reader gets the same value back from the initializer. For example, delay 0f and scene
    /// "" produce no bytes and decode back as 0f and "".
    /// </summary>
    [Serializable, ProtoContract(Name = @"guide_substep_item")]
    public class guide_substep_item : IExtensible
    {
        private uint _id;
        private uint _type;
        private uint _trigger_type;
        private float _delay;
        private bool _is_hard;
        /// <summary>
        /// Starting the strings at string.Empty rather than null keeps them equal to
        /// DefaultValue(""), so an absent field reads as "" and not as null.
        /// </summary>
        private string _scene = string.Empty;
        private string _guide_obj = string.Empty;
        private uint _tip_dir;
        /// <summary>
        /// Holds the untranslated text exactly as it was set or decoded; only the tip getter
        /// translates it.
        /// </summary>
        private string __Ttip = string.Empty;
        private float _finger_rotate;
        private string _data = string.Empty;
        private string _open_func = string.Empty;
        /// <summary>
        /// Backing store for Extensible.GetExtensionObject; it stays null until an extension is
        /// requested with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired = true with no DefaultValue means id is written even when it is 0, so every
        /// encoded row carries its key.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"trigger_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint trigger_type
        {
            get { return _trigger_type; }
            set { _trigger_type = value; }
        }
        /// <summary>
        /// FixedSize encodes the float as a 4-byte fixed-width field rather than a varint.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"delay", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float delay
        {
            get { return _delay; }
            set { _delay = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"is_hard", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool is_hard
        {
            get { return _is_hard; }
            set { _is_hard = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"scene", DataFormat = DataFormat.Default), DefaultValue("")]
        public string scene
        {
            get { return _scene; }
            set { _scene = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"guide_obj", DataFormat = DataFormat.Default), DefaultValue("")]
        public string guide_obj
        {
            get { return _guide_obj; }
            set { _guide_obj = value; }
        }
        [ProtoMember(8, IsRequired = false, Name = @"tip_dir", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint tip_dir
        {
            get { return _tip_dir; }
            set { _tip_dir = value; }

        }
        /// <summary>
        /// The wire name is "_Ttip" while the property is tip; binary encoding keys on field number
        /// 9, so only that number has to stay stable. The getter calls Translate on every read and
        /// keeps no cached result, while the setter stores the value untouched, so a set followed
        /// by a get can return different text.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"_Ttip", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tip
        {
            get { return LanguageManager.Translate(__Ttip); }
            set { __Ttip = value; }

        }
        [ProtoMember(10, IsRequired = false, Name = @"finger_rotate", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float finger_rotate
        {
            get { return _finger_rotate; }
            set { _finger_rotate = value; }
        }
        [ProtoMember(11, IsRequired = false, Name = @"data", DataFormat = DataFormat.Default), DefaultValue("")]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
        [ProtoMember(12, IsRequired = false, Name = @"open_func", DataFormat = DataFormat.Default), DefaultValue("")]
        public string open_func
        {
            get { return _open_func; }
            set { _open_func = value; }
        }
        /// <summary>
        /// Explicit implementation, reachable only through an IExtensible reference; protobuf-net
        /// uses it to keep unknown input fields with this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Dialogue row. name and msg both store raw text in their __T fields and translate it on read,
    /// while id, icon and dir are plain uints encoded as varints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"talk_item")]
    public class talk_item : IExtensible
    {
        private uint _id;
        private uint _icon;
        private string __Tname = string.Empty;
        private string __Tmsg = string.Empty;
        private uint _dir;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"_Tname", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return LanguageManager.Translate(__Tname); }
            set { __Tname = value; }

        }
        [ProtoMember(4, IsRequired = false, Name = @"dir", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        /// <summary>
        /// msg is field number 5 although __Tmsg is declared before _dir; its wire identity comes
        /// from the number, not from the declaration order.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"_Tmsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string msg
        {
            get { return LanguageManager.Translate(__Tmsg); }
            set { __Tmsg = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Step row. substeps is kept as a single string, and any splitting of it into substep
    /// references happens outside this class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"guide_step_item")]
    public class guide_step_item : IExtensible
    {
        private uint _id;
        private string _name = string.Empty;
        private string _substeps = string.Empty;
        private uint _savestep;
        private uint _savetype;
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
        [ProtoMember(3, IsRequired = false, Name = @"substeps", DataFormat = DataFormat.Default), DefaultValue("")]
        public string substeps
        {
            get { return _substeps; }
            set { _substeps = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"savestep", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint savestep
        {
            get { return _savestep; }
            set { _savestep = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"savetype", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint savetype
        {
            get { return _savetype; }
            set { _savetype = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Root message of the table. The three lists are readonly and have getters only, so
    /// protobuf-net adds decoded items into the existing list instances instead of replacing them.
    /// A table with no rows of one kind leaves that list empty, never null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"tb")]
    public class tb : IExtensible
    {
        private readonly List<global::guide.guide_substep_item> _guide_substep = new List<global::guide.guide_substep_item>();
        private readonly List<global::guide.talk_item> _talk = new List<global::guide.talk_item>();
        private readonly List<global::guide.guide_step_item> _guide_step = new List<global::guide.guide_step_item>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"guide_substep", DataFormat = DataFormat.Default)]
        public List<global::guide.guide_substep_item> guide_substep
        {
            get { return _guide_substep; }
        }

        [ProtoMember(2, Name = @"talk", DataFormat = DataFormat.Default)]
        public List<global::guide.talk_item> talk
        {
            get { return _talk; }
        }

        [ProtoMember(3, Name = @"guide_step", DataFormat = DataFormat.Default)]
        public List<global::guide.guide_step_item> guide_step
        {
            get { return _guide_step; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
