/*
 * Fans each incoming packet out to every registered C# command handler and then to one script
 * handler. Handlers are initialised as they are added. The script handler always gets the body
 * with its 32-byte name field still in front, rebuilt through a serialize-and-parse round trip
 * when the packet was built from an object.
 */
using System.Collections.Generic;

namespace GalvaTra
{
    /// <summary>
    /// 协议分发器
    /// </summary>
    public class ProtoCommandDispatcher : Singleton<ProtoCommandDispatcher>
    {
        //消息处理器列表
        private List<CommandHandlerBase> _CommandHandlers = new List<CommandHandlerBase>();

        //当前激活Lua处理器
        private ScriptCommandHandle _LuaCommandHandler;

        public ProtoCommandDispatcher()
            : base()
        { }

        public override void OnInit()
        {
            // Runs through Singleton Create and Init, so the script handler exists only after
            // Create; ScriptHandler can replace it or set it to null later.
            _LuaCommandHandler = new LuaCommandHandler();
        }

        public override void OnTerminate()
        {
            Clear();
        }

        public ScriptCommandHandle ScriptHandler
        {
            get { return _LuaCommandHandler; }
            set { _LuaCommandHandler = value; }
        }

        /// <summary>
        /// 添加命令处理器
        /// </summary>
        /// <param name="handler"></param>
        public void AddCommandHandle(CommandHandlerBase handler)
        {
            // Init fills the handler's message map before it can receive anything.
            handler.Init();

            _CommandHandlers.Add(handler);
        }

        /// <summary>
        /// 创建对应类型的patchcommand
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public T AddCommandHandle<T>() where T : CommandHandlerBase, new()
        {
            T ret = new T();
            // Adds to the global instance rather than to this object, so Create must already have
            // run.
            Singleton<ProtoCommandDispatcher>.Instance.AddCommandHandle(ret);

            return ret;
        }

        /// <summary>
        /// 清理处理消息(用于测试消息)
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < _CommandHandlers.Count; i++)
            {
                _CommandHandlers[i].Clear();
            }

            // Each handler's map is emptied before the list is dropped, so a handler kept
            // elsewhere answers no message until Init runs again.
            _CommandHandlers.Clear();
        }
        
        /// <summary>
        /// 消息分发，在哪分发
        /// 1,也许是网络线程 这样需要注意命令的线程安全
        /// 2,可能是循环之间 这样需要自己清理消息队列
        /// </summary>
        /// <param name="msg"></param>
        public void FireMessage(NetworkPacket msg)
        {
            if (msg == null)
            {
                return;
            }

            bool backBoolean = false;

            //------------C#-----------
            for (int i = 0; i < _CommandHandlers.Count; i++)
            {
                // Every handler sees every packet, and each ignores names it did not register.
                _CommandHandlers[i].Handler(msg);
            }

            //------------Lua-----------
            if (_LuaCommandHandler != null)
            {
                if (msg.RawData != null)
                {
                    backBoolean = _LuaCommandHandler.FirMessage(msg.RawData, NetworkPacket.C_ClassNameSize);
                }
                else
                {
                    // A packet built from an object has no RawData, so it is encoded and parsed
                    // back to obtain the name-prefixed body.
                    backBoolean = _LuaCommandHandler.FirMessage(NetworkPacket.UnSerialize(msg.Serialize()).RawData,NetworkPacket.C_ClassNameSize);
                }
            }
        }
    }
}
