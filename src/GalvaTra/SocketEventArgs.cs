/*
 * Event payload for SocketClient: Error holds a SocketException whose code 0 marks success, and
 * Data holds the bytes of a received chunk, set only for receive events.
 */
using System;
using System.Net.Sockets;

namespace GalvaTra
{
    internal class SocketEventArgs : EventArgs
    {
        private SocketException m_error;
        private Byte[] m_data;

        public SocketEventArgs()
        { }

        public SocketException Error
        {
            get { return m_error; }
            set { m_error = value; }
        }

        public byte[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
    }
}
