/*
 * Declares the maingunUpFinish_ack message, which carries uuid, gunUuid and newGunId as varint
 * fields 1 to 3 and, having no ret field, carries no result code.
 */
using System;
using ProtoBuf;

namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"maingunUpFinish_ack")]
    [Serializable]
    public class maingunUpFinish_ack : IExtensible
    {
        private uint _uuid;
        private uint _gunUuid;
        /// <summary>
        /// Like the ids, newGunId starts at 0 and is omitted when it is 0, so an ack without field
        /// 3 reads back with newGunId 0; newGunId 5 sent alone encodes as the hex bytes 18 05.
        /// </summary>
        private uint _newGunId;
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newGunId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint newGunId
        {
            get { return _newGunId; }
            set { _newGunId = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
