using System.Collections.Generic;
using System.Net.Sockets;

namespace GalvaTra
{
    /// <summary>
    /// One large byte array cut into equal slices that are lent to socket operations, so receive
    /// buffers are not allocated per read.
    /// </summary>
    public class BufferManager
    {
        private int _totalBytes;
        private int _bufferSize;
        private int _currentIndex;
        private byte[] _buffer;
        private Stack<int> _freeIndexPool = new Stack<int>();

        public BufferManager(int totalBytes, int bufferSize)
        {
            _totalBytes = totalBytes;
            _bufferSize = bufferSize;
        }

        public void InitBuffer()
        {
            _buffer = new byte[_totalBytes];
        }

        /// <summary>
        /// false when every slice is lent out.
        /// </summary>
        public bool SetBuffer(SocketAsyncEventArgs args)
        {
            lock (_freeIndexPool)
            {
                if (_freeIndexPool.Count > 0)
                {
                    args.SetBuffer(_buffer, _freeIndexPool.Pop(), _bufferSize);
                }
                else
                {
                    if (_totalBytes - _bufferSize < _currentIndex)
                    {
                        return false;
                    }
                    args.SetBuffer(_buffer, _currentIndex, _bufferSize);
                    _currentIndex += _bufferSize;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the slice to the pool; a buffer that did not come from the pool is left alone.
        /// </summary>
        public void FreeBuffer(SocketAsyncEventArgs args)
        {
            if (args.Buffer == null || args.Buffer != _buffer)
            {
                return;
            }
            lock (_freeIndexPool)
            {
                _freeIndexPool.Push(args.Offset);
            }
            args.SetBuffer(null, 0, 0);
        }
    }
}
