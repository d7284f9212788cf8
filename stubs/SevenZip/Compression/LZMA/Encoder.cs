// Stand-in for the 7-Zip LZMA SDK encoder: hands the work on to SharpCompress's LzmaStream.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
	/// <summary>
	/// Default settings (lc3 lp0 pb2, 4 MiB dictionary, no end marker): the stream is decoded by
	/// its known output size. inSize and outSize are ignored; the rest of inStream is encoded.
	/// </summary>
	public class Encoder : ICoder, IWriteCoderProperties
	{
		static LzmaEncoderProperties Settings() { return new LzmaEncoderProperties(false, 1 << 22); }

		public void WriteCoderProperties(Stream outStream)
		{
			using (LzmaStream probe = new LzmaStream(Settings(), false, Stream.Null))
				outStream.Write(probe.Properties, 0, probe.Properties.Length);
		}

		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
		{
			using (LzmaStream lzma = new LzmaStream(Settings(), false, outStream))
				inStream.CopyTo(lzma);
		}
	}
}
