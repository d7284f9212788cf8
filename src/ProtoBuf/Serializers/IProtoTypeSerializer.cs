/*
 * Internal serializer interface that adds callback checks and calls by TypeModel.CallbackType,
 * plus instance creation from a ProtoReader.
 */
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers {
    internal interface IProtoTypeSerializer : IProtoSerializer {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
