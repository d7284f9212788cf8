/*
 * Builds and parses the frames carried by the socket layer. Serialize turns a protobuf object, or
 * raw bytes, into a body made of a 32-byte zero-padded UTF-8 name followed by the message bytes.
 * It compresses that body when it passes CompressLimit and puts a 6-byte header in front. The
 * static UnSerialize(byte[]) undoes the header and decompression and returns a packet holding that
 * body with no name set. UnSerialize() then reads the name from the first 32 bytes, and
 * UnSerialize<T>() decodes the message after them.
 */
using System;
using System.Text;
using System.IO;
using ProtoBuf;

namespace GalvaTra
{
    public class NetworkPacket
    {
        /// <summary>
        /// Flag value written into the header when the body exceeds CompressLimit; which
        /// compression branch of Serialize runs depends on which PackCompressType member equals it.
        /// </summary>
        public static readonly byte CompressType = 2;
        /// <summary>
        /// Bodies of 64 bytes or fewer, name field included, are sent uncompressed.
        /// </summary>
        public static readonly short CompressLimit = 64;
        //消息体名称最大长度
        public static readonly byte C_ClassNameSize = 32;
        // 2 + 1 + 3 PackHeader
        public static readonly int PackHeaderLength = 6;

        /// <summary>
        /// Holds the full type name for object-built packets and the given name for packets built
        /// from a name and bytes. It is null for byte-built packets until UnSerialize() fills it.
        /// </summary>
        private string _ProtoClassName;
        /// <summary>
        /// For received packets this starts with the 32-byte name field; for packets built from a
        /// name and bytes it is the bare message, which Serialize prefixes.
        /// </summary>
        private byte[] _RawDataContent;
        private object _DataObject;

        /// <summary>
        /// 通过字节构造
        /// </summary>
        /// <param name="rawPackData"></param>
        public NetworkPacket(byte[] rawPackData)
        {
            _RawDataContent = rawPackData;
        }

        /// <summary>
        /// 通过实例构造
        /// </summary>
        /// <param name="rawPackData"></param>
        public NetworkPacket(object rawPackData)
        {
            _DataObject = rawPackData;
            // GetType().ToString() yields the namespace-qualified type name, so handlers match it
            // only if registered under that same full name.
            _ProtoClassName = rawPackData.GetType().ToString();
        }

        /// <summary>
        /// 通过单个字节构造 发时构造
        /// </summary>
        /// <param name="packageName"></param>
        /// <param name="rawPackData"></param>
        public NetworkPacket(string packageName, byte[] rawPackData)
        {
            _ProtoClassName = packageName;
            _RawDataContent = rawPackData;
        }

        public string ProtoClassName
        {
            get { return _ProtoClassName; }
        }

        public byte[] RawData
        {
            get { return _RawDataContent; }
        }

        //将protobuf对象序列化
        private byte[] ProtoObjectSerialize()
        {
            //如果已经是字节则跳过
            if (_DataObject != null)
            {
                MemoryStream ms = new MemoryStream();

                //Protobuf序列化
                ProtoBuf.Meta.RuntimeTypeModel.Default.Serialize(ms, _DataObject);


                return ms.ToArray();
            }


            return RawData;
        }

        public T UnSerialize<T>() where T : IExtensible
        {
            //反序列化
            if (RawData != null)
            {
                // Skips the 32-byte name field and decodes the rest, so RawData has to be a parsed
                // body rather than a bare message.
                return Serializer.Deserialize<T>(new MemoryStream(RawData, C_ClassNameSize, RawData.Length - C_ClassNameSize));
            }
            else if (_DataObject != null) return ((T)_DataObject);

            return default(T);
        }

        /// <summary>
        /// 反序列化指定字节
        /// </summary>
        /// <returns></returns>
        public T UnSerialize<T>(byte[] data) where T : IExtensible
        {
            //反序列化
            if (RawData != null)
            {
                // Decodes all of data from offset 0, with no name field skipped.
                return Serializer.Deserialize<T>(new MemoryStream(data, 0, data.Length));
            }
            else if (_DataObject != null) return ((T)_DataObject);

            return default(T);
        }

        /// <summary>
        /// 将字节转换为未解析的网络数据包
        /// 没有实例化
        /// </summary>
        /// <param name="rawPackData"></param>
        public static NetworkPacket UnSerialize(byte[] rawPackData)
        {
            //包头不完整时不进行处理
            if (rawPackData == null || rawPackData.Length < PackHeaderLength)
            {
                return null;
            }

            // 评估数据包大小
            UInt32 packSize = BigEndianUIntHelper.ParseToUInt32(rawPackData, 0);

            //包长度不能小于包头长度
            if (packSize < (uint)PackHeaderLength)
            {
                return null;
            }

            //如果实际数据长度比表面的数据长度要小则不进行处理，等待下一个数据包后统一处理
            if ((uint)rawPackData.Length < packSize)
            {
                // Only the first packSize bytes form this packet and anything after them is
                // ignored, so a buffer holding several frames has to be split by each header's
                // size.
                return null;
            }

            byte[] contentHolder = null;

            // 判断是否压缩
            Byte isSerialized = BigEndianUIntHelper.ParseToByte(rawPackData, 4);
            // Byte 4 of the header is the compression flag; byte 5 is written as 0 by Serialize
            // and not read here.
            if (isSerialized == (byte)PackCompressType.LZMA)
            {
                contentHolder = LZMAUtility.DecompressToStream(rawPackData, (int)packSize, PackHeaderLength);
            }
            else if (isSerialized == (byte)PackCompressType.ZLIB)
            {
                contentHolder = ZlibUtility.deCompressBytes(rawPackData, (int)packSize, PackHeaderLength);
            }
            else
            {
                // Example: packSize 58 with a flag matching no compression type yields a 52-byte
                // body, copied from bytes 6 through 57.
                contentHolder = new byte[packSize - PackHeaderLength];
                Array.Copy(rawPackData, PackHeaderLength, contentHolder, 0, packSize - PackHeaderLength);
            }

            // The packet comes back with RawData only; ProtoClassName stays null until
            // UnSerialize() is called on it.
            NetworkPacket pck = new NetworkPacket(contentHolder);

            return pck;
        }

        /// <summary>
        /// 解析包名
        /// </summary>
        public void UnSerialize()
        {
            //没有包体
            if (_RawDataContent == null)
            {
                // Packets built from an object have no raw body, and their name was already set by
                // the constructor.
                return;
            }

            //只解析不存在的包名
            if (_ProtoClassName == null || _ProtoClassName == string.Empty)
                _ProtoClassName = Encoding.UTF8.GetString(_RawDataContent, 0, (int)C_ClassNameSize).TrimEnd('\0');
        }

        /// <summary>
        /// 序列化成字节包
        /// 该方法会将字节包（PacketBytes）填充为PacketHandler需要
        /// Proto对象序列化
        /// ProtoObject->+\0(32)+ClassName+PackStream+Compress?->PacketLength(UInt32)+Compress(Byte)+PackBytes(max 1024*64)
        /// Compress 压缩位标识 0000000X X为1的时候将压缩LZMA
        /// 2014-11-12 ZLIB代替LZMA
        /// </summary>
        public byte[] Serialize()
        {
            // Message bytes come from the object when one is present, otherwise from RawData as it
            // is.
            byte[] packbytesHolder = ProtoObjectSerialize();
            MemoryStream ms = new MemoryStream(C_ClassNameSize + packbytesHolder.Length);

            // 32位的字符串包名缓存序列
            byte[] classNameHolder = Encoding.UTF8.GetBytes(_ProtoClassName);
            byte[] classNameBufferHolder = new byte[C_ClassNameSize];
            Array.Clear(classNameBufferHolder, 0, C_ClassNameSize);
            // The UTF-8 name must fit in 32 bytes, or Array.Copy throws. A shorter name is padded
            // with zeros, which UnSerialize() trims off.
            Array.Copy(classNameHolder, classNameBufferHolder, classNameHolder.Length);

            //包名和包体都写入同一个流
            ms.Write(classNameBufferHolder, 0, classNameBufferHolder.Length);
            ms.Write(packbytesHolder, 0, packbytesHolder.Length);

            // Example: a 20-byte message gives a 52-byte body, which is not over 64, so the flag
            // stays 0 and the finished frame is 58 bytes.
            byte[] bodystream = ms.ToArray();

            // 写入压缩存储结构
            Byte isSerialized = 0;

            //-------评估并执行压缩-------//
            if (bodystream.Length > CompressLimit)
            {
                isSerialized = CompressType;
            }

            if (isSerialized == (byte)PackCompressType.LZMA)
            {
                bodystream = LZMAUtility.CompressToStream(bodystream);
            }
            else if (isSerialized == (byte)PackCompressType.ZLIB)
            {
                bodystream = ZlibUtility.compressBytes(bodystream);
            }
            //-------评估并执行压缩-------//

            //写ATTANCK的头标识
            //写入的是包长度和压缩值，然后加入是否压缩标记和保留标记
            // {32位实际包长度，4位平台强制断开，4位重连模式，4位压缩位保留，24位压缩是否和保留}
            uint dataBufferLength = (uint)bodystream.Length;
            // The size in bytes 0–3 counts the 6 header bytes plus the possibly compressed body,
            // which is the value UnSerialize(byte[]) checks against the bytes it has.
            uint packageSize = (uint)(PackHeaderLength + dataBufferLength);
            int intpackageSize = (int)packageSize;
            MemoryStream packHeadStream = new MemoryStream(intpackageSize);
            packHeadStream.Write(BigEndianUIntHelper.ToBytes((uint)packageSize), 0, 4);
            packHeadStream.WriteByte(isSerialized);//secure reconnect compress
            byte b = (byte)0;
            // Byte 5 is a reserved zero that the parser skips.
            packHeadStream.WriteByte(b);
            packHeadStream.Write(bodystream, 0, (int)dataBufferLength);

            //输出整个数据包
            return packHeadStream.ToArray();
        }
    }
}
