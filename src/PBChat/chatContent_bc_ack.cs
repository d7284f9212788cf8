/*
 * Describes a chat message as a protobuf-net contract. Field 1 holds a nested chatInfo, and field
 * 2 holds a chat_type enum encoded as a varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBChat {
    [Serializable]
    [ProtoContract(Name = "chatContent_bc_ack")]
    public class chatContent_bc_ack : IExtensible {
        private chatInfo _chatInfos;
        /// <summary>
        /// This starts at chat_world to match the DefaultValue below. A chat_world value is left
        /// off the wire, and a message without field 2 reads back as chat_world because the
        /// initializer runs in the constructor.
        /// </summary>
        private chat_type _chatType = chat_type.chat_world;
        private IExtension extensionObject;

        public chatContent_bc_ack() {}

        [ProtoMember(1, IsRequired = false, Name = "chatInfos", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public chatInfo chatInfos {
            get { return _chatInfos; }
            set { _chatInfos = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "chatType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(chat_type.chat_world)]
        public chat_type chatType {
            get { return _chatType; }
            set { _chatType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
