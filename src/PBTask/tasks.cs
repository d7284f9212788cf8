/*
 * Declares the task messages: an empty tasks request; a tasks ack and a task_info_bc_ack, each
 * holding a list of task_info entries; the task_info entry, with taskId, state and finishCount;
 * and an accept_awards request and ack keyed by taskId. Both lists are get-only over readonly
 * fields, so they are never null, and a read appends decoded entries to them. The accept_awards
 * ack puts ret on field 1, which moves taskId to field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBTask
{
    [global::ProtoBuf.ProtoContract(Name=@"tasks_req")]
    [Serializable]
    public class tasks_req : IExtensible
    {
        /// <summary>
        /// No fields are declared, so a tasks request is zero bytes on the wire unless extension
        /// data has been attached.
        /// </summary>
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"tasks_ack")]
    [Serializable]
    public class tasks_ack : IExtensible
    {
        /// <summary>
        /// Each task_info is a length-prefixed field 1 record. One entry with taskId 7, state 1 and
        /// finishCount 0 encodes as the hex bytes 0A 04 08 07 10 01; finishCount takes no bytes
        /// because it is 0.
        /// </summary>
        private readonly List<task_info> _taskInfos = new List<task_info>();
        [global::ProtoBuf.ProtoMember(1, Name=@"taskInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<task_info> taskInfos
        {
            get { return _taskInfos; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"task_info")]
    [Serializable]
    public class task_info : IExtensible
    {
        private uint _taskId;
        private uint _state;
        /// <summary>
        /// All three members start at 0 and are omitted when they are 0, so an entry read without
        /// state or finishCount holds 0 for them.
        /// </summary>
        private uint _finishCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finishCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint finishCount
        {
            get { return _finishCount; }
            set { _finishCount = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"accept_awards_req")]
    [Serializable]
    public class accept_awards_req : IExtensible
    {
        private uint _taskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"accept_awards_ack")]
    [Serializable]
    public class accept_awards_ack : IExtensible
    {
        private uint _taskId;
        /// <summary>
        /// Because this starts at er_system, matching its DefaultValue, an unassigned or absent ret
        /// reads as er_system, so a sender must set ret to report any other result.
        /// </summary>
        private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"task_info_bc_ack")]
    [Serializable]
    public class task_info_bc_ack : IExtensible
    {
        /// <summary>
        /// Despite the singular name, this is a repeated field 1 list with the same layout and
        /// append-on-read behavior as taskInfos.
        /// </summary>
        private readonly List<task_info> _taskInfo = new List<task_info>();
        [global::ProtoBuf.ProtoMember(1, Name=@"taskInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<task_info> taskInfo
        {
            get { return _taskInfo; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
