/*
 * Declares the coordinate-space selectors for pan/tilt, zoom, focus and iris control as
 * protobuf-net contract enums, one for each axis group and each move style: absolute position,
 * absolute speed, continuous velocity, relative position and relative speed. Every enum has an
 * UNKNOWN member at 0 and a GENERIC member at 1, and only the pan/tilt and zoom relative-position
 * enums add a third member, FOV, at 2. The types share numbers but not identity, so a value of one
 * enum cannot be assigned to another without an explicit cast, and a zoom space cannot be passed
 * by accident where a focus space is expected.
 */
namespace Pb.CmnSys.PtzSpaces
{
    [global::ProtoBuf.ProtoContract(Name = @"FocusAbsolutePositionSpace")]
    public enum FocusAbsolutePositionSpace
    {
            
        /// <summary>
        /// As in every enum in this file, 0 is the C# default, so a space that is never assigned
        /// reads as UNKNOWN instead of silently selecting GENERIC.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_ABSOLUTE_POSITION_SPACE_UNKNOWN", Value = 0)]
        FOCUS_ABSOLUTE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_ABSOLUTE_POSITION_SPACE_GENERIC", Value = 1)]
        FOCUS_ABSOLUTE_POSITION_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"FocusAbsoluteSpeedSpace")]
    public enum FocusAbsoluteSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_ABSOLUTE_SPEED_SPACE_UNKNOWN", Value = 0)]
        FOCUS_ABSOLUTE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_ABSOLUTE_SPEED_SPACE_GENERIC", Value = 1)]
        FOCUS_ABSOLUTE_SPEED_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// Continuous velocity has its own enum, apart from the speed enums, even though the members
    /// and numbers have the same shape, so callers must use the type that matches the kind of move.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FocusContinuousVelocitySpace")]
    public enum FocusContinuousVelocitySpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN", Value = 0)]
        FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_CONTINUOUS_VELOCITY_SPACE_GENERIC", Value = 1)]
        FOCUS_CONTINUOUS_VELOCITY_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// Relative position for focus stops at GENERIC. Unlike the pan/tilt and zoom relative-position
    /// enums it has no FOV member, so a 2 cast into this type matches no named member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FocusRelativePositionSpace")]
    public enum FocusRelativePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN", Value = 0)]
        FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_RELATIVE_POSITION_SPACE_GENERIC", Value = 1)]
        FOCUS_RELATIVE_POSITION_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"FocusRelativeSpeedSpace")]
    public enum FocusRelativeSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_RELATIVE_SPEED_SPACE_UNKNOWN", Value = 0)]
        FOCUS_RELATIVE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FOCUS_RELATIVE_SPEED_SPACE_GENERIC", Value = 1)]
        FOCUS_RELATIVE_SPEED_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// The iris enums repeat the focus enums member for member, with IRIS_ in place of FOCUS_ in
    /// the names; 0 and 1 fill the same slots in both, but the C# types stay distinct.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"IrisAbsolutePositionSpace")]
    public enum IrisAbsolutePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN", Value = 0)]
        IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_ABSOLUTE_POSITION_SPACE_GENERIC", Value = 1)]
        IRIS_ABSOLUTE_POSITION_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"IrisAbsoluteSpeedSpace")]
    public enum IrisAbsoluteSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_ABSOLUTE_SPEED_SPACE_UNKNOWN", Value = 0)]
        IRIS_ABSOLUTE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_ABSOLUTE_SPEED_SPACE_GENERIC", Value = 1)]
        IRIS_ABSOLUTE_SPEED_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"IrisContinuousVelocitySpace")]
    public enum IrisContinuousVelocitySpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN", Value = 0)]
        IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_CONTINUOUS_VELOCITY_SPACE_GENERIC", Value = 1)]
        IRIS_CONTINUOUS_VELOCITY_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"IrisRelativePositionSpace")]
    public enum IrisRelativePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_RELATIVE_POSITION_SPACE_UNKNOWN", Value = 0)]
        IRIS_RELATIVE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_RELATIVE_POSITION_SPACE_GENERIC", Value = 1)]
        IRIS_RELATIVE_POSITION_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"IrisRelativeSpeedSpace")]
    public enum IrisRelativeSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_RELATIVE_SPEED_SPACE_UNKNOWN", Value = 0)]
        IRIS_RELATIVE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"IRIS_RELATIVE_SPEED_SPACE_GENERIC", Value = 1)]
        IRIS_RELATIVE_SPEED_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// Pan/tilt members use the PT_ prefix rather than the type name, and the ProtoEnum Name
    /// strings carry the same prefix, so the schema names differ from the type name in the same
    /// way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PanTiltAbsolutePositionSpace")]
    public enum PanTiltAbsolutePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_ABSOLUTE_POSITION_SPACE_UNKNOWN", Value = 0)]
        PT_ABSOLUTE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_ABSOLUTE_POSITION_SPACE_GENERIC", Value = 1)]
        PT_ABSOLUTE_POSITION_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"PanTiltAbsoluteSpeedSpace")]
    public enum PanTiltAbsoluteSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_ABSOLUTE_SPEED_SPACE_UNKNOWN", Value = 0)]
        PT_ABSOLUTE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_ABSOLUTE_SPEED_SPACE_GENERIC", Value = 1)]
        PT_ABSOLUTE_SPEED_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"PanTiltContinuousVelocitySpace")]
    public enum PanTiltContinuousVelocitySpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_CONTINUOUS_VELOCITY_SPACE_UNKNOWN", Value = 0)]
        PT_CONTINUOUS_VELOCITY_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_CONTINUOUS_VELOCITY_SPACE_GENERIC", Value = 1)]
        PT_CONTINUOUS_VELOCITY_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// This is one of the two enums in this file with a third option, so a switch over pan/tilt
    /// relative-position spaces needs a case for FOV as well as for GENERIC and UNKNOWN.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PanTiltRelativePositionSpace")]
    public enum PanTiltRelativePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_RELATIVE_POSITION_SPACE_UNKNOWN", Value = 0)]
        PT_RELATIVE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_RELATIVE_POSITION_SPACE_GENERIC", Value = 1)]
        PT_RELATIVE_POSITION_SPACE_GENERIC = 1,
            
        /// <summary>
        /// FOV takes 2, the next number after GENERIC. It must stay 2, because protobuf-net writes
        /// and reads back the number, not the name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"PT_RELATIVE_POSITION_SPACE_FOV", Value = 2)]
        PT_RELATIVE_POSITION_SPACE_FOV = 2
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"PanTiltRelativeSpeedSpace")]
    public enum PanTiltRelativeSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_RELATIVE_SPEED_SPACE_UNKNOWN", Value = 0)]
        PT_RELATIVE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PT_RELATIVE_SPEED_SPACE_GENERIC", Value = 1)]
        PT_RELATIVE_SPEED_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// Zoom members use the Z_ prefix in both the C# identifier and the ProtoEnum Name, like the
    /// PT_ style of the pan/tilt enums and unlike the spelled-out FOCUS_ and IRIS_ prefixes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ZoomAbsolutePositionSpace")]
    public enum ZoomAbsolutePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_ABSOLUTE_POSITION_SPACE_UNKNOWN", Value = 0)]
        Z_ABSOLUTE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_ABSOLUTE_POSITION_SPACE_GENERIC", Value = 1)]
        Z_ABSOLUTE_POSITION_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"ZoomAbsoluteSpeedSpace")]
    public enum ZoomAbsoluteSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_ABSOLUTE_SPEED_SPACE_UNKNOWN", Value = 0)]
        Z_ABSOLUTE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_ABSOLUTE_SPEED_SPACE_GENERIC", Value = 1)]
        Z_ABSOLUTE_SPEED_SPACE_GENERIC = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"ZoomContinuousVelocitySpace")]
    public enum ZoomContinuousVelocitySpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_CONTINUOUS_VELOCITY_SPACE_UNKNOWN", Value = 0)]
        Z_CONTINUOUS_VELOCITY_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_CONTINUOUS_VELOCITY_SPACE_GENERIC", Value = 1)]
        Z_CONTINUOUS_VELOCITY_SPACE_GENERIC = 1
    }
  
    /// <summary>
    /// This enum has the same shape as PanTiltRelativePositionSpace, with FOV at 2, but the two
    /// stay separate types, so a pan/tilt value must be cast before it can be used here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ZoomRelativePositionSpace")]
    public enum ZoomRelativePositionSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_RELATIVE_POSITION_SPACE_UNKNOWN", Value = 0)]
        Z_RELATIVE_POSITION_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_RELATIVE_POSITION_SPACE_GENERIC", Value = 1)]
        Z_RELATIVE_POSITION_SPACE_GENERIC = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_RELATIVE_POSITION_SPACE_FOV", Value = 2)]
        Z_RELATIVE_POSITION_SPACE_FOV = 2
    }
  
    /// <summary>
    /// Like every other speed enum in this file, this one offers only UNKNOWN and GENERIC, so FOV
    /// is never an option for a speed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ZoomRelativeSpeedSpace")]
    public enum ZoomRelativeSpeedSpace
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_RELATIVE_SPEED_SPACE_UNKNOWN", Value = 0)]
        Z_RELATIVE_SPEED_SPACE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Z_RELATIVE_SPEED_SPACE_GENERIC", Value = 1)]
        Z_RELATIVE_SPEED_SPACE_GENERIC = 1
    }
}
