/*
 * Describes a small protobuf-net record: a required id, a translated name, an icon string and a
 * sort number. Reading name passes the stored text through LanguageManager.Translate, while the
 * other properties return their fields unchanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battleship
{
    [Serializable, ProtoContract(Name = @"ship_type_item")]
    public class ship_type_item : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Holds the untranslated text; the contract name _Tname identifies it only in the schema,
        /// while tag 2 identifies it on the wire.
        /// </summary>
        private string __Tname = string.Empty;
        private string _icon = string.Empty;
        private uint _sort;

        public ship_type_item()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = @"_Tname", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            // Translation runs on every read; since serialization also reads through this getter,
            // the written text is the translated result.
            get { return LanguageManager.Translate(__Tname); }
            set
            {
                __Tname = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
            }
        }

        /// <summary>
        /// A sort of 0 is the default and is omitted on write, so it reads back as 0 whether it was
        /// set to 0 or never set.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"sort", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint sort
        {
            get { return _sort; }
            set
            {
                _sort = value;
            }
        }

        private IExtension extensionObject;
    }
}
