/*
 * Defines two row types for the factory tables as protobuf-net contracts: base_item with six
 * members and levelUp_item with seven. Both follow one pattern: a required uint id at tag 1, then
 * optional uints and strings whose default values are skipped on write, plus an extension holder
 * that keeps unknown tags. The string members hold raw text that this code never splits or
 * validates. Other namespaces declare classes with the same names, so the namespace alone decides
 * which layout is used.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace factory
{
    /// <summary>
    /// This base_item uses the same contract name as frameflag.base_item, but its tags carry
    /// different types. Tags 3 and 4 are strings here and uints there, so bytes written for one do
    /// not decode as the other.
    /// </summary>
    [ProtoContract(Name = @"base_item")]
    [global::System.Serializable]
    public class base_item : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Required, so an id of 0 is still written and every row keeps its key on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get => _id;
            set => _id = value;
        }

        private uint _max_level = default(uint);
        /// <summary>
        /// A default of 0 is omitted on write. A row read back without tag 2 keeps max_level at 0,
        /// which cannot be told apart from an explicit 0.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"max_level", DataFormat = DataFormat.TwosComplement)]
        public uint max_level
        {
            get => _max_level;
            set => _max_level = value;
        }

        private string _talks = "";
        /// <summary>
        /// talks, products and rewards default to empty and are skipped when empty, so an item with
        /// no text serializes to its id plus any nonzero numbers.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"talks", DataFormat = DataFormat.Default)]
        public string talks
        {
            get => _talks;
            set => _talks = value;
        }

        private string _products = "";
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"products", DataFormat = DataFormat.Default)]
        public string products
        {
            get => _products;
            set => _products = value;
        }

        private string _rewards = "";
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"rewards", DataFormat = DataFormat.Default)]
        public string rewards
        {
            get => _rewards;
            set => _rewards = value;
        }

        private uint _attack_airlevel = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name = @"attack_airlevel", DataFormat = DataFormat.TwosComplement)]
        public uint attack_airlevel
        {
            get => _attack_airlevel;
            set => _attack_airlevel = value;
        }

        /// <summary>
        /// Keeps tags this class does not declare, so rewriting the item preserves them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A levelUp_item row pairs an id with a level. Nothing here enforces that an (id, level) pair
    /// is unique, and the list that holds these rows accepts duplicates.
    /// </summary>
    [ProtoContract(Name = @"levelUp_item")]
    [global::System.Serializable]
    public class levelUp_item : IExtensible
    {
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get => _id;
            set => _id = value;
        }

        private uint _level = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get => _level;
            set => _level = value;
        }

        private string _levelup_items = "";
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"levelup_items", DataFormat = DataFormat.Default)]
        public string levelup_items
        {
            get => _levelup_items;
            set => _levelup_items = value;
        }

        private string _unlock_product = "";
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"unlock_product", DataFormat = DataFormat.Default)]
        public string unlock_product
        {
            get => _unlock_product;
            set => _unlock_product = value;
        }

        private string _icon = "";
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default)]
        public string icon
        {
            get => _icon;
            set => _icon = value;
        }

        private string _prefab = "";
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"prefab", DataFormat = DataFormat.Default)]
        public string prefab
        {
            get => _prefab;
            set => _prefab = value;
        }

        /// <summary>
        /// up_need_level is the only number after tag 2; like the others, it reads as 0 when
        /// absent.
        /// </summary>
        private uint _up_need_level = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(7, IsRequired = false, Name = @"up_need_level", DataFormat = DataFormat.TwosComplement)]
        public uint up_need_level
        {
            get => _up_need_level;
            set => _up_need_level = value;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
