/*
 * A plain FIFO of NetMsgItem entries, filled by NetConnector's socket callbacks and drained by
 * DispactchMessage; it does no locking of its own.
 */
using System.Collections.Generic;

namespace GalvaTra
{
    public class NetMsgQueue
    {
        private Queue<NetMsgItem> m_msgQueue = new Queue<NetMsgItem>();

        public void Clear()
        {
            m_msgQueue.Clear();
        }

        /// <summary>
        /// 加入消息的操作，只允许在网络IO线程调用
        /// </summary>
        /// <param name="msg"></param>
        public void Put(NetMsgItem msg)
        {
            m_msgQueue.Enqueue(msg);
        }

        public bool Empty()
        {
            return m_msgQueue.Count == 0;
        }

        /// <summary>
        /// Dequeue throws on an empty queue, so callers check Empty first.
        /// </summary>
        public NetMsgItem Get()
        {
            return m_msgQueue.Dequeue();
        }
    }
}
