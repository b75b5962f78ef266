// The map object enums that 020's map objects and 005's property editor hold, numbered as the map
// protobuf (Pb.CmnSys.Maps) numbers the same things; where the two generations name a value
// differently, both names stand for it.

namespace GuiClr.Maps
{
    /// <summary>
    /// The geometry of a clickable area (MapGeometryType), numbered to match native values; none = 0
    /// means the map object has no clickable area.
    /// </summary>
    public enum ClickableAreaType_t
    {
        none = 0,
        iconAndLabel = 1,
        rectangle = 2,
        ellipse = 3,
        polygon = 4,

        Undefined = none,
        DefaultIcon = iconAndLabel,
        RectangleShape = rectangle,
        EllipseShape = ellipse,
        Polygon = polygon
    }

    /// <summary>
    /// The icon and label size of a map object (MapObjectSize).
    /// </summary>
    public enum IconFontSize_t
    {
        Undefined = 0,
        sizeSmall = 1,
        sizeMedium = 2,
        sizeLarge = 3
    }

    /// <summary>
    /// The kind of a camera or encoder on a map (MapObjectDeviceType).
    /// </summary>
    public enum DeviceType_t
    {
        none = 0,
        bullet = 1,
        dome = 2,
        fisheye = 3,
        multihead = 4,
        ptz = 5,
        encoder = 6,

        None = none
    }

    /// <summary>
    /// What a point object stands for, by the map object's typed member (device 201, map 203,
    /// door 205).
    /// </summary>
    public enum PointObjectType_t
    {
        none = 0,
        camera = 1,
        map = 3,
        door = 5,

        Undefined = none,
        IPCamera = camera
    }
}

namespace CommonSystem.Maps
{
    /// <summary>
    /// The native map device type (MapObjectDeviceType).
    /// </summary>
    public enum MapObjectDeviceType_t
    {
        mapdevtype_invalid = 0,
        mapdevtype_camera_bullet = 1,
        mapdevtype_camera_dome = 2,
        mapdevtype_camera_fisheye = 3,
        mapdevtype_camera_multihead = 4,
        mapdevtype_camera_ptz = 5,
        mapdevtype_encoder = 6
    }
}
