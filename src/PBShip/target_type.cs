/*
 * Declares the protobuf-net enum target_type with ship = 1, plane = 3 and pilot = 4. Values 0 and
 * 2 have no name, so default(target_type) matches no member.
 */
namespace PBShip
{
    [global::ProtoBuf.ProtoContract(Name=@"target_type")]
    public enum target_type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ship", Value=1)]
      ship = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"plane", Value=3)]
      plane = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"pilot", Value=4)]
      pilot = 4
    }
  
}
