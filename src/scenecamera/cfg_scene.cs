/*
 * Defines protobuf-net message contracts for camera and scene configuration, plus a tb container
 * with four repeated tables: ship, base, scene and plane rows. Each row type has a key that is
 * written on every serialization: a uint id, or a string name for scene_item. Its other fields are
 * optional and are omitted when they equal their DefaultValue, so a missing field reads back as 0,
 * 0.0, or "". ship_item, scene_item and plane_item hold only numeric references besides the key.
 * base_item carries a type, three transform strings and four floats. Every class keeps unknown
 * fields in its own extension object, so they are kept through a read and a later write.
 */
using System.Collections.Generic;

#pragma warning disable 1591, 0612, 3021
namespace scenecamera
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ship_item")]
    public class ship_item : global::ProtoBuf.IExtensible
    {
        public ship_item() { }

        private uint _id;
        private uint _look;
        /// <summary>
        /// Required, so id is encoded even when it is 0 and every encoded row carries its key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// A look of 0 matches DefaultValue and is dropped on write. For other values the varint
        /// length grows with the size: 127 takes one byte, 300 takes two (0xAC 0x02).
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint look
        {
            get { return _look; }
            set { _look = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"base_item")]
    public class base_item : global::ProtoBuf.IExtensible
    {
        public base_item() { }

        private uint _id;
        /// <summary>
        /// type is a signed int with TwosComplement encoding, so a negative value such as -1 is
        /// sign-extended and takes ten bytes on the wire instead of one.
        /// </summary>
        private int _type;
        /// <summary>
        /// The three transform strings start as "" to match DefaultValue(""), so an unset string is
        /// neither written nor read back as null. This class does not parse their contents.
        /// </summary>
        private string _position = string.Empty;
        private string _rotate = string.Empty;
        private string _scale = string.Empty;
        private float _FOV;
        private float _size;
        private float _radiusA;
        private float _radiusB;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string position
        {
            get { return _position; }
            set { _position = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rotate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rotate
        {
            get { return _rotate; }
            set { _rotate = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"scale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// FixedSize floats always take four bytes plus a one-byte key, for example (6&lt;&lt;3)|5
        /// = 53 for FOV. A value of exactly 0.0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"FOV", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float FOV
        {
            get { return _FOV; }
            set { _FOV = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// radiusA and radiusB follow the same float rules as FOV and size, at tags 8 and 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"radiusA", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float radiusA
        {
            get { return _radiusA; }
            set { _radiusA = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"radiusB", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float radiusB
        {
            get { return _radiusB; }
            set { _radiusB = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"scene_item")]
    public class scene_item : global::ProtoBuf.IExtensible
    {
        public scene_item() { }

        /// <summary>
        /// Unlike the other string fields in this file, _name has no initializer, so it is null
        /// until it is set or read from data.
        /// </summary>
        private string _name;
        private uint _main;
        /// <summary>
        /// name is this row's required key, written on every serialization. It is a plain string
        /// and, unlike the plane module's name, is not passed through a translation call.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// main defaults to 0 and is omitted when 0, so 0 cannot be told apart from an absent
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"main", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint main
        {
            get { return _main; }
            set { _main = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"plane_item")]
    public class plane_item : global::ProtoBuf.IExtensible
    {
        public plane_item() { }

        /// <summary>
        /// Apart from id, the five uint fields each default to 0 and are omitted when they are 0.
        /// </summary>
        private uint _id;
        private uint _launch;
        private uint _follow;
        private uint _orbit;
        private uint _pullup;
        private uint _rush;
        /// <summary>
        /// Required key of the row, encoded even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// launch, follow, orbit, pullup and rush use tags 2 to 6; tag numbers, not field order,
        /// decide how each value is matched when read back.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"launch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint launch
        {
            get { return _launch; }
            set { _launch = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"follow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint follow
        {
            get { return _follow; }
            set { _follow = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"orbit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint orbit
        {
            get { return _orbit; }
            set { _orbit = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pullup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pullup
        {
            get { return _pullup; }
            set { _pullup = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"rush", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rush
        {
            get { return _rush; }
            set { _rush = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Shares the contract name "tb" with the plane module's container, but it is a separate C#
    /// type because the namespaces differ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tb")]
    public class tb : global::ProtoBuf.IExtensible
    {
        public tb() { }

        /// <summary>
        /// The list is created once and never reassigned; protobuf-net adds decoded ship rows to
        /// it, so decoding into a used instance appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ship_item> _ship = new global::System.Collections.Generic.List<ship_item>();
        [global::ProtoBuf.ProtoMember(1, Name = @"ship", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ship_item> ship
        {
            get { return _ship; }
        }

        /// <summary>
        /// The @ escapes the C# keyword base; the contract name on the wire is plain "base".
        /// </summary>
        private readonly global::System.Collections.Generic.List<base_item> _base = new global::System.Collections.Generic.List<base_item>();
        [global::ProtoBuf.ProtoMember(2, Name = @"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<base_item> @base
        {
            get { return _base; }
        }

        private readonly global::System.Collections.Generic.List<scene_item> _scene = new global::System.Collections.Generic.List<scene_item>();
        [global::ProtoBuf.ProtoMember(3, Name = @"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<scene_item> scene
        {
            get { return _scene; }
        }

        private readonly global::System.Collections.Generic.List<plane_item> _plane = new global::System.Collections.Generic.List<plane_item>();
        [global::ProtoBuf.ProtoMember(4, Name = @"plane", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<plane_item> plane
        {
            get { return _plane; }
        }
        /// <summary>
        /// Unknown tags read into this tb are stored here, so fields outside tags 1 to 4 are
        /// written back out on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore 1591, 0612, 3021
