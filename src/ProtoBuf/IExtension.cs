/*
 * Stream-based extension contract with Begin/End append and query pairs and a length query.
 */
using System.IO;
namespace ProtoBuf
{
	public interface IExtension
	{
		Stream BeginAppend();
		void EndAppend(Stream stream, bool commit);
		Stream BeginQuery();
		void EndQuery(Stream stream);
		int GetLength();
	}
}
