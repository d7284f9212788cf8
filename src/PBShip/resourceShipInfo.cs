/*
 * Declares four message types: an empty resourceShipInfo request; an ack that lists collectionInfo
 * entries; the collectionInfo entry itself, with shipUuid, pValue, resType and a float seed; and
 * modify_cseed_bc_ack, which carries the same entry type. Both lists are get-only properties over
 * readonly fields, so they are never null, and protobuf-net fills them by adding decoded entries
 * rather than assigning a new list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"resourceShipInfo_req")]
    [Serializable]
    public class resourceShipInfo_req : IExtensible
    {

        /// <summary>
        /// With no declared fields, the request serializes to zero bytes unless extension data has
        /// been attached to it.
        /// </summary>
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"resourceShipInfo_ack")]
    [Serializable]
    public class resourceShipInfo_ack : IExtensible
    {

        /// <summary>
        /// Each entry is written in list order as its own length-prefixed field 1 record with tag
        /// 0A. An empty list writes nothing, so an empty ack is also zero bytes. Deserializing into
        /// an instance that already holds entries appends to them.
        /// </summary>
        private readonly List<collectionInfo> _cInfos = new List<collectionInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"cInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<collectionInfo> cInfos
        {
            get { return _cInfos; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"collectionInfo")]
    [Serializable]
    public class collectionInfo : IExtensible
    {
        private uint _shipUuid;
        private uint _pValue;
        private uint _resType;
        private float _seed;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shipUuid
        {
            get { return _shipUuid; }
            set { _shipUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pValue
        {
            get { return _pValue; }
            set { _pValue = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint resType
        {
            get { return _resType; }
            set { _resType = value; }
        }

        /// <summary>
        /// FixedSize sends seed as a four-byte little-endian float with wire type 5, so a nonzero
        /// seed always costs tag 25 plus four bytes, whatever its value; a seed of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"modify_cseed_bc_ack")]
    [Serializable]
    public class modify_cseed_bc_ack : IExtensible
    {
        /// <summary>
        /// Uses the same field 1 encoding and append-on-read behavior as cInfos in
        /// resourceShipInfo_ack.
        /// </summary>
        private readonly List<collectionInfo> _infos = new List<collectionInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<collectionInfo> infos
        {
            get { return _infos; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
