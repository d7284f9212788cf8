/*
 * Defines protobuf-net message contracts for mail. There are request/reply pairs (_req/_ack) for
 * reading a mail's content, taking attachments, sending, replying, deleting and sharing, plus
 * broadcast messages (_bc_ack) and several body shapes. Each class maps its properties to numbered
 * protobuf fields. Those numbers, not the property names or Name strings, identify fields on the
 * wire, so renumbering breaks compatibility with any peer using the old numbers. Every class also
 * implements IExtensible, so fields it does not recognise are kept and written back on a
 * decode/encode round trip. Nested types are embedded as length-delimited sub-messages, and byte[]
 * fields carry payloads these contracts do not parse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using PBCommon;

namespace PBMail
{
    /// <summary>
    /// Request holding only the id of the mail whose content is wanted; with mailId left at 0 it
    /// encodes as zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"getmailContent_req")]
    public class getmailContent_req : IExtensible
    {
        private uint _mailId;
        /// <summary>
        /// Because the member is optional with default 0, protobuf-net skips writing mailId when it
        /// is 0. A reader then gets 0 whether 0 was set or nothing was, so 0 cannot serve as a
        /// distinct id. A nonzero id is a plain varint: mailId 300 encodes as 08 AC 02 (tag, then
        /// two value bytes).
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        /// <summary>
        /// Starts null and holds any unknown fields read from the wire, so they are written back
        /// out when this instance is serialized again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Called by protobuf-net through the interface. With createIfMissing false it returns the
        /// current store, which may be null; with true it creates one on first need and saves it
        /// through the ref field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply that carries the requested mail as one embedded mailContent sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"getmailContent_ack")]
    public class getmailContent_ack : IExtensible
    {
        private mailContent _info = null;
        /// <summary>
        /// Null means no content. A null sub-message is not written, and a reply without field 1
        /// decodes with info still null, so callers must check it before reading info.mailId.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        public mailContent info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Pairs a mail id with its body held as raw bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mailContent")]
    public class mailContent : IExtensible
    {
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private byte[] _infos = null;
        /// <summary>
        /// infos is written as a length-prefixed byte field and the serializer never looks inside
        /// it. Whoever reads it must know which contract was serialized into those bytes. A null
        /// array omits the field entirely.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"infos", DataFormat = DataFormat.Default)]
        public byte[] infos
        {
            get { return _infos; }
            set { _infos = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Body built from a notice id, an ordered list of string parameters and a list of item
    /// attachments.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mailContent_system")]
    public class mailContent_system : IExtensible
    {
        private uint _noticeId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"noticeId", DataFormat = DataFormat.TwosComplement)]
        public uint noticeId
        {
            get { return _noticeId; }
            set { _noticeId = value; }
        }
        /// <summary>
        /// The list is created once and exposed without a setter, so protobuf-net fills it with Add
        /// when decoding. It therefore decodes as empty rather than null when absent. Decoding into
        /// an instance that already holds entries appends to them. An empty list writes nothing.
        /// </summary>
        private readonly List<string> _p = new List<string>();
        [ProtoMember(2, Name=@"p", DataFormat = DataFormat.Default)]
        public List<string> p
        {
            get { return _p; }
        }
  
        private readonly List<item_info> _attachments = new List<item_info>();
        /// <summary>
        /// Each item_info is written as its own length-delimited entry under field 3, in list
        /// order, so the decoded count and order match the sender's list.
        /// </summary>
        [ProtoMember(3, Name=@"attachments", DataFormat = DataFormat.Default)]
        public List<item_info> attachments
        {
            get { return _attachments; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Body holding a target uid and the ordered list of privateMailData entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mailContent_private")]
    public class mailContent_private : IExtensible
    {
        private int _targetUid;
        /// <summary>
        /// Signed int with TwosComplement is sign-extended to 64 bits before varint encoding, with
        /// no ZigZag step. So targetUid 1 takes one byte, but -1 takes ten.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"targetUid", DataFormat = DataFormat.TwosComplement)]
        public int targetUid
        {
            get { return _targetUid; }
            set { _targetUid = value; }
        }
        /// <summary>
        /// Read-only list filled in place on decode, like the other repeated fields; entries keep
        /// the order they were added in.
        /// </summary>
        private readonly List<privateMailData> _datas = new List<privateMailData>();
        [ProtoMember(2, Name=@"datas", DataFormat = DataFormat.Default)]
        public List<privateMailData> datas
        {
            get { return _datas; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One entry with a uid, a uint time and a text; it is used both inside mailContent_private and
    /// alone in privateMail_bc_ack.
    /// </summary>
    [Serializable, ProtoContract(Name = @"privateMailData")]
    public class privateMailData : IExtensible
    {
        private int _uid;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _msg = string.Empty;
        /// <summary>
        /// msg starts as the empty string, matching its DefaultValue. An unset message and one with
        /// empty text both omit field 3, and both decode to empty rather than null.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Body that is a single text field; an empty content encodes as zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mailContent_guild")]
    public class mailContent_guild : IExtensible
    {
        private string _content = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Broadcast holding raw mail bytes plus a list type. listType 0 is omitted, so a receiver
    /// cannot tell it from a missing value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mailInfo_bc_ack")]
    public class mailInfo_bc_ack : IExtensible
    {
        private byte[] _info = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        public byte[] info
        {
            get { return _info; }
            set { _info = value; }
        }
        private uint _listType;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"listType", DataFormat = DataFormat.TwosComplement)]
        public uint listType
        {
            get { return _listType; }
            set { _listType = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request naming the mail whose attachment is to be taken, by id only.
    /// </summary>
    [Serializable, ProtoContract(Name = @"getMailAttachment_req")]
    public class getMailAttachment_req : IExtensible
    {
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [Serializable, ProtoContract(Name = @"getMailAttachment_ack")]
    public class getMailAttachment_ack : IExtensible
    {
        private PBRetCode.ret_code _ret;
        /// <summary>
        /// ret is marked required, so it is written even when it holds the enum's zero value,
        /// unlike the optional fields here. The enum goes on the wire as a varint of its underlying
        /// integer.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request with a numeric type, a user name and text. All three are optional, so a request with
    /// every field at its default encodes as zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sendMail_req")]
    public class sendMail_req : IExtensible
    {
        private uint _type;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _userName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _content = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [Serializable, ProtoContract(Name = @"sendMail_ack")]
    public class sendMail_ack : IExtensible
    {
        private PBRetCode.ret_code _ret;
        /// <summary>
        /// Required like the other ret fields; mailId and time follow as optional fields 2 and 3
        /// and are dropped when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply request that points at an existing mail by id, not by user name, and carries the reply
    /// text.
    /// </summary>
    [Serializable, ProtoContract(Name = @"replyPrivateMail_req")]
    public class replyPrivateMail_req : IExtensible
    {
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private string _content = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Broadcast pairing a mail id with one privateMailData entry rather than the full list held in
    /// mailContent_private.
    /// </summary>
    [Serializable, ProtoContract(Name = @"privateMail_bc_ack")]
    public class privateMail_bc_ack : IExtensible
    {
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private privateMailData _mailData = null;
        /// <summary>
        /// Null mailData is not written, and a decoded message without field 2 leaves it null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"mailData", DataFormat = DataFormat.Default)]
        public privateMailData mailData
        {
            get { return _mailData; }
            set { _mailData = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request carrying only the id of the mail to delete.
    /// </summary>
    [Serializable, ProtoContract(Name = @"deleteMail_req")]
    public class deleteMail_req : IExtensible
    {
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [Serializable, ProtoContract(Name = @"deleteMail_ack")]
    public class deleteMail_ack : IExtensible
    {
        private PBRetCode.ret_code _ret;
        /// <summary>
        /// Always written because it is required; mailId after it is omitted when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request carrying the id of the mail to share.
    /// </summary>
    [Serializable, ProtoContract(Name = @"share_report_req")]
    public class share_report_req : IExtensible
    {
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [Serializable, ProtoContract(Name = @"share_report_ack")]
    public class share_report_ack : IExtensible
    {
        private PBRetCode.ret_code _ret;
        [ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private uint _mailId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private uint _overTime;
        /// <summary>
        /// Third optional field after ret and mailId; it is omitted when 0, so a reply without it
        /// decodes as overTime 0.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name=@"overTime", DataFormat = DataFormat.TwosComplement)]
        public uint overTime
        {
            get { return _overTime; }
            set { _overTime = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
