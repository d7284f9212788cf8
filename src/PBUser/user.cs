/*
 * Declares the rename request, which carries a userName string, and its ack, which returns a ret
 * code together with a userName.
 */
using System;
using ProtoBuf;

namespace PBUser
{
    [global::ProtoBuf.ProtoContract(Name=@"rename_req")]
    [Serializable]
    public class rename_req : IExtensible
    {
        /// <summary>
        /// Starting at an empty string, as DefaultValue("") states, means an empty name takes no
        /// bytes and an absent field reads back as empty rather than null. The name is sent as
        /// length-prefixed UTF-8, so "abc" encodes as the hex bytes 0A 03 61 62 63.
        /// </summary>
        private string _userName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"rename_ack")]
    [Serializable]
    public class rename_ack : IExtensible
    {
        /// <summary>
        /// Begins at er_system, matching its DefaultValue, so ret must be set explicitly to report
        /// any other result.
        /// </summary>
        private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
        private string _userName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        /// <summary>
        /// userName is field 2 here, so its tag is 12 rather than the 0A used in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
