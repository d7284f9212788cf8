/*
 * Describes one protobuf-net record: a required id and eleven optional members, nine unsigned
 * integers and three text values. Every property is a direct pass-through to its backing field
 * with no checks. The serializer reads and writes them by tag numbers 1 to 12 and keeps unknown
 * tags in the extension object for round-tripping.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battleship
{
    [Serializable, ProtoContract(Name = @"ship_model_item")]
    public class ship_model_item : IExtensible
    {
        /// <summary>
        /// Integer fields start at 0 and text fields at empty, matching each property's
        /// DefaultValue; members still at these values are left out on write.
        /// </summary>
        private uint _id;
        private uint _type;
        /// <summary>
        /// Kept as one raw string; any list structure inside it is parsed elsewhere, and an absent
        /// member reads as empty text.
        /// </summary>
        private string _restraint_infos = string.Empty;
        private uint _sort;
        private uint _width;
        private uint _height;
        /// <summary>
        /// Stored independently: nothing here checks that min_num is at most max_num, so a record
        /// with min 5 and max 2 loads and saves unchanged.
        /// </summary>
        private uint _min_num;
        private uint _max_num;
        private uint _max_level;
        private string _ca_pos = string.Empty;
        private string _ca_rotate = string.Empty;
        private uint _type_child;

        public ship_model_item()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The library creates the store only when asked with true; it then holds tags this
            // class does not declare.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required and without a DefaultValue, so it is written on every save, including when it
        /// is 0.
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
        /// type and type_child are separate varint members; this class keeps no link between them.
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

        [ProtoMember(3, IsRequired = false, Name = @"restraint_infos", DataFormat = DataFormat.Default), DefaultValue("")]
        public string restraint_infos
        {
            get { return _restraint_infos; }
            set
            {
                _restraint_infos = value;
            }
        }

        [ProtoMember(4, IsRequired = false, Name = @"sort", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint sort
        {
            get { return _sort; }
            set
            {
                _sort = value;
            }
        }

        [ProtoMember(5, IsRequired = false, Name = @"width", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint width
        {
            get { return _width; }
            set
            {
                _width = value;
            }
        }

        [ProtoMember(6, IsRequired = false, Name = @"height", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint height
        {
            get { return _height; }
            set
            {
                _height = value;
            }
        }

        [ProtoMember(7, IsRequired = false, Name = @"min_num", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint min_num
        {
            get { return _min_num; }
            set
            {
                _min_num = value;
            }
        }

        /// <summary>
        /// A max_num of 0 is indistinguishable from an unset one, since 0 is the default and is not
        /// written.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"max_num", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint max_num
        {
            get { return _max_num; }
            set
            {
                _max_num = value;
            }
        }

        [ProtoMember(9, IsRequired = false, Name = @"max_level", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint max_level
        {
            get { return _max_level; }
            set
            {
                _max_level = value;
            }
        }

        /// <summary>
        /// Position and rotation are text, so any vector format is decided by whatever parses them;
        /// the property stores exactly what is assigned.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"ca_pos", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ca_pos
        {
            get { return _ca_pos; }
            set
            {
                _ca_pos = value;
            }
        }

        [ProtoMember(11, IsRequired = false, Name = @"ca_rotate", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ca_rotate
        {
            get { return _ca_rotate; }
            set
            {
                _ca_rotate = value;
            }
        }

        /// <summary>
        /// Highest tag in use is 12; a new member needs a higher, unused tag so existing encoded
        /// data still maps to the right properties.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"type_child", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint type_child
        {
            get { return _type_child; }
            set
            {
                _type_child = value;
            }
        }

        /// <summary>
        /// Null until GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
    }
}
