/*
 * Wraps a SocketClient and turns its connect, receive and error callbacks into NetMsgItem entries
 * on a queue, which DispactchMessage later drains to raise OnConnect or OnSocketError or to hand
 * packets to ProtoCommandDispatcher. Received bytes collect in a back buffer and are split into
 * packets by a big-endian 32-bit length at the start of each packet. Outgoing messages are wrapped
 * in NetworkPacket; chat requests pass through OnChat first, and loopback sends or sends while
 * disconnected are queued locally instead of reaching the socket.
 */
using UnityEngine;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System;
using System.Collections.Generic;

namespace GalvaTra
{
    public class NetConnector
    {
        public NetConnector(int bufferSize, int bufferCount = 100)
        {
            // Each handler wired here only enqueues a message; nothing is raised to subscribers
            // until DispactchMessage runs.
            m_client = new SocketClient(bufferSize, bufferCount);
            m_client.OnConnectEvent += new EventHandler<SocketEventArgs>(OnClientConnectEvent);
            m_client.OnReceiveEvent += new EventHandler<SocketEventArgs>(OnClientReceiveEvent);
            m_client.OnErrorEvent += new EventHandler<SocketEventArgs>(OnClientErrorEvent);
            m_client.OnCloseEvent += new EventHandler<SocketEventArgs>(OnClientCloseEvent);

            // Starts at 1, replacing the field initializer of 0; the Seqnum getter only reads it.
            m_seqnum = 1;
        }

        public event NetEventHandler OnSocketError;

        public event NetEventHandler OnConnect;

        public event ChatEventHandler OnChat;

        private SocketClient m_client;

        //网络连接X协议队列
        private NetMsgQueue m_msgqueue = new NetMsgQueue();

        //序列号发生器
        private short m_seqnum = 0;

        public short Seqnum
        {
            get
            {
                var seq = m_seqnum;
                return seq;
            }
        }

        /// <summary>
        /// Holds received bytes until a whole packet is present; 65536 is only the starting
        /// capacity, and the stream grows if more is written.
        /// </summary>
        private MemoryStream m_backBuffer = new MemoryStream(65536);

        public bool Connected { get { return m_client.Connected; } }
        /// <summary>
        /// True once SocketClient has an endpoint, whether or not the connection is established.
        /// </summary>
        public bool IsEndPointArrive { get { return ReferenceEquals(m_client.EndPoint, null) == false; } }
        public string SocketAddress { get { return m_client.IPString; } }
        private bool m_enable = true;
        /// <summary>
        /// While false, DispactchMessage returns at once and queued messages stay in the queue
        /// until it is set back to true.
        /// </summary>
        public bool Enable
        {
            get { return m_enable; }
            set
            {
                if (value == false)
                {

                }
                m_enable = value;
            }

        }

        public bool DataAvailable
        {
            get
            {
                return !m_msgqueue.Empty();
            }
        }

        public void Connect(string hostname, int port)
        {
            m_client.Connect(hostname, port);
        }

        /// <summary>
        /// Drops both queued messages and any partial packet bytes, so nothing from the old
        /// connection is dispatched afterwards.
        /// </summary>
        public void Close()
        {
            if (m_client != null)
            {
                m_client.Disconnect();
            }

            m_msgqueue.Clear();
            m_backBuffer.SetLength(0);
        }

        /// <summary>
        /// Clears only the partial packet bytes; messages already queued are kept and still
        /// dispatched.
        /// </summary>
        public void ReConnect()
        {
            m_backBuffer.SetLength(0);
            if (m_client != null)
            {
                m_client.ReConnect();
            }
        }

        /// <summary>
        /// Goes straight to SocketClient.SendSyn, skipping the chat filter, loopback and
        /// not-connected checks that Send applies.
        /// </summary>
        public void SendSyn(object msg)
        {
            m_client.SendSyn(new NetworkPacket(msg).Serialize());
        }

        /// <summary>
        /// 发送网络消息
        /// </summary>
        /// <param name="packet">网络包</param>
        private void Send(NetworkPacket packet, bool sendToMyself = false)
        {
            // A chat request is handed to OnChat first; a false return drops it, and with no
            // subscriber it is sent as usual.
            if (packet.ProtoClassName == "PBChat.chat_req")
            {
                if (OnChat != null)
                {
                    if (!OnChat(packet))
                    { return; }
                }
            }

            // Loopback: the packet is queued as incoming data and dispatched later as if it had
            // been received, without touching the socket.
            if (sendToMyself)
            {
                AddMsg(NetMsgType.MsgType_Data, packet);
            }
            else
            {
                if (!Connected)
                {
                    // Sending while disconnected does not throw here; a NotConnected error is
                    // queued and reaches OnSocketError on the next dispatch.
                    AddMsg(NetMsgType.MsgType_Error, null, new System.Net.Sockets.SocketException((int)SocketError.NotConnected));
                    return;
                }

                //增加协议记录
                Singleton<ProtoCommandDispatcher>.Instance.ScriptHandler.OnSendCommand(packet.ProtoClassName);

                // Only reached when connected and not looping back; the command name has already
                // been reported to the script handler.
                m_client.Send(packet.Serialize());
            }
        }

        public void Send(object msg, bool sendToMyself = false)
        {
            Send(new NetworkPacket(msg), sendToMyself);
        }
        /// <summary>
        /// Builds the packet from a message name and the raw bytes of the LuaStringBuffer, then
        /// follows the same path as the object overload.
        /// </summary>
        public void Send(string msgName, LuaStringBuffer buffer, bool sendToMyself = false)
        {
            Send(new NetworkPacket(msgName, buffer.buffer), sendToMyself);
        }

        /// <summary>
        /// The timeout, -1 by default, is passed to SocketClient unchanged; this and WaitSend do
        /// nothing when there is no client.
        /// </summary>
        public void WaitConnect(int timeout = -1)
        {
            if (m_client != null)
            {
                m_client.WaitConnect(timeout);
            }
        }

        public void WaitSend(int timeout = -1)
        {
            if (m_client != null)
            {
                m_client.WaitSend(timeout);
            }
        }

        #region socket event handler

        private void OnClientConnectEvent(object sender, SocketEventArgs e)
        {
            // Success becomes a Connected message; any other code is queued as an error, so
            // OnSocketError rather than OnConnect reports a failed connect.
            if (e.Error.SocketErrorCode == SocketError.Success)
            {
                AddMsg(NetMsgType.MsgType_Connected, null, e.Error);
            }
            else
            {
                AddMsg(NetMsgType.MsgType_Error, null, e.Error);
            }
        }

        private void OnClientErrorEvent(object sender, SocketEventArgs e)
        {
            AddMsg(NetMsgType.MsgType_Error, null, e.Error);
        }

        /// <summary>
        /// Close events queue nothing; only an empty receive queues a Shutdown error.
        /// </summary>
        private void OnClientCloseEvent(object sender, SocketEventArgs e)
        {
        }

        /// <summary>
        /// Skips when there is no exception or no subscriber; a successful connect still passes a
        /// SocketException, one whose code is Success.
        /// </summary>
        public void FireConnectEvent(SocketException ex)
        {
            if (ReferenceEquals(ex, null) || OnConnect == null)
            {
                return;
            }

            OnConnect(this, ex);
        }

        public void FireErrorEvent(SocketException ex)
        {
            if (ReferenceEquals(ex, null) == true || OnSocketError == null)
            {
                return;
            }

            OnSocketError(this, ex);
        }

        /// <summary>
        /// 接收网络数据包
        /// </summary>
        private void OnClientReceiveEvent(object sender, SocketEventArgs e)
        {
            if (!ReferenceEquals(e.Data, null) && e.Data.Length > 0)
            {
                // stack data
                m_backBuffer.Write(e.Data, 0, e.Data.Length);

                // Loops so that one receive holding several packets yields several messages; it
                // stops when fewer bytes than a header remain or the next packet is incomplete.
                while (m_backBuffer.Length >= NetworkPacket.PackHeaderLength)
                {
                    var currData = m_backBuffer.ToArray();
                    // The first four bytes give the whole packet length, counted from the start of
                    // the length field; bytes 00 00 00 0A mean a 10-byte packet, so 10 bytes are
                    // consumed and the rest stays buffered.
                    var pkgSize = BigEndianUIntHelper.ParseToUInt32(currData, 0);

                    // A zero length could never advance the buffer, so every buffered byte is
                    // dropped and a ProtocolNotSupported error is queued.
                    if (pkgSize == 0)
                    {
                        m_backBuffer.SetLength(0);
                        AddMsg(NetMsgType.MsgType_Error, null, new System.Net.Sockets.SocketException((int)SocketError.ProtocolNotSupported));
                        break;
                    }

                    // Incomplete packet: the bytes are kept and the next receive appends the rest.
                    if (pkgSize > (uint)currData.Length)
                    {
                        break;
                    }

                    var pkg = NetworkPacket.UnSerialize(currData);

                    // A null result leaves the buffer as it is and stops the loop until more data
                    // arrives.
                    if (pkg == null)
                    {
                        break;
                    }
                    // trancate data
                    pkg.UnSerialize();
                    AddMsg(NetMsgType.MsgType_Data, pkg);
                    // Rewrites the stream with only the bytes after this packet: 25 buffered bytes
                    // and a pkgSize of 10 leave 15 bytes taken from offset 10, with the position
                    // at 15 so the next write appends.
                    m_backBuffer.Seek(0, SeekOrigin.Begin);
                    var remainSize = currData.Length - pkgSize;
                    m_backBuffer.SetLength(remainSize);
                    m_backBuffer.Write(currData, (int)pkgSize, (int)remainSize);
                }
            }
            else
            {
                // Null or zero-length data is taken as the peer shutting down and queued as a
                // Shutdown error.
                AddMsg(NetMsgType.MsgType_Error, null, new System.Net.Sockets.SocketException((int)SocketError.Shutdown));
            }
        }

        /// <summary>
        /// Queues a message with no error attached, as used for received and loopback data.
        /// </summary>
        private void AddMsg(NetMsgType type, NetworkPacket np)
        {
            NetMsgItem item = new NetMsgItem();

            item.Type = type;
            item.Np = np;
            m_msgqueue.Put(item);
        }
        private void AddMsg(NetMsgType type, NetworkPacket np, System.Net.Sockets.SocketException error)
        {
            NetMsgItem item = new NetMsgItem();

            item.Type = type;
            item.Np = np;
            item.Error = error;
            m_msgqueue.Put(item);
        }

        /// <summary>
        /// 主线程分发消息,分发时严禁有错误 DISPATCHER
        /// </summary>
        public void DispactchMessage()
        {
            if (!m_enable) return;
            // Drains every message queued so far in one call, in arrival order.
            while (!m_msgqueue.Empty())
            {
                var item = (NetMsgItem)m_msgqueue.Get();

                if (ReferenceEquals(item, null))
                {
                    continue;
                }

                if (item.Type == NetMsgType.MsgType_Data)
                {
                    var pkg = item.Np;

                    if (ReferenceEquals(pkg, null))
                    {
                        continue;
                    }

                    // Loopback packets reach this point without the UnSerialize call made for
                    // received packets in OnClientReceiveEvent.
                    pkg.UnSerialize();

                    Singleton<ProtoCommandDispatcher>.Instance.FireMessage(pkg);
                }
                else if (item.Type == NetMsgType.MsgType_Error)
                {
                    // Error and Connected items pass on their SocketException; both Fire methods
                    // ignore a null one.
                    FireErrorEvent(item.Error);
                }
                else if (item.Type == NetMsgType.MsgType_Connected)
                {
                    FireConnectEvent(item.Error);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// One queued event: its kind, the packet for data messages, and the SocketException for errors
    /// and connect results.
    /// </summary>
    public class NetMsgItem
    {
        private NetMsgType type;
        private NetworkPacket np;
        private SocketException error;

        /// <summary>
        /// New pops a returned item when one exists, otherwise allocates; a reused item keeps its
        /// previous Type, Np and Error, so callers must set all three.
        /// </summary>
        private static Stack<NetMsgItem> pool = new Stack<NetMsgItem>();
        public static NetMsgItem New()
        {
            if (pool.Count > 0)
            {
                return pool.Pop();
            }
            return new NetMsgItem();
        }

        public static void Delete(NetMsgItem item)
        {
            pool.Push(item);
        }
        public static void Clear()
        {
            pool.Clear();
        }

        /// <summary>
        /// Gets or sets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        public NetMsgType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Gets or sets the np.
        /// </summary>
        /// <value>The np.</value>
        public NetworkPacket Np
        {
            get { return this.np; }
            set { this.np = value; }
        }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>The error.</value>
        public SocketException Error
        {
            get { return this.error; }
            set { this.error = value; }
        }

    }
}
