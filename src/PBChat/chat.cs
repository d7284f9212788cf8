/*
 * Declares protobuf-net messages for chat. These include a history request and reply, a send
 * request and acknowledgement, a chatInfo envelope, and several payload shapes for help,
 * recruitment, system, user and report-sharing messages. oldChats_ack returns a list of chatInfo,
 * and chat_req carries one. Each chatInfo pairs a chat_msg_type with a content byte array. No
 * field in this namespace references the payload classes, so the envelope carries a message body
 * only as those raw bytes. Every class is a plain data holder whose wire layout comes from its
 * attributes, plus an extension store that keeps fields with unknown tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace PBChat
{
    /// <summary>
    /// History request naming one channel. chatType is its only declared field.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "oldChats_req")]
    public class oldChats_req : IExtensible
    {
        /// <summary>
        /// The initializer and DefaultValue both say chat_world, so a fresh request writes no bytes
        /// for tag 1. Reading a request with tag 1 absent also yields chat_world. If the two ever
        /// disagree, a value equal to the DefaultValue is skipped on write and then reads back as
        /// the initializer's value.
        /// </summary>
        private chat_type _chatType = chat_type.chat_world;
        [DefaultValue(chat_type.chat_world)]
        [ProtoMember(1, IsRequired = false, Name = "chatType", DataFormat = DataFormat.TwosComplement)]
        public chat_type chatType
        {
            get { return _chatType; }
            set { _chatType = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Returns the lazily created store of unknown wire fields. It is created only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// History reply: any number of chatInfo entries, plus the channel and a counter.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "oldChats_ack")]
    public class oldChats_ack : IExtensible
    {
        /// <summary>
        /// This list is readonly and has no setter. protobuf-net adds to it during a read, so after
        /// deserialization it is never null: an empty list writes nothing and reads back empty.
        /// Entries keep the order in which they appear on the wire.
        /// </summary>
        private readonly List<chatInfo> _chatInfos = new List<chatInfo>();
        [ProtoMember(1, Name = "chatInfos", DataFormat = DataFormat.Default)]
        public List<chatInfo> chatInfos
        {
            get { return _chatInfos; }
        }
        private chat_type _chatType = chat_type.chat_world;
        [DefaultValue(chat_type.chat_world)]
        [ProtoMember(2, IsRequired = false, Name = "chatType", DataFormat = DataFormat.TwosComplement)]
        public chat_type chatType
        {
            get { return _chatType; }
            set { _chatType = value; }
        }
        /// <summary>
        /// An unsigned varint that is omitted when zero. The same field name and tag 3 also appear
        /// in chat_ack.
        /// </summary>
        private uint _feelSayCount;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = "feelSayCount", DataFormat = DataFormat.TwosComplement)]
        public uint feelSayCount
        {
            get { return _feelSayCount; }
            set { _feelSayCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Help entry holding two strings, several unsigned fields and a list of player ids.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "island_help")]
    public class island_help : IExtensible
    {
        /// <summary>
        /// Starts as an empty string, matching DefaultValue(""), so an unset name writes nothing
        /// and reads back as "" instead of null.
        /// </summary>
        private string _userName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = "userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private uint _title;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = "title", DataFormat = DataFormat.TwosComplement)]
        public uint title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _islandId = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = "islandId", DataFormat = DataFormat.Default)]
        public string islandId
        {
            get { return _islandId; }
            set { _islandId = value; }
        }
        private uint _objectId;
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = "objectId", DataFormat = DataFormat.TwosComplement)]
        public uint objectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }
        /// <summary>
        /// A repeated uint without IsPacked, so each id is written with its own tag. For example,
        /// three ids produce three tag-5 varint records rather than one length-prefixed block. The
        /// list is readonly and is filled in place on read.
        /// </summary>
        private readonly List<uint> _playersId = new List<uint>();
        [ProtoMember(5, Name = "playersId", DataFormat = DataFormat.TwosComplement)]
        public List<uint> playersId
        {
            get { return _playersId; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Tag 7 comes after the list at tag 5. Tag order, not declaration order, is what the wire
        /// relies on.
        /// </summary>
        private uint _uid;
        [DefaultValue(default(uint))]
        [ProtoMember(7, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Recruitment entry: a name, an id and a time value, each omitted when empty or zero.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "guild_recruit")]
    public class guild_recruit : IExtensible
    {
        private string _guildName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = "guildName", DataFormat = DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private uint _guildId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = "guildId", DataFormat = DataFormat.TwosComplement)]
        public uint guildId
        {
            get { return _guildId; }
            set { _guildId = value; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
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
    /// System entry: a signed content id, a time value and a list of string arguments.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "system_chat")]
    public class system_chat : IExtensible
    {
        /// <summary>
        /// A signed int encoded as a plain two's-complement varint. Zero is omitted, small positive
        /// values take one byte, and a negative value such as -1 takes ten bytes.
        /// </summary>
        private int _contentId;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = "contentId", DataFormat = DataFormat.TwosComplement)]
        public int contentId
        {
            get { return _contentId; }
            set { _contentId = value; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Repeated strings, each written under tag 3 in list order. The list is readonly and is
        /// filled by Add during a read.
        /// </summary>
        private readonly List<string> _msgDatas = new List<string>();
        [ProtoMember(3, Name = "msgDatas", DataFormat = DataFormat.Default)]
        public List<string> msgDatas
        {
            get { return _msgDatas; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// User message: a signed sender id, a name, the text and a time value.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "user_chat")]
    public class user_chat : IExtensible
    {
        /// <summary>
        /// Declared as int here, while user_help and card_help declare uid as uint. Both use the
        /// same varint wire form, but this property cannot hold values above int.MaxValue.
        /// </summary>
        private int _uid;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _userName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = "userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _msg = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = "msg", DataFormat = DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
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
    /// Report-share entry: a report id, two names, a flag and a time value.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "share_report_chat")]
    public class share_report_chat : IExtensible
    {
        private uint _reportId;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = "reportId", DataFormat = DataFormat.TwosComplement)]
        public uint reportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }
        private string _userName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = "userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        /// <summary>
        /// Encoded as a varint: true is written as 1, and false is the default and is omitted
        /// entirely.
        /// </summary>
        private bool _isAttack;
        [DefaultValue(default(bool))]
        [ProtoMember(3, IsRequired = false, Name = "isAttack", DataFormat = DataFormat.Default)]
        public bool isAttack
        {
            get { return _isAttack; }
            set { _isAttack = value; }
        }
        private string _targetName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = "targetName", DataFormat = DataFormat.Default)]
        public string targetName
        {
            get { return _targetName; }
            set { _targetName = value; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(5, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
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
    /// Helper record: an id, a name and a count. card_help holds a list of these as nested
    /// messages.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "user_help")]
    public class user_help : IExtensible
    {
        private uint _uid;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _userName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = "userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private uint _count;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Card help entry with the same leading shape as island_help (name, title), plus level, item
    /// id, a list of helpers, time and uid.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "card_help")]
    public class card_help : IExtensible
    {
        private string _userName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = "userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private uint _title;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = "title", DataFormat = DataFormat.TwosComplement)]
        public uint title
        {
            get { return _title; }
            set { _title = value; }
        }
        private uint _level;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _itemId;
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = "itemId", DataFormat = DataFormat.TwosComplement)]
        public uint itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Each helper is written as a length-prefixed nested user_help under tag 5. For example,
        /// two helpers give two separate tag-5 records, and reading appends them to this readonly
        /// list in order.
        /// </summary>
        private readonly List<user_help> _players = new List<user_help>();
        [ProtoMember(5, Name = "players", DataFormat = DataFormat.Default)]
        public List<user_help> players
        {
            get { return _players; }
        }
        private uint _time;
        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name = "time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }
        private uint _uid;
        [DefaultValue(default(uint))]
        [ProtoMember(7, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The chat envelope used by both oldChats_ack and chat_req. It holds a message-type value and
    /// the body as raw bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "chatInfo")]
    public class chatInfo : IExtensible
    {
        /// <summary>
        /// The initializer and DefaultValue agree on chat_system, so that value is never written.
        /// An envelope read without tag 1 reports chat_system.
        /// </summary>
        private chat_msg_type _chatMsgType = chat_msg_type.chat_system;
        [DefaultValue(chat_msg_type.chat_system)]
        [ProtoMember(1, IsRequired = false, Name = "chatMsgType", DataFormat = DataFormat.TwosComplement)]
        public chat_msg_type chatMsgType
        {
            get { return _chatMsgType; }
            set { _chatMsgType = value; }
        }
        /// <summary>
        /// Null by default and left off the wire while null. Nothing in these classes parses it, so
        /// a reader decodes it on its own, using chatMsgType, the envelope's other field, to pick
        /// the format. After reading an envelope without tag 2, it stays null.
        /// </summary>
        private byte[] _content;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = "content", DataFormat = DataFormat.Default)]
        public byte[] content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Send request: the target channel plus a single chatInfo envelope.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "chat_req")]
    public class chat_req : IExtensible
    {
        private chat_type _chatType = chat_type.chat_world;
        [DefaultValue(chat_type.chat_world)]
        [ProtoMember(1, IsRequired = false, Name = "chatType", DataFormat = DataFormat.TwosComplement)]
        public chat_type chatType
        {
            get { return _chatType; }
            set { _chatType = value; }
        }
        /// <summary>
        /// Null until assigned and not written while null, so a request read without tag 2 has no
        /// message and must be checked before use.
        /// </summary>
        private chatInfo _chatMsg;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = "chatMsg", DataFormat = DataFormat.Default)]
        public chatInfo chatMsg
        {
            get { return _chatMsg; }
            set { _chatMsg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Send acknowledgement: a result code, the channel and a counter.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "chat_ack")]
    public class chat_ack : IExtensible
    {
        /// <summary>
        /// This field has no initializer, unlike chatType, so a new instance starts at the enum's
        /// zero value. It is left off the wire only when it equals er_none.
        /// </summary>
        private PBRetCode.ret_code _ret;
        [DefaultValue(PBRetCode.ret_code.er_none)]
        [ProtoMember(1, IsRequired = false, Name = "ret", DataFormat = DataFormat.TwosComplement)]
        public PBRetCode.ret_code ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private chat_type _chatType = chat_type.chat_world;
        [DefaultValue(chat_type.chat_world)]
        [ProtoMember(2, IsRequired = false, Name = "chatType", DataFormat = DataFormat.TwosComplement)]
        public chat_type chatType
        {
            get { return _chatType; }
            set { _chatType = value; }
        }
        private uint _feelSayCount;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = "feelSayCount", DataFormat = DataFormat.TwosComplement)]
        public uint feelSayCount
        {
            get { return _feelSayCount; }
            set { _feelSayCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
