/*
 * Declares the protobuf-net MotionState enum with three values; the integers are what get encoded,
 * so renumbering a member changes what existing messages decode to.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"MotionState")]
  public enum MotionState
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"MOTION_STATE_UNKNOWN", Value=0)]
    MOTION_STATE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MOTION_STATE_MOVING", Value=1)]
    MOTION_STATE_MOVING = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MOTION_STATE_STOPPED", Value=2)]
    MOTION_STATE_STOPPED = 2
  }

}
