/*
 * Defines the protobuf-net enums that describe objects drawn on a map: their display size, the
 * kind of device they stand for, and their geometry shape. All three start with an UNDEFINED
 * member at 0, which is what an unset field holds, and number the rest from 1 without gaps.
 */
namespace Pb.CmnSys.Maps
{
    /// <summary>
    /// Sizes rise with the value from SMALL 1 to LARGE 3, so comparing the integers orders them by
    /// size, with UNDEFINED below all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MapObjectSize")]
    public enum MapObjectSize
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_SIZE_UNDEFINED", Value=0)]
        MAP_OBJECT_SIZE_UNDEFINED = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_SIZE_SMALL", Value=1)]
        MAP_OBJECT_SIZE_SMALL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_SIZE_MEDIUM", Value=2)]
        MAP_OBJECT_SIZE_MEDIUM = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_SIZE_LARGE", Value=3)]
        MAP_OBJECT_SIZE_LARGE = 3
    }
    
    /// <summary>
    /// Device kinds 1 to 6 are separate categories with no meaning in their order; only UNDEFINED
    /// at 0 has a fixed role, as the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MapObjectDeviceType")]
    public enum MapObjectDeviceType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_UNDEFINED", Value=0)]
        MAP_OBJECT_DEVICE_TYPE_UNDEFINED = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_BULLET", Value=1)]
        MAP_OBJECT_DEVICE_TYPE_BULLET = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_DOME", Value=2)]
        MAP_OBJECT_DEVICE_TYPE_DOME = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_FISHEYE", Value=3)]
        MAP_OBJECT_DEVICE_TYPE_FISHEYE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_MULTIHEAD", Value=4)]
        MAP_OBJECT_DEVICE_TYPE_MULTIHEAD = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_PTZ", Value=5)]
        MAP_OBJECT_DEVICE_TYPE_PTZ = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_DEVICE_TYPE_ENCODER", Value=6)]
        MAP_OBJECT_DEVICE_TYPE_ENCODER = 6
    }
    
    /// <summary>
    /// The enum and its contract are named MapGeometryType, while its members and wire names carry
    /// the MAP_OBJECT_GEOMETRY_TYPE prefix. The wire names come only from the Name strings in the
    /// ProtoEnum attributes, so renaming a C# member leaves them unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MapGeometryType")]
    public enum MapGeometryType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_GEOMETRY_TYPE_UNDEFINED", Value=0)]
        MAP_OBJECT_GEOMETRY_TYPE_UNDEFINED = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_GEOMETRY_TYPE_POINT", Value=1)]
        MAP_OBJECT_GEOMETRY_TYPE_POINT = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_GEOMETRY_TYPE_RECTANGLE", Value=2)]
        MAP_OBJECT_GEOMETRY_TYPE_RECTANGLE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_GEOMETRY_TYPE_ELLIPSE", Value=3)]
        MAP_OBJECT_GEOMETRY_TYPE_ELLIPSE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAP_OBJECT_GEOMETRY_TYPE_POLYGON", Value=4)]
        MAP_OBJECT_GEOMETRY_TYPE_POLYGON = 4
    }
}
