/*
 * Converts Unity value types and plain values to and from comma-separated text, using the
 * invariant culture for floats. The ToString overloads and the Parse methods use matching field
 * orders, so text written by one can be read back by the other. ParseObject and ToString(object)
 * dispatch on a runtime Type for generic loading and saving. Malformed numbers throw from
 * float.Parse or Convert. Some parsers fall back to zero or black on a wrong field count, while
 * ParseVector2 and ParseRect index fields directly.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace GalvaTra
{
    public class StringParser
    {
        public StringParser(){}
        
        //计算汉字个数
        public static int WordCount(string str)
        {
            // The StringBuilder length equals the count of UTF-16 chars in str for any script; a
            // null str gives 0.
            StringBuilder strb = new StringBuilder(str);
            return strb.Length;
        }

        //截取str中的前count个字符
        public static string LimitWordCount(string str, int limit)
        {
            // Cuts the string to its first limit UTF-16 chars, e.g. "abcdef" with limit 4 gives
            // "abcd"; a string at or under the limit is returned unchanged.
            StringBuilder strb = new StringBuilder(str);
            //超出限制
            if (strb.Length > limit)
            {
                return strb.ToString(0, limit);
            }
            return str;
        }
        
        public static string ToString(Vector3 vector)
        {
            return vector.x.ToString(CultureInfo.InvariantCulture) + "," + vector.y.ToString(CultureInfo.InvariantCulture) + "," + vector.z.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToString(Quaternion vector)
        {
            return vector.x.ToString(CultureInfo.InvariantCulture) + "," + vector.y.ToString(CultureInfo.InvariantCulture) + "," +vector.z.ToString(CultureInfo.InvariantCulture) + "," + vector.w.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToString(Vector4 vector)
        {
            return vector.x.ToString(CultureInfo.InvariantCulture) + "," + vector.y.ToString(CultureInfo.InvariantCulture) + "," + vector.z.ToString(CultureInfo.InvariantCulture) + "," + vector.w.ToString(CultureInfo.InvariantCulture);
        }
        public static string ToString(Vector2 vector)
        {
            return vector.x.ToString(CultureInfo.InvariantCulture) + "," + vector.y.ToString(CultureInfo.InvariantCulture);
        }
        public static string ToString(Color color)
        {
            // Alpha comes first, then r, g and b, which is the same order ParseColor reads.
            return color.a.ToString(CultureInfo.InvariantCulture) + "," + color.r.ToString(CultureInfo.InvariantCulture) + "," + color.g.ToString(CultureInfo.InvariantCulture) + "," + color.b.ToString(CultureInfo.InvariantCulture);
        }

        public static Color ParseColor(string inFile)
        {
            if (inFile == null) { }
            var  dataArray = inFile.Split(new char[] { ',' });
            // Fewer than four fields yields opaque black rather than an exception; any extra
            // fields are ignored.
            if (dataArray == null || dataArray.Length < 4)
                return Color.black;
            var color = new Color();
            color.a = float.Parse(dataArray[0], CultureInfo.InvariantCulture);
            color.r = float.Parse(dataArray[1], CultureInfo.InvariantCulture);
            color.g = float.Parse(dataArray[2], CultureInfo.InvariantCulture);
            color.b = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
            return color;
        }

        public static Color ParseByteColor(string inFile)
        {
            if (inFile == null) { }
            var dataArray = inFile.Split(new char[] { ',' });
            if (dataArray == null || dataArray.Length < 4)
                return Color.black;
            var color = new Color();
            // Each channel is divided by 255, so "255,128,0,0" gives alpha 1, red about 0.502, and
            // green and blue 0.
            color.a = float.Parse(dataArray[0], CultureInfo.InvariantCulture)/255f;
            color.r = float.Parse(dataArray[1], CultureInfo.InvariantCulture) / 255f;
            color.g = float.Parse(dataArray[2], CultureInfo.InvariantCulture) / 255f;
            color.b = float.Parse(dataArray[3], CultureInfo.InvariantCulture) / 255f;
            return color;
        }


        public static List<int> ParseIntArray(string inFile, char spliter = ' ')
        {
            var intList = new List<int>();
            var stringArrays = inFile.Split(new char[] { spliter });
            for (int j = 0; j < stringArrays.Length; j++)
            {
                // Empty tokens from repeated or trailing separators are skipped; the rest go to
                // int.Parse under the current culture, which throws on non-numeric text.
                if (stringArrays[j].Trim() == string.Empty)
                    continue;
                intList.Add(int.Parse(stringArrays[j]));
            }
            return intList;
        }

        public static List<int> ParseIntMatrix(string inFile)
        {
            var intList = new List<int>();
            var lineStrings = inFile.Split(new char[] { '\n' });
            // Lines are read from last to first, while numbers within a line stay left to right,
            // so the lines "1 2" then "3 4" yield 3, 4, 1, 2.
            for (int i = lineStrings.Length - 1; i >= 0; i--)
            {
                string line = lineStrings[i].Trim();
                if (line != string.Empty)
                {
                    var stringArrays = line.Split(new char[] { ' ' });
                    for (int j = 0; j < stringArrays.Length; j++)
                    {
                        line = stringArrays[j].Trim();
                        if (line != string.Empty)
                        {
                            intList.Add(int.Parse(stringArrays[j]));
                        }
                    }
                }
            }
            return intList;
        }

        public static Vector3 ParseVector3(string vecString)
        {
            var vecStringArray = vecString.Split(new char[] { ',' });
            // Exactly three fields are required; any other count returns Vector3.zero.
            if (vecStringArray.Length == 3)
            {
                var vec = new Vector3();
                vec.x = float.Parse(vecStringArray[0], CultureInfo.InvariantCulture);
                vec.y = float.Parse(vecStringArray[1], CultureInfo.InvariantCulture);
                vec.z = float.Parse(vecStringArray[2], CultureInfo.InvariantCulture);
                return vec;
            }
            return Vector3.zero;
        }

        public static Vector2 ParseVector2(string inFile)
        {
            if (inFile == null) { }
            var dataArray = inFile.Split(new char[] { ',' });
            var vec = new Vector2();
            // There is no field-count check: fewer than two fields throws
            // IndexOutOfRangeException, and extra fields are ignored.
            vec.x = float.Parse(dataArray[0], CultureInfo.InvariantCulture);
            vec.y = float.Parse(dataArray[1], CultureInfo.InvariantCulture);
            return vec;
        }

        public static Rect ParseRect(string inFile)
        {
            if (inFile == null) { }
            var dataArray = inFile.Split(new char[] { ',' });
            var rect = new Rect();
            // xMin and yMin are set before width and height because setting a minimum edge also
            // changes the size; the later assignments set the size to the parsed values.
            rect.xMin = float.Parse(dataArray[0], CultureInfo.InvariantCulture);
            rect.yMin = float.Parse(dataArray[1], CultureInfo.InvariantCulture);
            rect.width = float.Parse(dataArray[2], CultureInfo.InvariantCulture);
            rect.height = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
            return rect;
        }

        public static Vector4 ParseVector4(string inFile)
        {
            var dataArray = inFile.Split(new char[] { ',' });
            if (dataArray.Length == 4)
            {
                var vec = new Vector4();
                vec.x = float.Parse(dataArray[0], CultureInfo.InvariantCulture);
                vec.y = float.Parse(dataArray[1], CultureInfo.InvariantCulture);
                vec.z = float.Parse(dataArray[2], CultureInfo.InvariantCulture);
                vec.w = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
                return vec;
            }
            return Vector4.zero;
        }

        public static Quaternion ParseQuaternion(string inFile)
        {
            var dataArray = inFile.Split(new char[] { ',' });
            if (dataArray.Length == 4)
            {
                var vec = new Quaternion();
                vec.x = float.Parse(dataArray[0], CultureInfo.InvariantCulture);
                vec.y = float.Parse(dataArray[1], CultureInfo.InvariantCulture);
                vec.z = float.Parse(dataArray[2], CultureInfo.InvariantCulture);
                vec.w = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
                return vec;
            }
            // A wrong field count gives an all-zero quaternion, not Quaternion.identity.
            return new Quaternion();
        }
        
        public static T ParseObject<T>(string obj)
        {
            return (T)ParseObject(obj, typeof(T));
        }

        public static object ParseObject(string obj, Type type)
        {
            // Float uses the invariant culture, while the uint and int branches use the current
            // culture.
            if (type == typeof(float))
            {
                return System.Convert.ToSingle(obj, CultureInfo.InvariantCulture);
            }
            else if (type == typeof(uint))
            {
                return System.Convert.ToUInt32(obj);
            }
            else if (type == typeof(int))
            {
                return System.Convert.ToInt32(obj);
            }
            else if (type == typeof(string))
            {
                return System.Convert.ToString(obj);
            }
            else if (type == typeof(Vector2))
            {
                return ParseVector2(obj);
            }
            else if (type == typeof(Vector3))
            {
                return ParseVector3(obj);
            }
            else if (type == typeof(Quaternion))
            {
                // Four fields are read as x, y, z, w. Anything else is treated as Euler angles in
                // degrees, and a string that does not have three fields ends up as identity via
                // Vector3.zero.
                if (obj.Split(new char[] { ',' }).Length == 4)
                {
                    return ParseQuaternion(obj);
                }
                else
                {
                    return Quaternion.Euler(ParseVector3(obj));
                }
            }
            else if (type == typeof(Color))
            {
                return ParseColor(obj);
            }
            else if (type == typeof(Rect))
            {
                return ParseRect(obj);
            }
            else if (type.IsEnum)
            {
                // Enums are parsed from their numeric value, e.g. "2", not from a member name.
                return Convert.ToInt32(obj);
            }
            else
            {
                // Any other type goes through Convert.ChangeType, which throws for types that
                // cannot be converted from a string.
                return Convert.ChangeType(obj, type, CultureInfo.InvariantCulture);
            }
        }
        
        public static string ToString(object obj)//只适用各种参数类型
        {
            // A null obj throws here, because GetType is called on it.
            Type type = obj.GetType();
            if (type == typeof(Vector3))
            {
                return ToString((Vector3)obj);
            }
            else if (type == typeof(Vector2))
            {
                return ToString((Vector2)obj);
            }
            else if (type == typeof(Quaternion))
            {
                return ToString((Quaternion)obj);
            }
            else if (type == typeof(Color))
            {
                return ToString((Color)obj);
            }
            else if (type == typeof(Rect))
            {
                Rect rect = (Rect)obj;
                return rect.xMin.ToString(CultureInfo.InvariantCulture) + "," + rect.yMin.ToString(CultureInfo.InvariantCulture) + "," + rect.width.ToString(CultureInfo.InvariantCulture) + "," + rect.height.ToString(CultureInfo.InvariantCulture);
            }
            else if (type.IsEnum)
            {
                // Enums are written as their int value, which is the form ParseObject reads back
                // for enum types.
                return Convert.ToString(Convert.ToInt32(obj));
            }
            
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }
    }
}
