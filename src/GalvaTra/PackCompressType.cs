/*
 * Lists three packet compression choices: PCT_None, LZMA and ZLIB, numbered 0, 1 and 2.
 */
namespace GalvaTra
{
	public enum PackCompressType
	{
		PCT_None,
		LZMA,
		ZLIB
	}
}
