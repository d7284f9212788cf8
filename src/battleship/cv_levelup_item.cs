/*
 * Defines one protobuf-net message record: a required numeric id plus three optional text values.
 * Each property passes straight through to its backing field, and the serializer reads and writes
 * through those properties by tag number. Tags the class does not declare are kept in an extension
 * object, so they are not dropped when a loaded record is written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battleship
{
    [Serializable, ProtoContract(Name = @"cv_levelup_item")]
    public class cv_levelup_item : IExtensible
    {
        private uint _id;
        /// <summary>
        /// These text fields start empty to match the DefaultValue("") on their properties. An
        /// unset value is therefore left out when serialized and reads back as empty text; nothing
        /// here parses the text.
        /// </summary>
        private string _donate_receive_max = string.Empty;
        private string _donate_send_max = string.Empty;
        private string _unlock_level = string.Empty;

        public cv_levelup_item()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passing the field by reference lets the library create the extension store only when
            // asked with true. That store holds any tags the class does not declare.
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

        [ProtoMember(2, IsRequired = false, Name = @"donate_receive_max", DataFormat = DataFormat.Default), DefaultValue("")]
        public string donate_receive_max
        {
            get { return _donate_receive_max; }
            set
            {
                _donate_receive_max = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"donate_send_max", DataFormat = DataFormat.Default), DefaultValue("")]
        public string donate_send_max
        {
            get { return _donate_send_max; }
            set
            {
                _donate_send_max = value;
            }
        }

        [ProtoMember(4, IsRequired = false, Name = @"unlock_level", DataFormat = DataFormat.Default), DefaultValue("")]
        public string unlock_level
        {
            get { return _unlock_level; }
            set
            {
                _unlock_level = value;
            }
        }

        private IExtension extensionObject;
    }
}
