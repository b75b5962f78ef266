#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.CmnClient.SavedViews
{

    /// <summary>
    /// Serialized as its integer, so renumbering a member changes how messages that were already
    /// written are read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PanelType")]
    public enum PanelType
    {
    [global::ProtoBuf.ProtoEnum(Name = @"PANEL_TYPE_UNKNOWN", Value = 0)]
    PANEL_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"PANEL_TYPE_EMPTY", Value = 1)]
    PANEL_TYPE_EMPTY = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"PANEL_TYPE_MAP_VIEW", Value = 2)]
    PANEL_TYPE_MAP_VIEW = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"PANEL_TYPE_IMAGE", Value = 3)]
    PANEL_TYPE_IMAGE = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"PANEL_TYPE_WEB", Value = 4)]
    PANEL_TYPE_WEB = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"PANEL_TYPE_TTX", Value = 5)]
    PANEL_TYPE_TTX = 5
    }

    [global::ProtoBuf.ProtoContract(Name = @"StreamMode")]
    public enum StreamMode
    {
    [global::ProtoBuf.ProtoEnum(Name = @"STREAM_MODE_UNKNOWN", Value = 0)]
    STREAM_MODE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"STREAM_MODE_LIVE", Value = 1)]
    STREAM_MODE_LIVE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"STREAM_MODE_PLAYBACK", Value = 2)]
    STREAM_MODE_PLAYBACK = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"STREAM_MODE_EXPORT", Value = 3)]
    STREAM_MODE_EXPORT = 3
    }

    [global::ProtoBuf.ProtoContract(Name = @"WindowState")]
    public enum WindowState
    {
    [global::ProtoBuf.ProtoEnum(Name = @"WINDOW_STATE_UNKNOWN", Value = 0)]
    WINDOW_STATE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"WINDOW_STATE_NORMAL", Value = 1)]
    WINDOW_STATE_NORMAL = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"WINDOW_STATE_MAXIMIZED", Value = 2)]
    WINDOW_STATE_MAXIMIZED = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"WINDOW_STATE_MINIMIZED", Value = 3)]
    WINDOW_STATE_MINIMIZED = 3
    }

}
