/*
 * Holds one record as a protobuf-net message: a required id plus fifty-four optional members
 * mixing varint integers, fixed-size floats and raw text. Most properties pass straight through to
 * a private backing field. name, tip and desc instead return their stored text run through
 * LanguageManager.Translate, so a read can differ from what was set. The serializer works through
 * these properties by tag number. It starts from the field initializers when a member is absent,
 * and it keeps unrecognised tags in the extension object so they survive a re-save.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battleship
{
    [Serializable, ProtoContract(Name = @"ship_base_item")]
    public class ship_base_item : IExtensible
    {
        private uint _id;
        private uint _type;
        /// <summary>
        /// Holds the text exactly as set or as read from the message; only the name getter passes
        /// it through translation, and only the setter writes this field.
        /// </summary>
        private string __Tname = string.Empty;
        private uint _width;
        private uint _height;
        /// <summary>
        /// Float fields default to 0, matching DefaultValue((float)0), so a zero value is omitted
        /// on write and an absent one reads back as 0.
        /// </summary>
        private float _deck_height;
        private float _radius;
        private uint _rect_width;
        private uint _rect_height;
        private string _icon = string.Empty;
        private string __Ttip = string.Empty;
        private string __Tdesc = string.Empty;
        private string _head_icon_name = string.Empty;
        private string _header_info_offset = string.Empty;
        private string _timehead_icon = string.Empty;
        private string _timeheader_info_offset = string.Empty;
        private string _color_name = string.Empty;
        private string _color_name2 = string.Empty;
        private string _prefab = string.Empty;
        private string _prefab_world = string.Empty;
        private string _water_shadow = string.Empty;
        /// <summary>
        /// Scale, offset and similar values are kept as raw text; no parsing or validation happens
        /// in this class, so callers must handle an empty string, which is what an absent member
        /// reads as.
        /// </summary>
        private string _shadow_scale = string.Empty;
        private string _shadow_offset = string.Empty;
        private string _show_shadow = string.Empty;
        private string _show_shadow_scale = string.Empty;
        private string _show_shadow_offset = string.Empty;
        private string _slow_wave_prefab_home = string.Empty;
        private string _fast_wave_prefab_home = string.Empty;
        private uint _shadow_height;
        private string _outline_prefab = string.Empty;
        private string _outline_prefab_attack = string.Empty;
        private string _smoke_prefab = string.Empty;
        private string _fast_smoke_prefab = string.Empty;
        private string _shown_camera = string.Empty;
        private float _attack_flagship_scale;
        private float _shown_scale;
        private string _kill_effect = string.Empty;
        private float _acceleration;
        private float _deceleration;
        private float _rotate_deltatime;
        /// <summary>
        /// Stored as a single string even where it may carry several values; any splitting or
        /// number conversion is left to the code that reads it.
        /// </summary>
        private string _hp_trigger_per = string.Empty;
        private string _special_data_1 = string.Empty;
        private string _special_data_2 = string.Empty;
        private string _special_data_3 = string.Empty;
        private string _smoke_time = string.Empty;
        private string _waiting_time = string.Empty;
        /// <summary>
        /// Unlike the scale-like strings above, this one is a real float, so it is written as four
        /// fixed bytes rather than as text.
        /// </summary>
        private float _scale_recruit;
        private uint _leader_power;
        private uint _quality;
        private uint _model_visible;
        private uint _changecannon;
        private uint _lottery_unlock_level;
        private uint _bomber_height;
        private uint _guild_ship_id;
        /// <summary>
        /// Last member, tag 55; a new member needs an unused tag number above this, because reusing
        /// a number would make older data decode into the wrong property.
        /// </summary>
        private float _alli_shipscale;

        public ship_base_item()
        {
        }

        /// <summary>
        /// Implemented explicitly, so it is reached through IExtensible rather than as a public
        /// method on the class.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // With createIfMissing false and no store yet, the result is whatever the library
            // returns for an empty slot; with true, the store is created and cached in
            // extensionObject.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required with no DefaultValue, so the id is written on every save even when it is 0; as
        /// a varint, id 100 takes one payload byte and id 300 takes two.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// DefaultValue((uint)0) matches the field's natural zero, so a type of 0 is not written at
        /// all and an absent type reads back as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint type
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// The contract name _Tname is a schema label only; the wire identifies this member by tag
        /// 3, so renaming the property or field does not change the encoded data.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"_Tname", DataFormat = DataFormat.Default), DefaultValue("")]
        /// <summary>
        /// 舰船名称
        /// </summary>
        public string name
        {
            // Translation happens on every read and is not cached. Because serialization also
            // reads through this getter, the text written out is whatever Translate returns, not
            // necessarily the raw stored value.
            get { return LanguageManager.Translate(__Tname); }
            set
            {
                __Tname = value;
            }
        }

        /// <summary>
        /// Unsigned integers use varint encoding: values up to 127 take one byte and values up to
        /// 16383 take two, so a width of 300 costs two bytes plus the key.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"width", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint width
        {
            get { return _width; }
            set
            {
                _width = value;
            }
        }

        [ProtoMember(5, IsRequired = false, Name = @"height", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint height
        {
            get { return _height; }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// FixedSize makes each non-zero float cost exactly four payload bytes, for example 1.5 or
        /// 1000.0 alike; a value of 0 is skipped because it equals the default.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"deck_height", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float deck_height
        {
            get { return _deck_height; }
            set
            {
                _deck_height = value;
            }
        }

        [ProtoMember(7, IsRequired = false, Name = @"radius", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
            }
        }

        [ProtoMember(8, IsRequired = false, Name = @"rect_width", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint rect_width
        {
            get { return _rect_width; }
            set
            {
                _rect_width = value;
            }
        }

        /// <summary>
        /// Stored independently of width and height; no relation between the rectangle and the body
        /// size is checked here.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"rect_height", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint rect_height
        {
            get { return _rect_height; }
            set
            {
                _rect_height = value;
            }
        }

        [ProtoMember(10, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
            }
        }

        /// <summary>
        /// Same pattern as name: the raw value lives in __Ttip and each read returns it through
        /// LanguageManager.Translate.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"_Ttip", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tip
        {
            get { return LanguageManager.Translate(__Ttip); }
            set
            {
                __Ttip = value;
            }
        }

        /// <summary>
        /// Same pattern as name and tip, with the raw text in __Tdesc; assigning the translated
        /// result back would store the translated text as the new raw value.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"_Tdesc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string desc
        {
            get { return LanguageManager.Translate(__Tdesc); }
            set
            {
                __Tdesc = value;
            }
        }

        [ProtoMember(13, IsRequired = false, Name = @"head_icon_name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string head_icon_name
        {
            get { return _head_icon_name; }
            set
            {
                _head_icon_name = value;
            }
        }

        /// <summary>
        /// From tag 16 on, each field key takes two bytes instead of one, because the tag shifted
        /// left by three bits no longer fits in seven bits; tag 16 with wire type 2 gives key 130.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"header_info_offset", DataFormat = DataFormat.Default), DefaultValue("")]
        public string header_info_offset
        {
            get { return _header_info_offset; }
            set
            {
                _header_info_offset = value;
            }
        }

        [ProtoMember(15, IsRequired = false, Name = @"timehead_icon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string timehead_icon
        {
            get { return _timehead_icon; }
            set
            {
                _timehead_icon = value;
            }
        }

        [ProtoMember(16, IsRequired = false, Name = @"timeheader_info_offset", DataFormat = DataFormat.Default), DefaultValue("")]
        public string timeheader_info_offset
        {
            get { return _timeheader_info_offset; }
            set
            {
                _timeheader_info_offset = value;
            }
        }

        [ProtoMember(17, IsRequired = false, Name = @"color_name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string color_name
        {
            get { return _color_name; }
            set
            {
                _color_name = value;
            }
        }

        [ProtoMember(18, IsRequired = false, Name = @"color_name2", DataFormat = DataFormat.Default), DefaultValue("")]
        public string color_name2
        {
            get { return _color_name2; }
            set
            {
                _color_name2 = value;
            }
        }

        [ProtoMember(19, IsRequired = false, Name = @"prefab", DataFormat = DataFormat.Default), DefaultValue("")]
        public string prefab
        {
            get { return _prefab; }
            set
            {
                _prefab = value;
            }
        }

        [ProtoMember(20, IsRequired = false, Name = @"prefab_world", DataFormat = DataFormat.Default), DefaultValue("")]
        public string prefab_world
        {
            get { return _prefab_world; }
            set
            {
                _prefab_world = value;
            }
        }

        /// <summary>
        /// Plain text pass-through like the other asset-style strings; an empty string is the value
        /// both for never-set and for absent-from-message.
        /// </summary>
        [ProtoMember(21, IsRequired = false, Name = @"water_shadow", DataFormat = DataFormat.Default), DefaultValue("")]
        public string water_shadow
        {
            get { return _water_shadow; }
            set
            {
                _water_shadow = value;
            }
        }

        /// <summary>
        /// Although the name suggests a number, this is text, so writing 1.5 means assigning the
        /// string form; the property does no conversion.
        /// </summary>
        [ProtoMember(22, IsRequired = false, Name = @"shadow_scale", DataFormat = DataFormat.Default), DefaultValue("")]
        public string shadow_scale
        {
            get { return _shadow_scale; }
            set
            {
                _shadow_scale = value;
            }
        }

        [ProtoMember(23, IsRequired = false, Name = @"shadow_offset", DataFormat = DataFormat.Default), DefaultValue("")]
        public string shadow_offset
        {
            get { return _shadow_offset; }
            set
            {
                _shadow_offset = value;
            }
        }

        [ProtoMember(24, IsRequired = false, Name = @"show_shadow", DataFormat = DataFormat.Default), DefaultValue("")]
        public string show_shadow
        {
            get { return _show_shadow; }
            set
            {
                _show_shadow = value;
            }
        }

        [ProtoMember(25, IsRequired = false, Name = @"show_shadow_scale", DataFormat = DataFormat.Default), DefaultValue("")]
        public string show_shadow_scale
        {
            get { return _show_shadow_scale; }
            set
            {
                _show_shadow_scale = value;
            }
        }

        [ProtoMember(26, IsRequired = false, Name = @"show_shadow_offset", DataFormat = DataFormat.Default), DefaultValue("")]
        public string show_shadow_offset
        {
            get { return _show_shadow_offset; }
            set
            {
                _show_shadow_offset = value;
            }
        }

        /// <summary>
        /// The slow and fast wave variants are separate, independent members; setting one does not
        /// affect the other.
        /// </summary>
        [ProtoMember(27, IsRequired = false, Name = @"slow_wave_prefab_home", DataFormat = DataFormat.Default), DefaultValue("")]
        public string slow_wave_prefab_home
        {
            get { return _slow_wave_prefab_home; }
            set
            {
                _slow_wave_prefab_home = value;
            }
        }

        [ProtoMember(28, IsRequired = false, Name = @"fast_wave_prefab_home", DataFormat = DataFormat.Default), DefaultValue("")]
        public string fast_wave_prefab_home
        {
            get { return _fast_wave_prefab_home; }
            set
            {
                _fast_wave_prefab_home = value;
            }
        }

        /// <summary>
        /// A uint, unlike the shadow scale and offset strings, so it is varint-encoded and cannot
        /// hold a negative or fractional value.
        /// </summary>
        [ProtoMember(29, IsRequired = false, Name = @"shadow_height", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint shadow_height
        {
            get { return _shadow_height; }
            set
            {
                _shadow_height = value;
            }
        }

        [ProtoMember(30, IsRequired = false, Name = @"outline_prefab", DataFormat = DataFormat.Default), DefaultValue("")]
        public string outline_prefab
        {
            get { return _outline_prefab; }
            set
            {
                _outline_prefab = value;
            }
        }

        [ProtoMember(31, IsRequired = false, Name = @"outline_prefab_attack", DataFormat = DataFormat.Default), DefaultValue("")]
        public string outline_prefab_attack
        {
            get { return _outline_prefab_attack; }
            set
            {
                _outline_prefab_attack = value;
            }
        }

        [ProtoMember(32, IsRequired = false, Name = @"smoke_prefab", DataFormat = DataFormat.Default), DefaultValue("")]
        public string smoke_prefab
        {
            get { return _smoke_prefab; }
            set
            {
                _smoke_prefab = value;
            }
        }

        [ProtoMember(33, IsRequired = false, Name = @"fast_smoke_prefab", DataFormat = DataFormat.Default), DefaultValue("")]
        public string fast_smoke_prefab
        {
            get { return _fast_smoke_prefab; }
            set
            {
                _fast_smoke_prefab = value;
            }
        }

        [ProtoMember(34, IsRequired = false, Name = @"shown_camera", DataFormat = DataFormat.Default), DefaultValue("")]
        public string shown_camera
        {
            get { return _shown_camera; }
            set
            {
                _shown_camera = value;
            }
        }

        /// <summary>
        /// Zero is both the default and the omitted value, so a stored 0 cannot be told apart from
        /// a member that was never set.
        /// </summary>
        [ProtoMember(35, IsRequired = false, Name = @"attack_flagship_scale", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float attack_flagship_scale
        {
            get { return _attack_flagship_scale; }
            set
            {
                _attack_flagship_scale = value;
            }
        }

        [ProtoMember(36, IsRequired = false, Name = @"shown_scale", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float shown_scale
        {
            get { return _shown_scale; }
            set
            {
                _shown_scale = value;
            }
        }

        [ProtoMember(37, IsRequired = false, Name = @"kill_effect", DataFormat = DataFormat.Default), DefaultValue("")]
        public string kill_effect
        {
            get { return _kill_effect; }
            set
            {
                _kill_effect = value;
            }
        }

        /// <summary>
        /// Acceleration, deceleration and rotate_deltatime are separate fixed-size floats; no sign
        /// or range checks are applied, so negative values are stored as given.
        /// </summary>
        [ProtoMember(38, IsRequired = false, Name = @"acceleration", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float acceleration
        {
            get { return _acceleration; }
            set
            {
                _acceleration = value;
            }
        }

        [ProtoMember(39, IsRequired = false, Name = @"deceleration", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float deceleration
        {
            get { return _deceleration; }
            set
            {
                _deceleration = value;
            }
        }

        [ProtoMember(40, IsRequired = false, Name = @"rotate_deltatime", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float rotate_deltatime
        {
            get { return _rotate_deltatime; }
            set
            {
                _rotate_deltatime = value;
            }
        }

        /// <summary>
        /// Text again, so any percentage list it holds is opaque here; an absent field reads as
        /// empty text rather than as zero.
        /// </summary>
        [ProtoMember(41, IsRequired = false, Name = @"hp_trigger_per", DataFormat = DataFormat.Default), DefaultValue("")]
        public string hp_trigger_per
        {
            get { return _hp_trigger_per; }
            set
            {
                _hp_trigger_per = value;
            }
        }

        /// <summary>
        /// The three special_data members are independent text slots with tags 42 to 44; this class
        /// gives them no shared meaning.
        /// </summary>
        [ProtoMember(42, IsRequired = false, Name = @"special_data_1", DataFormat = DataFormat.Default), DefaultValue("")]
        public string special_data_1
        {
            get { return _special_data_1; }
            set
            {
                _special_data_1 = value;
            }
        }

        [ProtoMember(43, IsRequired = false, Name = @"special_data_2", DataFormat = DataFormat.Default), DefaultValue("")]
        public string special_data_2
        {
            get { return _special_data_2; }
            set
            {
                _special_data_2 = value;
            }
        }

        [ProtoMember(44, IsRequired = false, Name = @"special_data_3", DataFormat = DataFormat.Default), DefaultValue("")]
        public string special_data_3
        {
            get { return _special_data_3; }
            set
            {
                _special_data_3 = value;
            }
        }

        /// <summary>
        /// smoke_time and waiting_time are text, not numbers, so any unit or format is decided by
        /// the code that reads them.
        /// </summary>
        [ProtoMember(45, IsRequired = false, Name = @"smoke_time", DataFormat = DataFormat.Default), DefaultValue("")]
        public string smoke_time
        {
            get { return _smoke_time; }
            set
            {
                _smoke_time = value;
            }
        }

        [ProtoMember(46, IsRequired = false, Name = @"waiting_time", DataFormat = DataFormat.Default), DefaultValue("")]
        public string waiting_time
        {
            get { return _waiting_time; }
            set
            {
                _waiting_time = value;
            }
        }

        /// <summary>
        /// Fixed-size float like the other scale members; 0 is treated as unset when writing.
        /// </summary>
        [ProtoMember(47, IsRequired = false, Name = @"scale_recruit", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float scale_recruit
        {
            get { return _scale_recruit; }
            set
            {
                _scale_recruit = value;
            }
        }

        /// <summary>
        /// Unsigned varint fields in this run default to 0 and are omitted when 0, so a reader
        /// cannot tell an explicit 0 from an absent value.
        /// </summary>
        [ProtoMember(48, IsRequired = false, Name = @"leader_power", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint leader_power
        {
            get { return _leader_power; }
            set
            {
                _leader_power = value;
            }
        }

        [ProtoMember(49, IsRequired = false, Name = @"quality", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint quality
        {
            get { return _quality; }
            set
            {
                _quality = value;
            }
        }

        [ProtoMember(50, IsRequired = false, Name = @"model_visible", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint model_visible
        {
            get { return _model_visible; }
            set
            {
                _model_visible = value;
            }
        }

        /// <summary>
        /// Stored as a uint; whether it acts as a flag or a count is not decided here, since the
        /// property only copies the value.
        /// </summary>
        [ProtoMember(51, IsRequired = false, Name = @"changecannon", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint changecannon
        {
            get { return _changecannon; }
            set
            {
                _changecannon = value;
            }
        }

        [ProtoMember(52, IsRequired = false, Name = @"lottery_unlock_level", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint lottery_unlock_level
        {
            get { return _lottery_unlock_level; }
            set
            {
                _lottery_unlock_level = value;
            }
        }

        /// <summary>
        /// Varint encoded; a value of 128 or more costs a second byte.
        /// </summary>
        [ProtoMember(53, IsRequired = false, Name = @"bomber_height", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint bomber_height
        {
            get { return _bomber_height; }
            set
            {
                _bomber_height = value;
            }
        }
        /// <summary>
        /// Holds an id as a plain number; nothing here checks that it refers to an existing record.
        /// </summary>
        [ProtoMember(54, IsRequired = false, Name = @"guild_ship_id", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint guild_ship_id
        {
            get { return _guild_ship_id; }
            set
            {
                _guild_ship_id = value;
            }
        }

        /// <summary>
        /// Final float member, tag 55, encoded as four fixed bytes when non-zero.
        /// </summary>
        [ProtoMember(55, IsRequired = false, Name = @"alli_shipscale", DataFormat = DataFormat.FixedSize), DefaultValue((float)0)]
        public float alli_shipscale
        {
            get { return _alli_shipscale; }
            set
            {
                _alli_shipscale = value;
            }
        }


        /// <summary>
        /// Starts null and is filled in only through GetExtensionObject with createIfMissing true;
        /// it is the only per-instance state outside the tagged members.
        /// </summary>
        private IExtension extensionObject;
    }
}
