/*
 * Defines the frameflag tables: base_item carries four optional uints, type1 to type4, and tb
 * holds a list of them under tag 1. No member is required, so an item whose four values are all 0
 * writes no fields. It still appears on the wire as an empty length-delimited entry and is counted
 * as a list element when read back.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace frameflag
{
    [ProtoContract(Name = @"base_item")]
    [global::System.Serializable]
    public class base_item : IExtensible
    {

        /// <summary>
        /// All four values start at 0 and are written only when nonzero. With type1 = 5 and the
        /// others 0, the item encodes as key byte 8 followed by 5.
        /// </summary>
        private uint _type1 = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"type1", DataFormat = DataFormat.TwosComplement)]
        public uint type1
        {
            get => _type1;
            set => _type1 = value;
        }

        private uint _type2 = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"type2", DataFormat = DataFormat.TwosComplement)]
        public uint type2
        {
            get => _type2;
            set => _type2 = value;
        }

        private uint _type3 = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"type3", DataFormat = DataFormat.TwosComplement)]
        public uint type3
        {
            get => _type3;
            set => _type3 = value;
        }

        private uint _type4 = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"type4", DataFormat = DataFormat.TwosComplement)]
        public uint type4
        {
            get => _type4;
            set => _type4 = value;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This tb shares its class name and contract name with the other tb types; only the namespace
    /// keeps them apart.
    /// </summary>
    [ProtoContract(Name = @"tb")]
    [global::System.Serializable]
    public class tb : IExtensible
    {
        /// <summary>
        /// Created once and exposed without a setter, so the list is never null and reading into it
        /// appends entries.
        /// </summary>
        private readonly List<base_item> _base = new List<base_item>();
        [ProtoMember(1, Name = @"base", DataFormat = DataFormat.Default)]
        public List<base_item> @base => _base;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }
}
