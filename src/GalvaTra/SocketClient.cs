/*
 * Asynchronous TCP client built on SocketAsyncEventArgs that reports everything through events.
 * Connect resolves the host and starts a connect. OnConnect records the local address, raises the
 * connect event with code 0, releases WaitConnect and starts the receive loop, which copies each
 * chunk out of a pooled buffer, raises the receive event and posts the next receive. Send counts
 * outstanding sends so that WaitSend can block until they finish. Failures and a zero-byte receive
 * end in ProcessError and an event. lock(this) guards replacing the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;

namespace GalvaTra
{
    // Socket连接宕机后，必须重设Client连接点，否则Client进入死循环  

    internal sealed class SocketClient : IDisposable
    {
        /// <summary>
        /// Replaced on every Connect and ReConnect; connect completions compare their UserToken
        /// against it to ignore sockets that have been replaced.
        /// </summary>
        private Socket m_clientSocket; 
        /// <summary>
        /// Tracks the latest connect attempt so the next Connect or ReConnect can close its socket;
        /// Disconnect sets it to null.
        /// </summary>
        private SocketAsyncEventArgs connectEventArgs;
        //Socket连接端点
        private IPEndPoint m_hostEndPoint;

        /// <summary>
        /// Local endpoint in serialized form, captured after a successful connect and read by
        /// IPString.
        /// </summary>
        private SocketAddress m_adress;

        //MonoDevelop有Bug所以先用System.Threading.Event代替
        private AutoResetEvent autoConnectEvent = new AutoResetEvent(false);

        //索引为0的Sendhandler，索引为1的是Receivehandler
        private AutoResetEvent[] autoSendReceiveEvents
            = new AutoResetEvent[]
        {
                new AutoResetEvent(false),
                new AutoResetEvent(false),
        };

        /// <summary>
        /// Count of sends started but not yet completed. It is raised before SendAsync, lowered in
        /// ProcessSend and read by WaitSend.
        /// </summary>
        private long sendingCount;

        //内存
        private BufferManager m_bufferMgr;
        #region Events

        public event EventHandler<SocketEventArgs> OnConnectEvent;
        public event EventHandler<SocketEventArgs> OnCloseEvent;
        public event EventHandler<SocketEventArgs> OnSendEvent;
        public event EventHandler<SocketEventArgs> OnReceiveEvent;
        public event EventHandler<SocketEventArgs> OnErrorEvent;

        private void FireConnectEvent(SocketEventArgs e)
        {
            if (OnConnectEvent != null)
            {
                OnConnectEvent(this, e);
            }
        }

        private void FireCloseEvent(SocketEventArgs e)
        {
            if (OnCloseEvent != null)
            {
                OnCloseEvent(this, e);
            }
        }

        private void FireSendEvent(SocketEventArgs e)
        {
            if (OnSendEvent != null)
            {
                OnSendEvent(this, e);
            }
        }

        private void FireReceiveEvent(SocketEventArgs e)
        {
            if (OnReceiveEvent != null)
            {
                OnReceiveEvent(this, e);
            }
        }

        /// <summary>
        /// The args object is built only when a listener is attached.
        /// </summary>
        private void FireErrorEvent(SocketException ex)
        {
            if (OnErrorEvent != null)
            {
                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = ex;
                OnErrorEvent(this, eventArgs);
            }
        }

        #endregion
        #region Public properties

        public IPEndPoint EndPoint
        {
            get { return m_hostEndPoint; }
        }

        /// <summary>
        /// False before the first Connect and once the socket has been closed.
        /// </summary>
        public bool Connected
        {
            get { return m_clientSocket != null && m_clientSocket.Connected; }
        }

        public Socket InternalSocket
        {
            get { return m_clientSocket; }
        }

        public string IPString
        {
            get 
            {
                if (m_clientSocket == null)
                {
                    return string.Empty;
                }
                else
                { 
                    String host = string.Empty;
                    if (m_adress != null && m_adress.Size >= 8)
                    {
                        host = m_adress[4].ToString();
                        for (int i = 5; i < 8; i++)
                        {
                            host = host + "." + m_adress[i];
                        }
                    }
                    return host;
                }
            }
        }

        #endregion
        #region Constructors

        internal SocketClient(int bufferSize, int buffCount = 200)
        {
            // One pool of bufferSize × buffCount bytes, handed out in bufferSize slices; for
            // example 4096 × 200 gives 819,200 bytes.
            m_bufferMgr = new BufferManager(bufferSize * buffCount, bufferSize);
            m_bufferMgr.InitBuffer();
        }

        #endregion
        #region Internal methods

        internal void Connect(string hostName, int port)
        {
            try
            {
                // The lock keeps a concurrent ReConnect, Disconnect or connect completion from
                // seeing a half-replaced socket.
                lock (this)
                {
                    //connecting and post receive and it will fire event and clean object
                    if (connectEventArgs != null)
                    {
                        //internal socket
                        Socket socket = connectEventArgs.UserToken as Socket;
                        if (socket != null)
                        {
                            // Closes the socket of any previous attempt, whether it is still
                            // connecting or already connected, before it is replaced.
                            socket.Close();
                        }
                    }

                    m_clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    m_clientSocket.SendTimeout = 10000; //10s

                    IPAddress ipAddress = new IPAddress(0);
                    //允许ip地址直接解析
                    if (!IPAddress.TryParse(hostName, out ipAddress))
                    {
                        // Dns.GetHostEntry blocks the calling thread. The last IPv4 address
                        // returned is used, and a host with no IPv4 address is reported as
                        // HostNotFound.
                        IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
                        IPAddress[] addresses = hostEntry.AddressList;
                        ipAddress = Array.FindLast(addresses, a => a.AddressFamily == AddressFamily.InterNetwork);
                        if (ipAddress == null)
                        {
                            throw new SocketException((int)SocketError.HostNotFound);
                        }
                    }

                    //构建远端IP
                    m_hostEndPoint = new IPEndPoint(ipAddress, port);

                    // A fresh args object per attempt, tagged with its socket, lets OnConnect tell
                    // completions of a replaced socket apart.
                    connectEventArgs = new SocketAsyncEventArgs();
                    connectEventArgs.UserToken = m_clientSocket;
                    connectEventArgs.RemoteEndPoint = m_hostEndPoint;
                    connectEventArgs.Completed += OnConnect;

                    //connect with a new thread
                    if (!m_clientSocket.ConnectAsync(connectEventArgs))
                    {
                        //sync ans cancel will not run this
                        OnConnect(m_clientSocket, connectEventArgs);
                    }
                }

            }
            catch (SocketException e)
            {
                // Any SocketException, whether from DNS or from the socket, still releases
                // WaitConnect and reaches listeners as a connect event carrying the error code.
                UnityEngine.Debug.LogWarning("mylog:" + e.ToString());
                autoConnectEvent.Set();
                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = new SocketException(e.ErrorCode);
                FireConnectEvent(eventArgs);
            }
        }

        internal void ReConnect()
        {
            lock (this)
            {
                //说白了只重建socket而已
                if (connectEventArgs != null)
                {
                    Socket socket = connectEventArgs.UserToken as Socket;
                    if (socket != null && socket.Connected)//连接中有个NULL异常
                    {
                        socket.Close();
                    }
                }

                // Needs a prior Connect because it reuses the stored endpoint; the old socket is
                // closed only if it still reports Connected.
                m_clientSocket = new Socket(m_hostEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                //2s failed
                m_clientSocket.SendTimeout = 2000;

                UnityEngine.Debug.LogWarning("reconnect to " + m_hostEndPoint.ToString());
                connectEventArgs = new SocketAsyncEventArgs();
                connectEventArgs.UserToken = m_clientSocket;
                connectEventArgs.RemoteEndPoint = m_hostEndPoint;
                connectEventArgs.Completed += OnConnect;

                if (!m_clientSocket.ConnectAsync(connectEventArgs))
                {
                    OnConnect(m_clientSocket, connectEventArgs);
                }
            }
        }
        /// <summary>
        /// 等待异步连接的结果
        /// </summary>
        /// <param name="timeout"></param>
        internal void WaitConnect(int timeout = Timeout.Infinite)
        {
            //等待消息
            //MonoDevelop有Bug所以用System.Threading.Event代替
            autoConnectEvent.WaitOne(timeout);
        }

        /// <summary>
        /// 供异步Socket发送数据调用
        /// </summary>
        /// <param name="buf"></param>
        internal void Send(byte[] buf)
        {
            // Each send gets its own args object over the caller's array, so buf must stay
            // unchanged until the send completes.
            SocketAsyncEventArgs socketAsyncData = new SocketAsyncEventArgs();
            socketAsyncData.UserToken = m_clientSocket;
            socketAsyncData.SetBuffer(buf, 0, buf.Length);
            socketAsyncData.Completed += IOCompleted;

            // Counting before SendAsync means WaitSend cannot see zero while this send is still in
            // flight.
            Interlocked.Increment(ref sendingCount);

            //SendAsync Returns:
            //true if the I/O operation is pending. The SocketAsyncEventArgs.Completed event on the e parameter will be raised upon completion of the operation.
            //false if the I/O operation completed synchronously.The SocketAsyncEventArgs.Completed event on the e parameter will not be raised and the e object passed as a parameter may be examined immediately after the method call returns to retrieve the result of the operation.
            if (!m_clientSocket.SendAsync(socketAsyncData))
            {
                IOCompleted(m_clientSocket, socketAsyncData);
            }
        }

        internal void SendSyn(byte[] buf)
        {
            //没有回调的阻塞发送发送不出去的情况下在阻塞队列等待，所以在非活动线程使用
            SocketError errorCode;
            //等待时间
            m_clientSocket.Send(buf, 0, buf.Length, SocketFlags.None, out errorCode);
            // A failed blocking send is reported as a connect event carrying the socket error and
            // releases any WaitConnect; nothing is retried.
            if (errorCode != SocketError.Success)
            {

                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = new SocketException((int)errorCode);
                FireConnectEvent(eventArgs);

                //使connect线程结束
                autoConnectEvent.Set();
                return;
            }
        }

        /// <summary>
        /// 等待消息发送完毕，判定有消息后消息计数器为0
        /// </summary>
        /// <param name="timeout"></param>
        internal void WaitSend(int timeout = Timeout.Infinite)
        {
            while (true)
            {
                // Every completed send sets this event once, and the loop keeps waiting until a
                // wake-up finds no sends outstanding. If no completion signals, it waits for the
                // timeout, which is forever by default.
                bool result = autoSendReceiveEvents[0].WaitOne(timeout);

                if (result && 0 >= Interlocked.Read(ref sendingCount))
                {
                    break;
                }
                else if (!result)
                {
                        //超时断开连接
                        return;
                }
            }
        }

        internal void Disconnect()
        {

            lock (this)
            {
                //使客户端主动断开
                if (m_clientSocket != null)
                {
                    // m_clientSocket stays set, so Connected reads false instead of failing on
                    // null. Clearing connectEventArgs leaves the next Connect no earlier attempt
                    // to close.
                    m_clientSocket.Close();
                    connectEventArgs = null;
                }
            }
        }

        #endregion
        #region Private methods
        /// <summary>
        /// 连接方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnConnect(object sender, SocketAsyncEventArgs e)
        {
            SocketError error = e.SocketError;
            // A failed connect is reported before the lock and the stale-socket check, so any
            // failure reaches listeners and releases WaitConnect.
            if (error != SocketError.Success)
            {
                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = new SocketException((int)error);
                FireConnectEvent(eventArgs);
                autoConnectEvent.Set();
                return;
            }

            lock (this)
            {
                // A completion for a socket that has since been replaced is ignored.
                if (e.UserToken != m_clientSocket)
                {
                    return;
                }
                m_adress = m_clientSocket.LocalEndPoint.Serialize();
            }

            //首次连接才发connect返回
            SocketEventArgs e2 = new SocketEventArgs();
            // An error code of 0 is how connect-event listeners recognise success; failures carry
            // the socket error instead.
            e2.Error = new SocketException(0);
            FireConnectEvent(e2);

            //使connect线程结束(放在了这里，2014-10-23)
            autoConnectEvent.Set();

            // The receive loop starts only after the connect event has been raised, so its
            // listeners have already run before any receive event fires.
            PostReceive();

        }

        void PostReceive()
        {
            SocketAsyncEventArgs e = new SocketAsyncEventArgs();
            e.UserToken = m_clientSocket;

            // With no free pool slice the receive loop cannot continue, so the client reports an
            // error and disconnects.
            if (!m_bufferMgr.SetBuffer(e))
            {
                FireErrorEvent(new SocketException(8));
                Disconnect();
                return;
            }

            e.Completed += IOCompleted;
            lock (this)
            {
                // The lock keeps Connect or ReConnect from swapping m_clientSocket between reading
                // it and starting the receive. A synchronous completion is processed inline, and
                // that processing posts the next receive itself.
                if (!m_clientSocket.ReceiveAsync(e))
                {
                    IOCompleted(m_clientSocket, e);
                }
            }
        }

        private void IOCompleted(object sender, SocketAsyncEventArgs e)
        {
            // Only Receive and Send are posted by this class; any other operation throws.
            switch (e.LastOperation)
            {
                case SocketAsyncOperation.Receive:
                    ProcessReceive(e);
                    break;
                //异步发送成功才会触发这里
                case SocketAsyncOperation.Send:
                    ProcessSend(e);
                    break;
                case SocketAsyncOperation.ReceiveFrom:
                case SocketAsyncOperation.ReceiveMessageFrom:
                default:
                    throw new ArgumentException(
                        "The last operation completed on the socket was not a receive or send");
            }

        }

        private void ProcessSend(SocketAsyncEventArgs e)
        {
            // The count is lowered and the event set before anything else, so WaitSend is released
            // whatever the outcome of this send.
            Interlocked.Decrement(ref sendingCount);

            //修改了此种写法,将接收和发送拆分为不同的Set
            autoSendReceiveEvents[0].Set();

            m_bufferMgr.FreeBuffer(e);

            if (e.SocketError == SocketError.Success)
            {
                //作用不大?
                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = new SocketException(0);
                FireSendEvent(eventArgs);
            }
            else
            {
                //服务器端主动关闭的原因BUG不在这，可能的原因在服务器端连接Socket池？
                //魅族手机上听到服务器关闭消息，客户端发送消息会到这里 ↑
                //魅族手机等一会客户端会错误提示认为网络关闭
                ProcessError(e);
            }
        }

        private void ProcessReceive(SocketAsyncEventArgs e)
        {
            //通知阻塞线程已接收完毕
            autoSendReceiveEvents[1].Set();

            //客户端延迟3s关闭会报错 e.SocketError == SocketError.Success
            if (e.SocketError == SocketError.Success && e.BytesTransferred > 0)
            {
                //服务器主动关闭时这里收到的长度是0
                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = new SocketException(0);

                //读取的时候不是正好所有总长度所以新建了一个translateSize的缓存
                int translateSize = e.BytesTransferred;

                //这里需要一个BUFFER缓存长度所以新开了一个空间
                Byte[] buffer = new byte[translateSize];

                //将有效内容Copy出来
                Array.Copy(e.Buffer, e.Offset, buffer, 0, e.BytesTransferred);

                // The bytes are copied out because the buffer slice goes back to the pool next and
                // may be reused by the following receive.
                eventArgs.Data = buffer;

                //释放缓存
                m_bufferMgr.FreeBuffer(e);
    
                //分发事件
                FireReceiveEvent(eventArgs);

                //为下一个数据包建立缓存空间
                PostReceive();
            }
            else
            {
                //这里是正常关闭的catcher
                //因为关闭连接会被认为SocketError.Success && e.BytesTransferred > 0 但是BuffTransferre会 = 0

                m_bufferMgr.FreeBuffer(e);

                //这两个是在ios上连接时服务器掉线估计会触发到，所以这里就进行处理
                //SocketError.NoBufferSpaceAvailable 这个文档没有说明
                //SocketError.Shutdown?
                ProcessError(e);

                // No new receive is posted, so the loop ends here, and the connect event carries
                // the fixed code 10058 whatever the underlying error was.
                SocketEventArgs eventArgs = new SocketEventArgs();
                eventArgs.Error = new SocketException(10058);
                FireConnectEvent(eventArgs); 
            }
        }

        /// <summary>
        /// 错误时关闭   ?? improvement
        /// </summary>
        /// <param name="e"></param>
        private void ProcessError(SocketAsyncEventArgs e)
        {
            //only close when we have a effect remote communication(not send or receive)
            Socket s = e.UserToken as Socket;

            // Only a socket that still reports Connected is shut down and reported; otherwise no
            // error event is raised.
            if (s.Connected)
            {
                // close the socket associated with the client
                //无效的关闭BytesTransferrSize返回0，真正的Shutdown方式错误ErrorCode == 8压根不会触发,应注意突然被关闭
                //注意MobileConsole在遇到代理调试器会报类型错误
                try
                {
                    // Shutdown can throw when the connection is already gone; the exception is
                    // swallowed and the finally block still closes the socket if needed.
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                    // throws if client process has already closed  
                }
                finally
                {
                    if (s.Connected)
                    {
                        s.Close();
                    }
                }

                // Carries the SocketError of the failed operation, which is Success when the peer
                // closed normally and the receive returned zero bytes.
                FireErrorEvent(new SocketException((int)e.SocketError));
            }
        }

        #endregion


        /// <summary>
        /// After Dispose the client cannot be reused, because its wait handles are closed.
        /// </summary>
        public void Dispose()
        {
            // These events belong to this instance, so closing them affects no other
            // SocketClient instance.
            autoConnectEvent.Close();
            autoSendReceiveEvents[0].Close();
            autoSendReceiveEvents[1].Close();
            //if a socket exists we should close the communication
            if (m_clientSocket != null)
            {
                m_clientSocket.Close();
            }
        }
    }
}
