/*
 * Root message for the factory tables. It holds base_item, levelUp_item and item_make_item rows in
 * three repeated fields tagged 1 to 3. Each list is created up front and is never null, and
 * protobuf-net fills it in place, adding to whatever it already contains.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace factory
{
    [ProtoContract(Name = @"tb")]
    [global::System.Serializable]
    public class tb : IExtensible
    {
        private readonly List<base_item> _base = new List<base_item>();

        /// <summary>
        /// The @ prefix lets the C# keyword base serve as the property name; the wire name stays
        /// base.
        /// </summary>
        [ProtoMember(1, Name = @"base", DataFormat = DataFormat.Default)]
        public List<base_item> @base => _base;


        private readonly List<levelUp_item> _levelUp = new List<levelUp_item>();

        [ProtoMember(2, Name = @"levelUp", DataFormat = DataFormat.Default)]
        public List<levelUp_item> levelUp => _levelUp;


        private readonly List<item_make_item> _item_make = new List<item_make_item>();

        [ProtoMember(3, Name = @"item_make", DataFormat = DataFormat.Default)]
        public List<item_make_item> item_make => _item_make;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
