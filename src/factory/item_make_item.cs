/*
 * Describes one craftable entry for the factory tables: a required id, a uint make_time, a
 * make_formula string, and seven per-level strings, factory_level_1 to factory_level_7, on tags 4
 * to 10. The seven level fields are separate members, not a list, so the contract fixes their
 * count. Adding another level needs a new tag; data written before then lacks that tag and reads
 * back as an empty string. Defaults are omitted on write, and unknown tags are kept.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace factory
{
    [ProtoContract(Name = @"item_make_item")]
    [global::System.Serializable]
    public class item_make_item : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Required, so the id is always written, including 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get => _id;
            set => _id = value;
        }

        private uint _make_time = default(uint);
        /// <summary>
        /// make_time is an unsigned varint: values 1 to 127 take one byte after the key, values 128
        /// to 16383 take two, and 0 is not written at all.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"make_time", DataFormat = DataFormat.TwosComplement)]
        public uint make_time
        {
            get => _make_time;
            set => _make_time = value;
        }

        private string _make_formula = "";
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"make_formula", DataFormat = DataFormat.Default)]
        public string make_formula
        {
            get => _make_formula;
            set => _make_formula = value;
        }

        /// <summary>
        /// Tags 4 to 10 map to levels 1 to 7 in order, so tag = level + 3. There is no indexer, so
        /// code that picks a level's string by number must branch to the matching property.
        /// </summary>
        private string _factory_level_1 = "";
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"factory_level_1", DataFormat = DataFormat.Default)]
        public string factory_level_1
        {
            get => _factory_level_1;
            set => _factory_level_1 = value;
        }

        private string _factory_level_2 = "";

        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"factory_level_2", DataFormat = DataFormat.Default)]
        public string factory_level_2
        {
            get => _factory_level_2;
            set => _factory_level_2 = value;
        }

        private string _factory_level_3 = "";

        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"factory_level_3", DataFormat = DataFormat.Default)]
        public string factory_level_3
        {
            get => _factory_level_3;
            set => _factory_level_3 = value;
        }

        private string _factory_level_4 = "";

        [DefaultValue("")]
        [ProtoMember(7, IsRequired = false, Name = @"factory_level_4", DataFormat = DataFormat.Default)]
        public string factory_level_4
        {
            get => _factory_level_4;
            set => _factory_level_4 = value;
        }

        private string _factory_level_5 = "";

        [DefaultValue("")]
        [ProtoMember(8, IsRequired = false, Name = @"factory_level_5", DataFormat = DataFormat.Default)]
        public string factory_level_5
        {
            get => _factory_level_5;
            set => _factory_level_5 = value;
        }

        private string _factory_level_6 = "";

        [DefaultValue("")]
        [ProtoMember(9, IsRequired = false, Name = @"factory_level_6", DataFormat = DataFormat.Default)]
        public string factory_level_6
        {
            get => _factory_level_6;
            set => _factory_level_6 = value;
        }

        private string _factory_level_7 = "";

        [DefaultValue("")]
        [ProtoMember(10, IsRequired = false, Name = @"factory_level_7", DataFormat = DataFormat.Default)]
        public string factory_level_7
        {
            get => _factory_level_7;
            set => _factory_level_7 = value;
        }

        /// <summary>
        /// Holds unknown tags. For example, data that carries a tag 11, which this class lacks,
        /// keeps it when the item is rewritten.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
