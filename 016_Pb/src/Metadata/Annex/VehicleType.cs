/*
 * Declares the protobuf-net VehicleType enum with eleven members, numbered 0 through 10. It shares
 * names such as car, bus, bicycle and boat with Subclass but uses different numbers, so casting
 * between the two gives the wrong member. For example, SUBCLASS_CAR is 4, and (VehicleType)4 is
 * VEHICLE_TYPE_TRACTOR_TRAILER.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"VehicleType")]
  public enum VehicleType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_UNKNOWN", Value=0)]
    VEHICLE_TYPE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_VAN", Value=1)]
    VEHICLE_TYPE_VAN = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_CUBE_VAN", Value=2)]
    VEHICLE_TYPE_CUBE_VAN = 2,
            
    /// <summary>
    /// VEHICLE_TYPE_TRUCK is 3 here while SUBCLASS_TRUCK is 7, another case where a direct integer
    /// cast between the two enums lands on a different member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_TRUCK", Value=3)]
    VEHICLE_TYPE_TRUCK = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_TRACTOR_TRAILER", Value=4)]
    VEHICLE_TYPE_TRACTOR_TRAILER = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_CAR", Value=5)]
    VEHICLE_TYPE_CAR = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_SUV", Value=6)]
    VEHICLE_TYPE_SUV = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_BUS", Value=7)]
    VEHICLE_TYPE_BUS = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_MOTORBIKE", Value=8)]
    VEHICLE_TYPE_MOTORBIKE = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_BICYCLE", Value=9)]
    VEHICLE_TYPE_BICYCLE = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VEHICLE_TYPE_BOAT", Value=10)]
    VEHICLE_TYPE_BOAT = 10
  }

}
