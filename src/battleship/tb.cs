/*
 * Acts as the root message for the battleship tables: eight repeated fields, each a list of one
 * row type, tagged 1 to 8. Every list is created at construction and exposed as a get-only
 * property, so protobuf-net fills the existing list by adding elements instead of replacing it,
 * and none of the lists can be null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace battleship
{
    [ProtoContract(Name = @"tb")]
    [global::System.Serializable]
    public class tb : IExtensible
    {
        /// <summary>
        /// With no setter, deserializing into an existing instance appends to these lists. If a tb
        /// is reused for a second read, rows from both inputs end up side by side, and duplicates
        /// are not removed.
        /// </summary>
        private readonly List<stand_info_item> _stand_info = new List<stand_info_item>();
        [ProtoMember(1, Name = @"stand_info", DataFormat = DataFormat.Default)]
        public List<stand_info_item> stand_info => _stand_info;

        private readonly List<battery_item> _battery = new List<battery_item>();
        [ProtoMember(2, Name = @"battery", DataFormat = DataFormat.Default)]
        public List<battery_item> battery => _battery;

        private readonly List<stand_levelup_item> _stand_levelup = new List<stand_levelup_item>();
        [ProtoMember(3, Name = @"stand_levelup", DataFormat = DataFormat.Default)]
        public List<stand_levelup_item> stand_levelup => _stand_levelup;

        private readonly List<ship_model_item> _ship_model = new List<ship_model_item>();
        [ProtoMember(4, Name = @"ship_model", DataFormat = DataFormat.Default)]
        public List<ship_model_item> ship_model => _ship_model;

        private readonly List<ship_base_item> _ship_base = new List<ship_base_item>();
        [ProtoMember(5, Name = @"ship_base", DataFormat = DataFormat.Default)]
        public List<ship_base_item> ship_base => _ship_base;

        private readonly List<ship_type_item> _ship_type = new List<ship_type_item>();
        [ProtoMember(6, Name = @"ship_type", DataFormat = DataFormat.Default)]
        public List<ship_type_item> ship_type => _ship_type;

        private readonly List<cv_levelup_item> _cv_levelup = new List<cv_levelup_item>();
        [ProtoMember(7, Name="cv_levelup", DataFormat = DataFormat.Default)]
        public List<cv_levelup_item> cv_levelup => _cv_levelup;

        /// <summary>
        /// Each element is written as its own length-delimited record under tag 8. An empty list
        /// writes nothing, and the order of elements in the list is their order on the wire.
        /// </summary>
        private readonly List<model_levelup_item> _model_levelup = new List<model_levelup_item>();
        [ProtoMember(8, Name="model_levelup", DataFormat = DataFormat.Default)]
        public List<model_levelup_item> model_levelup => _model_levelup;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
    }
   
}
