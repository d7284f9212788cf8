/*
 * Empty request named buy_fuel_req whose only state is the extension slot that protobuf-net uses
 * to keep unknown fields.
 */
using System;
using ProtoBuf;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"buy_fuel_req")]
public class buy_fuel_req : IExtensible
{
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
