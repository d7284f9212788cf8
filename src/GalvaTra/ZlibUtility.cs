using System.IO;
using SharpCompress.Compressors;
using SharpCompress.Compressors.Deflate;

namespace GalvaTra
{
    /// <summary>
    /// zlib format (RFC 1950: 2-byte header, deflate data, Adler-32), used for packet bodies with
    /// compress flag 2.
    /// </summary>
    public static class ZlibUtility
    {
        public static byte[] compressBytes(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (ZlibStream zlib = new ZlibStream(output, CompressionMode.Compress))
            {
                zlib.Write(data, 0, data.Length);
            }
            // MemoryStream.ToArray still returns the data after the zlib stream closed it.
            return output.ToArray();
        }

        /// <summary>
        /// Decodes data[offset..totalSize), e.g. a packet body after its 6-byte header, so bytes of
        /// a following packet are not read.
        /// </summary>
        public static byte[] deCompressBytes(byte[] data, int totalSize, int offset)
        {
            MemoryStream output = new MemoryStream();
            using (ZlibStream zlib = new ZlibStream(new MemoryStream(data, offset, totalSize - offset), CompressionMode.Decompress))
            {
                zlib.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
