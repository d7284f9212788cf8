/*
 * Declares four protobuf-net message contracts whose names pair them as maingunUpCancel and
 * clearMainGunUpCd requests and acks. Nothing here links a request to its ack, so that pairing
 * depends on the code that sends and handles them. Each scalar is written only when it differs
 * from its DefaultValue, so zero ids and an er_system ret take no bytes and read back as those
 * same values. In each ack, ret takes field 1 and the ids move up one number, so the same field
 * has a different tag in a request and in its ack.
 */
using System;
using ProtoBuf;

namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"maingunUpCancel_req")]
    [Serializable]
    public class maingunUpCancel_req : IExtensible
    {
        /// <summary>
        /// Both backing fields start at 0, the value their DefaultValue attributes name, so a newly
        /// constructed request serializes to zero bytes.
        /// </summary>
        private uint _uuid;
        private uint _gunUuid;
        /// <summary>
        /// Field 1 is written as a varint only when it is nonzero: uuid 300 with gunUuid left at 0
        /// encodes as the hex bytes 08 AC 02, where 08 means field 1 with varint wire type, and
        /// gunUuid is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gunUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gunUuid
        {
            get { return _gunUuid; }
            set { _gunUuid = value; }
        }
        /// <summary>
        /// Holds any fields read from the wire whose numbers this class does not declare, so they
        /// are kept and written out again when the message is reserialized; it stays null until
        /// GetExtensionObject is called with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"maingunUpCancel_ack")]
    [Serializable]
    public class maingunUpCancel_ack : IExtensible
    {
        private uint _uuid;
        private uint _gunUuid;
        /// <summary>
        /// Because this starts at er_system, the value DefaultValue names, an ack whose ret is
        /// never assigned, or one read from bytes without field 1, reports er_system. A sender must
        /// assign ret to report any other code, and an er_system ret takes no bytes.
        /// </summary>
        private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        /// <summary>
        /// uuid is field 2 here but field 1 in the request, so in this ack the same value is
        /// preceded by tag 10 rather than 08.
        /// </summary>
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
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"clearMainGunUpCd_req")]
    [Serializable]
    public class clearMainGunUpCd_req : IExtensible
    {
        private uint _uuid;
        private uint _gunUuid;
        private uint _useType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gunUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gunUuid
        {
            get { return _gunUuid; }
            set { _gunUuid = value; }
        }

        /// <summary>
        /// useType is field 3 in this request and field 5 in clearMainGunUpCd_ack.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"useType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint useType
        {
            get { return _useType; }
            set { _useType = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"clearMainGunUpCd_ack")]
    [Serializable]
    public class clearMainGunUpCd_ack : IExtensible
    {
        private uint _uuid;
        private uint _gunUuid;
        /// <summary>
        /// A cd of 0 is never written, so a reader cannot tell a zero cd from one that was not
        /// sent; both read back as 0.
        /// </summary>
        private uint _cd;
        private uint _useType;
        /// <summary>
        /// Has the same er_system starting value as maingunUpCancel_ack, so ret must be set
        /// explicitly to report any other result.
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

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"useType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint useType
        {
            get { return _useType; }
            set { _useType = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
