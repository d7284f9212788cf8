/*
 * Interface whose one method returns an IExtension, given a createIfMissing flag.
 */
namespace ProtoBuf
{
	public interface IExtensible
	{
		IExtension GetExtensionObject(bool createIfMissing);
	}
}
