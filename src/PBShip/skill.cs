/*
 * Declares the skill_up request and ack and the skill_unlock_bc_ack message. Each names a skill by
 * skillUuid and its holder by targetType plus targetUuid. targetType is a target_type enum whose
 * fields start at ship and whose DefaultValue is ship, so a ship target is never written and is
 * what a reader gets when the field is absent. The ack adds ret on field 1 and newSkillId on field
 * 5, which moves its other tags up by one compared with the request. skill_unlock_bc_ack keeps the
 * request's numbering and adds skillId on field 4.
 */
using System;
using ProtoBuf;

namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"skill_up_req")]
    [Serializable]
    public class skill_up_req : IExtensible
    {
        private uint _skillUuid;
        private uint _targetUuid;
        /// <summary>
        /// This initializer and the DefaultValue both say ship. Keeping them equal is what makes a
        /// targetType that was left off the wire, because it was ship, read back as ship rather
        /// than as the enum's zero value.
        /// </summary>
        private target_type _targetType = target_type.ship;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skillUuid
        {
            get { return _skillUuid; }
            set { _skillUuid = value; }
        }

        /// <summary>
        /// The enum is sent as a varint of its numeric value. protobuf-net writes fields in tag
        /// order, so the declaration order of the private fields above does not affect the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(target_type.ship)]
        public target_type targetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint targetUuid
        {
            get { return _targetUuid; }
            set { _targetUuid = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"skill_up_ack")]
    [Serializable]
    public class skill_up_ack : IExtensible
    {
        private uint _skillUuid;
        private uint _targetUuid;
        /// <summary>
        /// newSkillId is field 5 and exists only in the ack; a value of 0 is not written and reads
        /// back as 0.
        /// </summary>
        private uint _newSkillId;
        private target_type _targetType = target_type.ship;
        /// <summary>
        /// There is no initializer here, so ret starts at the enum's zero value while DefaultValue
        /// names er_none, the same arrangement as pickUp_ack; ret is written whenever it differs
        /// from er_none.
        /// </summary>
        private PBRetCode.ret_code _ret;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_none)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        /// <summary>
        /// skillUuid is field 2 here but field 1 in skill_up_req and skill_unlock_bc_ack, because
        /// ret holds field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skillUuid
        {
            get { return _skillUuid; }
            set { _skillUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(target_type.ship)]
        public target_type targetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint targetUuid
        {
            get { return _targetUuid; }
            set { _targetUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint newSkillId
        {
            get { return _newSkillId; }
            set { _newSkillId = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"skill_unlock_bc_ack")]
    [Serializable]
    public class skill_unlock_bc_ack : IExtensible
    {
        private uint _skillUuid;
        private uint _targetUuid;
        /// <summary>
        /// skillId on field 4 is the only field this message adds to the request's three. The
        /// message has no ret, so it carries no result code.
        /// </summary>
        private uint _skillId;
        private target_type _targetType = target_type.ship;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skillUuid
        {
            get { return _skillUuid; }
            set { _skillUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(target_type.ship)]
        public target_type targetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetUuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint targetUuid
        {
            get { return _targetUuid; }
            set { _targetUuid = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
