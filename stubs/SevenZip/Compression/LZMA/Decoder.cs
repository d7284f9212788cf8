// Stand-in for the 7-Zip LZMA SDK decoder: hands the work on to SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip.Compression.LZMA
{
	public class Decoder : ICoder, ISetDecoderProperties
	{
		readonly SharpCompress.Compressors.LZMA.Decoder decoder = new SharpCompress.Compressors.LZMA.Decoder();

		/// <summary>Expects the 5 property bytes the Encoder writes.</summary>
		public void SetDecoderProperties(byte[] properties)
		{
			if (properties == null || properties.Length < 5)
				throw new InvalidParamException();
			decoder.SetDecoderProperties(properties);
		}

		/// <summary>
		/// Writes exactly outSize bytes (0: none, as SharpCompress rejects an empty stream); corrupt
		/// or short input throws DataErrorException.
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
		{
			if (outSize == 0)
				return;
			try
			{
				decoder.Code(inStream, outStream, inSize, outSize, null);
			}
			catch (SharpCompress.Common.SharpCompressException e)
			{
				throw new DataErrorException(e);
			}
		}
	}
}
