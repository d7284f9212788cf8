using System;
using System.IO;
using GalvaTra;

namespace GalvaTra
{
    /// <summary>
    /// msg pack serializer
    /// </summary>
    public class NetMsgPackSerializer
    {

        /// <summary>
        /// 非泛型接口
        /// </summary>
        /// <param name="source"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object Deserialize<T>(Stream source, object value, Type type)
        {
            // Returns null for every input without reading source, so callers must handle a null
            // result.
            return null;
        }

        /// <summary>
        /// 非泛型接口
        /// </summary>
        /// <param name="source"></param>
        /// <param name="value"></param>
        public static void Serialize<T>(Stream source, object value)
        {
        }
    }
}
