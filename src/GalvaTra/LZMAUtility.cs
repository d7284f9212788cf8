/*
 * Wraps the SevenZip LZMA coder in a fixed header. The header holds 5 coder property bytes, then
 * the uncompressed length as 8 bytes from BitConverter, and the compressed stream follows. The
 * compress methods write this header. The decompress methods read it back to set up the decoder
 * and to know how many bytes to produce. So output from either compress method can go to either
 * decompress method.
 */
using UnityEngine;
using System.IO;
using SevenZip.Compression.LZMA;
using System;

namespace GalvaTra
{
    public class LZMAUtility
    {
       
        public LZMAUtility()
        {
        }

        public static long CompressToFile(string inFile, string outFile)
        {
            SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();

            FileStream input = new FileStream(inFile, FileMode.Open);
            bool replaceSameName = false;

            // Compressing a file onto itself goes through a "_temp" file, which replaces the input
            // after both streams are closed.
            if (outFile == inFile)
            {
                outFile = outFile + "_temp";
                replaceSameName = true;
            }
            FileStream output = new FileStream(outFile, FileMode.Create);


            coder.WriteCoderProperties(output);
            output.Write(BitConverter.GetBytes(input.Length), 0, 8);
            coder.Code(input, output, input.Length, -1, null);

            output.Flush();
            long outFileLength = output.Length;
            output.Close();
            input.Flush();
            input.Close();

            if (replaceSameName)
            {
                System.IO.File.Delete(inFile);
                System.IO.File.Copy(outFile, inFile);
                System.IO.File.Delete(outFile);
            }
            // The returned size includes the 13 header bytes as well as the compressed data.
            return outFileLength;
        }

        /// <summary>
        /// Closes the caller's output stream when done, so the caller cannot write to it
        /// afterwards.
        /// </summary>
        public static void DecompressToFile(byte[] dataIn, FileStream output)
        {
            byte[] properties = new byte[5];
            MemoryStream input = new MemoryStream(dataIn);
            input.Read(properties, 0, 5);
            byte[] fileLengthBytes = new byte[8];
            input.Read(fileLengthBytes, 0, 8);
            long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);
            SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
            coder.SetDecoderProperties(properties);
            coder.Code(input, output, input.Length, fileLength, null);
            output.Flush();
            output.Close();
            input.Flush();
            input.Close();
        }

        public static byte[] CompressToStream(byte[] data)
        {
            SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();
            
            MemoryStream input = new MemoryStream(data);
            MemoryStream output = new MemoryStream();
            
            coder.WriteCoderProperties(output);
            output.Write(BitConverter.GetBytes(input.Length), 0, 8);
            coder.Code(input, output, input.Length, -1, null);

            output.Flush();
            output.Close();
            input.Flush();
            input.Close();
            // ToArray still works on a closed MemoryStream, so closing first loses no data.
            return output.ToArray();
        }

        public static byte[] DecompressToStream(byte[] dataIn, int totalDataSize, int offset = 0)
        {
            byte[] properties = new byte[5];

            // totalDataSize is an end index in dataIn, not a length: offset 4 with totalDataSize
            // 100 reads the 96 bytes starting at index 4.
            MemoryStream input = new MemoryStream(dataIn, offset, totalDataSize - offset);

            input.Read(properties, 0, 5);
            byte[] fileLengthBytes = new byte[8];
            input.Read(fileLengthBytes, 0, 8);
            long fileLength = BitConverter.ToInt64(fileLengthBytes, 0);

            MemoryStream output = new MemoryStream();
            SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
            coder.SetDecoderProperties(properties);
            coder.Code(input, output, input.Length, fileLength, null);
            output.Flush();
            output.Close();
            input.Flush();
            input.Close();
            return output.ToArray();
        }

    }
}
