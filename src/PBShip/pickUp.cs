/*
 * Declares the pickUp request, which names one ship by shipUuid on field 1, and its ack, which
 * returns ret with shipUuid, pValue, addValue and resType on fields 1 to 5. Because ret takes
 * field 1 in the ack, shipUuid moves to field 2 there, so the same id is tagged differently in the
 * two messages.
 */
using System;
using ProtoBuf;

namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"pickUp_req")]
    [Serializable]
    public class pickUp_req : IExtensible
    {
        private uint _shipUuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shipUuid
        {
            get { return _shipUuid; }
            set { _shipUuid = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"pickUp_ack")]
    [Serializable]
    public class pickUp_ack : IExtensible
    {
        private uint _shipUuid;
        private uint _pValue;
        private uint _addValue;
        private uint _resType;
        /// <summary>
        /// _ret has no initializer, so it starts at the enum's zero value, while its DefaultValue
        /// is er_none. protobuf-net omits ret only when it equals er_none, and a message with no
        /// field 1 leaves ret at whatever value the constructor gave it.
        /// </summary>
        private PBRetCode.ret_code _ret;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_none)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shipUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shipUuid
        {
            get { return _shipUuid; }
            set { _shipUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pValue
        {
            get { return _pValue; }
            set { _pValue = value; }
        }

        /// <summary>
        /// Each uint field is sent only when it is nonzero: an ack with addValue 5, every other
        /// uint at 0 and ret equal to er_none encodes as the hex bytes 20 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"addValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint addValue
        {
            get { return _addValue; }
            set { _addValue = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint resType
        {
            get { return _resType; }
            set { _resType = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
