// Stand-in for the 7-Zip LZMA SDK: the SevenZip types that src/SevenZip/ICoder.cs (cut from the SDK) lacks.
using System;
using System.IO;

namespace SevenZip
{
	/// <summary>Named by ISetCoderProperties; nothing in src sets coder properties, so it has no members.</summary>
	public enum CoderPropID
	{
	}

	public interface ICoder
	{
		void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress);
	}

	public class DataErrorException : Exception
	{
		public DataErrorException(Exception inner) : base("LZMA data error", inner) { }
	}

	public class InvalidParamException : Exception
	{
		public InvalidParamException() : base("Invalid LZMA coder parameter") { }
	}
}
