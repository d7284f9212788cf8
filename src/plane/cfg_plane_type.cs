/*
 * Defines protobuf-net message contracts for plane type rows and for a tb container that holds
 * four repeated tables. plane_type_item carries an id that is written on every serialization, a
 * name read through LanguageManager.Translate, an icon and a sort value. Optional fields equal to
 * their declared defaults are left out of the encoded bytes. tb exposes getter-only lists that
 * deserialization fills in place. Both classes keep unknown fields in an extension object, so
 * those fields survive a read followed by a write.
 */
using System.Collections.Generic;

#pragma warning disable 1591, 0612, 3021
namespace plane
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"plane_type_item")]
    public class plane_type_item : global::ProtoBuf.IExtensible
    {
        public plane_type_item() { }

        private uint _id;
        private string __Tname = string.Empty;
        private string _icon = string.Empty;
        private uint _sort;
        /// <summary>
        /// IsRequired makes id part of every encoded row, even when it is 0; its key byte is
        /// (1&lt;&lt;3)|0 = 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }


        /// <summary>
        /// The wire name is "_Tname", but the getter returns LanguageManager.Translate of the
        /// stored text while the setter stores raw text. Since protobuf-net serializes through the
        /// property, the encoded value is whatever Translate returns, not necessarily what was set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"_Tname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return LanguageManager.Translate(__Tname); }
			set { __Tname = value; }
		}


        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }


        /// <summary>
        /// DefaultValue(0) means a sort of 0 is not written, and a missing field reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        /// <summary>
        /// Holds fields whose tags match no member, created on demand by
        /// Extensible.GetExtensionObject only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tb")]
    public class tb : global::ProtoBuf.IExtensible
    {
        public tb() { }

        /// <summary>
        /// These readonly lists are never replaced; deserializing into an existing tb adds rows to
        /// what is already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<clothes_item> _clothes = new global::System.Collections.Generic.List<clothes_item>();
        [global::ProtoBuf.ProtoMember(1, Name = @"clothes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<clothes_item> clothes
        {
            get { return _clothes; }
        }

        private readonly global::System.Collections.Generic.List<base_item> _base = new global::System.Collections.Generic.List<base_item>();
        [global::ProtoBuf.ProtoMember(2, Name = @"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<base_item> @base
        {
            get { return _base; }
        }

        private readonly global::System.Collections.Generic.List<levelup_item> _levelup = new global::System.Collections.Generic.List<levelup_item>();
        [global::ProtoBuf.ProtoMember(3, Name = @"levelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<levelup_item> levelup
        {
            get { return _levelup; }
        }

        /// <summary>
        /// Each plane_type row is written as its own length-delimited submessage under tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<plane_type_item> _plane_type = new global::System.Collections.Generic.List<plane_type_item>();
        [global::ProtoBuf.ProtoMember(4, Name = @"plane_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<plane_type_item> plane_type
        {
            get { return _plane_type; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore 1591, 0612, 3021
