/*
 * Builds strings in one reusable StringBuilder of fixed maximum size. Integers are appended digit
 * by digit through a shared char buffer, so no intermediate number strings are created. Call Begin
 * to clear the builder before each build, and ToString to read the result.
 */
using UnityEngine;
using System.Text;

namespace GalvaTra
{
    public class SpeedString
    {

        System.Text.StringBuilder string_builder;
        char[] int_parser = new char[11];
        int i;
        int count;

        public SpeedString(int capacity)
        {
            // Capacity and maximum capacity are equal, so appending past the limit throws
            // ArgumentOutOfRangeException instead of growing the builder.
            string_builder = new System.Text.StringBuilder(capacity, capacity);
        }

        public override string ToString()
        {
            return string_builder.ToString();
        }

        //重置
        public void Begin()
        {
            string_builder.Length = 0;
        }

        //添加字符串
        public void Append(string value)
        {
            string_builder.Append(value);
        }


        //添加一个数字
        public void Append(int value, int align = 2)
        {

            if (value >= 0)
            {
                // No need to use checked version here since uint->int is no-op
                count = ToCharArray((uint)value, int_parser, 0, align);
            }
            else
            {
                int_parser[0] = '-';
                // The sign takes index 0 and the digits start at index 1, so -5 with align 2
                // writes "-05" and returns a count of 3.
                count = ToCharArray((uint)-value, int_parser, 1, align) + 1;
            }

            string_builder.Append(int_parser, 0, count);
        }

        /// <summary>
        /// Writes value as decimal digits at bufferIndex, left-padded with '0' to at least align
        /// digits, and returns the number of chars written; 7 with align 2 gives "07", 123 gives
        /// "123", 0 gives "00".
        /// </summary>
        static int ToCharArray(uint value, char[] buffer, int bufferIndex, int align)
        {
            int num2 = 1;
            int index;
            if (value == 0)
            {
                num2 = Mathf.Max(align, num2);
                for (index = 0; index < num2; ++index)
                {
                    buffer[bufferIndex + index] = '0';
                }
                return num2;
            }

            for (uint num3 = value / 10; num3 > 0; num3 /= 10)
                ++num2;

            int num4 = align - num2;
            if (num4 > 0)
            {
                num2 = Mathf.Max(align, num2);
                for (int i = 0; i < num4; ++i)
                {
                    buffer[bufferIndex + i] = '0';
                }
            }
            else
            {
                num4 = 0;
            }
            for (int i = num2 - 1; i >= num4; --i)
            {
                buffer[bufferIndex + i] = (char)((int)'0' + value % 10);
                value /= 10;
            }
            return num2;
        }
    }
}
