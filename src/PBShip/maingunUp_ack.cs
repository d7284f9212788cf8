/*
 * Declares maingunUp_ack, a result message with ret on field 1 and uuid, gunUuid and cd on fields
 * 2 to 4. Each is a varint that protobuf-net leaves out when it equals its declared default.
 */
using System;
using ProtoBuf;

namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"maingunUp_ack")]
    [Serializable]
    public class maingunUp_ack : IExtensible
    {
        private uint _uuid;
        private uint _gunUuid;
        /// <summary>
        /// cd is field 4, so a cd of 60 with every other member at its default encodes as the hex
        /// bytes 20 3C.
        /// </summary>
        private uint _cd;
        /// <summary>
        /// ret begins at er_system, matching its DefaultValue, so er_system is both what an unset
        /// ack reports and what a missing field 1 reads back as.
        /// </summary>
        private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gunUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gunUuid
        {
            get { return _gunUuid; }
            set { _gunUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cd
        {
            get { return _cd; }
            set { _cd = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
