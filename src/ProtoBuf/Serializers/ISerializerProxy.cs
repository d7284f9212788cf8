/*
 * Internal interface that exposes an IProtoSerializer through a single read-only property.
 */
namespace ProtoBuf.Serializers {
    internal interface ISerializerProxy {
        IProtoSerializer Serializer { get; }
    }
}
