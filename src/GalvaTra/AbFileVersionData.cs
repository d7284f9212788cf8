/*
 * Per-file record of an MD5 digest, a size and a downloaded flag byte.
 */
namespace GalvaTra{
    public class AbFileVersionData {
		public byte[] md5;
		public uint size;
		public byte downloaded;
	}
}
