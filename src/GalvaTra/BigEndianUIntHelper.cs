using UnityEngine;
using System;
using System.Linq;
using System.Text;

namespace GalvaTra
{
    public class BigEndianUIntHelper
    {
        public static int ParseToInt32(byte[] data, int offset = 0)
        {
            byte[] array = new byte[4];
            int length = (data.Length - offset);
            Array.Copy(data, offset, array, 0, 4 > length ? length : 4);

            Array.Reverse(array);
            return BitConverter.ToInt32(array, 0);

        }

        public static uint ParseToUInt32(byte[] data, int offset = 0)
        {
            byte[] array = new byte[4];
            Array.Clear(array, 0, array.Length);
            int length = (data.Length - offset);
            Array.Copy(data, offset, array, 0, 4 > length ? length : 4);
            Array.Reverse(array);
            return BitConverter.ToUInt32(array, 0);

        }

        public static short ParseToShort(byte[] data, int offset = 0)
        {
            byte[] array = new byte[2];
            Array.Copy(data, offset, array, 0, 2);
            Array.Reverse(array);
            return BitConverter.ToInt16(array, 0);

        }

        public static ushort ParseToUShort(byte[] data, int offset = 0)
        {
            byte[] array = new byte[2];
            Array.Copy(data, offset, array, 0, 2);
            Array.Reverse(array);
            return BitConverter.ToUInt16(array, 0);

        }

        public static string ParseToString(byte[] data, int offset, int count)
        {
            byte[] array = new byte[count];
            Array.Copy(data, offset, array, 0, count);
            Array.Reverse(array);
            return BitConverter.ToString(array, 0);

        }

        public static byte ParseToByte(byte[] data, int offset = 0)
        {
            byte[] array = new byte[1];
            Array.Copy(data, offset, array, 0, 1);
            Array.Reverse(array);
            return array[0];

        }

        public static int ParseToInt32Normal(byte[] data, int offset = 0)
        {
            byte[] array = new byte[4];
            int length = (data.Length - offset);
            Array.Copy(data, offset, array, 0, 4 > length ? length : 4);
            return BitConverter.ToInt32(array, 0);
        }

        public static short ParseToShortNormal(byte[] data, int offset = 0)
        {
            byte[] array = new byte[2];
            Array.Copy(data, offset, array, 0, 2);
            return BitConverter.ToInt16(array, 0);
        }

        public static byte[] ToBytes(char num)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(num)).ToArray();
        }

        public static byte[] ToBytes(int num)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(num)).ToArray();
        }

        public static byte[] ToBytes(uint num)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(num)).ToArray();
        }

        public static byte[] ToBytes(short num)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(num)).ToArray();
        }

        public static byte[] ToBytes(ushort num)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(num)).ToArray();
        }

        public static byte[] ToBytes(string value, int size)
        {
#if UNITY_EDITOR
            try
            {
                return Convert.FromBase64String(value);
            }
            catch (Exception ex)
            {
                Debugger.LogError(value);
                throw ex;
            }
#else
				return Convert.FromBase64String(value);
#endif
        }
    }
}
