using System;
using System.IO;
using System.Text;

namespace GalvaTra
{
    /// <summary>
    /// Layout shared by Parse* and Write*: uint and int as 4 bytes little-endian, byte as 1 byte,
    /// a string as an int byte length followed by its UTF-8 bytes, data as an int length followed
    /// by the bytes (null data is written as length 0). Parse* read at index and advance it.
    /// </summary>
    public static class BinaryStream
    {
        /// <summary>
        /// The whole file, or null when it is missing or cannot be read.
        /// </summary>
        public static byte[] GetFileBinaryData(string path)
        {
            try
            {
                return File.ReadAllBytes(path);
            }
            catch (IOException)
            {
                return null;
            }
        }

        public static uint ParseUInt(byte[] data, ref int index)
        {
            uint value = BitConverter.ToUInt32(data, index);
            index += 4;
            return value;
        }

        public static int ParseInt(byte[] data, ref int index)
        {
            int value = BitConverter.ToInt32(data, index);
            index += 4;
            return value;
        }

        public static byte ParseByte(byte[] data, ref int index)
        {
            return data[index++];
        }

        public static string ParseString(byte[] data, ref int index)
        {
            int length = ParseInt(data, ref index);
            string value = Encoding.UTF8.GetString(data, index, length);
            index += length;
            return value;
        }

        public static byte[] ParseData(byte[] data, ref int index)
        {
            int length = ParseInt(data, ref index);
            byte[] value = new byte[length];
            Array.Copy(data, index, value, 0, length);
            index += length;
            return value;
        }

        public static void WriteUIntToBinary(BinaryWriter writer, uint value)
        {
            writer.Write(value);
        }

        public static void WriteIntToBinary(BinaryWriter writer, int value)
        {
            writer.Write(value);
        }

        public static void WriteByteToBinary(BinaryWriter writer, byte value)
        {
            writer.Write(value);
        }

        public static void WriteStringToBinary(BinaryWriter writer, string value)
        {
            WriteDataToBinary(writer, Encoding.UTF8.GetBytes(value));
        }

        public static void WriteDataToBinary(BinaryWriter writer, byte[] value)
        {
            writer.Write(value == null ? 0 : value.Length);
            if (value != null)
            {
                writer.Write(value);
            }
        }
    }
}
