/*
 * Maps packet names to handler delegates: a subclass fills the map in RegisterMessage when Init
 * runs, and Handler looks up each incoming packet by its ProtoClassName and calls the match,
 * ignoring names with no entry.
 */
using System.Collections.Generic;

namespace GalvaTra
{
    //消息处理基类
    public class CommandHandlerBase
    {
        protected Dictionary<string, MessageHandler> _messageMap = new Dictionary<string, MessageHandler>();

        protected delegate void MessageHandler(NetworkPacket pack);

        public CommandHandlerBase()
        {
        }

        public void Init()
        {
            RegisterMessage();
        }

        protected virtual void RegisterMessage()
        {

        }

        public void Clear()
        {
            _messageMap.Clear();
        }

        protected void Register(string msg, MessageHandler handler)
        {
            // A duplicate name keeps the first handler registered; later ones are silently
            // dropped.
            if (!_messageMap.ContainsKey(msg))
            {
                _messageMap.Add(msg, handler);
            }
        }

        public void Handler(NetworkPacket pack)
        {
            MessageHandler handler;
            if (_messageMap.TryGetValue(pack.ProtoClassName, out handler))
            {
                handler(pack);
            }
        }
    }
}
