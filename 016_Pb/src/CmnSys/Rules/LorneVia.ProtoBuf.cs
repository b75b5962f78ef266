/*
 * Declares the integer enums that protobuf-net reads and writes for message fields in these
 * namespaces, plus two service interfaces whose operations each take one message and return one.
 * Every enum carries ProtoContract and every member carries ProtoEnum. The ProtoEnum Value is the
 * number on the wire and matches the member's C# value in every case here. Numbers mean something
 * only within their own type: the Schedule enums reuse 1000 and 1001, so the enum type of the
 * field decides how a number is read. No state is shared and no call order is required.
 */
namespace Pb.CmnSys.Rules
{
  /// <summary>
  /// Zero is RULE_TYPE_TRIGGERED, so a RuleType field left at its C# default reads as a triggered
  /// rule, not as an unset one.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RuleType")]
  public enum RuleType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RULE_TYPE_TRIGGERED", Value=0)]
    RULE_TYPE_TRIGGERED = 0,
    
    /// <summary>
    /// Keeping Value and the C# value equal matters because protobuf-net writes the Value number,
    /// while other code that casts the enum to int sees the C# value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RULE_TYPE_SCHEDULED", Value=1)]
    RULE_TYPE_SCHEDULED = 1
  }
  
  /// <summary>
  /// SCHEDULE_TYPE_DAY holds zero, so default(ScheduleType) and any newly constructed holder of
  /// this type start out as DAY.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ScheduleType")]
  public enum ScheduleType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SCHEDULE_TYPE_DAY", Value=0)]
    SCHEDULE_TYPE_DAY = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SCHEDULE_TYPE_STORED", Value=1)]
    SCHEDULE_TYPE_STORED = 1
  }
  
}

namespace Pb.CmnSys.SavedViews
{
  /// <summary>
  /// CHILD_PANEL_EMPTY holds zero, so default(ChildPanelType) means no panel. Values 1 to 6 are
  /// packed with no gaps, so the next free number is 7.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ChildPanelType")]
  public enum ChildPanelType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_EMPTY", Value=0)]
    CHILD_PANEL_EMPTY = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_MAP", Value=1)]
    CHILD_PANEL_MAP = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_WEB", Value=2)]
    CHILD_PANEL_WEB = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_TTX", Value=3)]
    CHILD_PANEL_TTX = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_IMAGE", Value=4)]
    CHILD_PANEL_IMAGE = 4,
    
    /// <summary>
    /// The names MAP, WEB, TTX, IMAGE, ARMED and DOOR_SWIPES also appear as prefixes of the
    /// numbered blocks in StateChangeType below. A maintainer adding a panel kind can look there
    /// for the matching block of values.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_ARMED", Value=5)]
    CHILD_PANEL_ARMED = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_PANEL_DOOR_SWIPES", Value=6)]
    CHILD_PANEL_DOOR_SWIPES = 6
  }
  
  /// <summary>
  /// CREATOR_UNKNOWN is zero, so a Creator that was never assigned reads as unknown and not as a
  /// client.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Creator")]
  public enum Creator
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CREATOR_UNKNOWN", Value=0)]
    CREATOR_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CREATOR_CLIENT", Value=1)]
    CREATOR_CLIENT = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"CREATOR_VIRTUAL_MATRIX", Value=2)]
    CREATOR_VIRTUAL_MATRIX = 2
  }
  
  /// <summary>
  /// Zero is PLAY_STATE_PLAY, so a default-initialized PlayState means playing, not paused. Code
  /// that wants pause has to set it explicitly.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PlayState")]
  public enum PlayState
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PLAY_STATE_PLAY", Value=0)]
    PLAY_STATE_PLAY = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PLAY_STATE_PAUSE", Value=1)]
    PLAY_STATE_PAUSE = 1
  }
  
  /// <summary>
  /// The numbers do not follow window size: 0 is maximized, 1 normal, 2 minimized. A
  /// default-initialized value is therefore maximized, and comparisons such as &lt; or &gt; on
  /// these values do not rank windows by size.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SavedViewWindowState")]
  public enum SavedViewWindowState
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"WINDOW_STATE_MAXIMIZED", Value=0)]
    WINDOW_STATE_MAXIMIZED = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"WINDOW_STATE_NORMAL", Value=1)]
    WINDOW_STATE_NORMAL = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"WINDOW_STATE_MINIMIZED", Value=2)]
    WINDOW_STATE_MINIMIZED = 2
  }
  
  /// <summary>
  /// STREAM_MODE_LIVE is zero, so an unset StreamMode means live. The image, text and door-swipe
  /// SET_STREAM_MODE change types below refer to this mode by name.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StreamMode")]
  public enum StreamMode
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"STREAM_MODE_LIVE", Value=0)]
    STREAM_MODE_LIVE = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STREAM_MODE_PLAYBACK", Value=1)]
    STREAM_MODE_PLAYBACK = 1
  }
  
}

namespace Pb.CmnSys.SavedViews.StateChange
{
  /// <summary>
  /// Values are grouped in numbered blocks by name prefix: saved view 10–15, transport 50–53, web
  /// panel 100–103, map panel 150–151, image panel 200–207, text panel 250–252, armed panel 300–301
  /// and door-swipe panel 400–401. Numbers between the blocks are unused, and a new value must not
  /// reuse a number already taken, or stored data would read as the wrong change.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StateChangeType")]
  public enum StateChangeType
  {
    
    /// <summary>
    /// Zero is COMPLETE_UPDATE, so a default StateChangeType reads as a full update and not as any
    /// of the single-property changes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_COMPLETE_UPDATE", Value=0)]
    STATE_CHANGE_TYPE_COMPLETE_UPDATE = 0,
    
    /// <summary>
    /// The saved-view block begins at 10, which leaves 1 to 9 unused between it and
    /// COMPLETE_UPDATE.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_SAVED_VIEW_SET_NAME", Value=10)]
    STATE_CHANGE_TYPE_SAVED_VIEW_SET_NAME = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_SAVED_VIEW_SET_MAXIMIZED", Value=11)]
    STATE_CHANGE_TYPE_SAVED_VIEW_SET_MAXIMIZED = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_SAVED_VIEW_SET_LAYOUT", Value=12)]
    STATE_CHANGE_TYPE_SAVED_VIEW_SET_LAYOUT = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_SAVED_VIEW_SET_CHILD_PANEL", Value=13)]
    STATE_CHANGE_TYPE_SAVED_VIEW_SET_CHILD_PANEL = 13,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_SAVED_VIEW_SWAP_CHILD_PANELS", Value=14)]
    STATE_CHANGE_TYPE_SAVED_VIEW_SWAP_CHILD_PANELS = 14,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_SAVED_VIEW_SET_LOGICAL_ID", Value=15)]
    STATE_CHANGE_TYPE_SAVED_VIEW_SET_LOGICAL_ID = 15,
    
    /// <summary>
    /// The transport block occupies 50 to 53. For example, a wire value of 51 decodes to
    /// SET_STREAM_GROUP_SPEED, and 54 to 99 name no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TRANSPORT_SET_TIMELINE_EXTENT", Value=50)]
    STATE_CHANGE_TYPE_TRANSPORT_SET_TIMELINE_EXTENT = 50,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TRANSPORT_SET_STREAM_GROUP_SPEED", Value=51)]
    STATE_CHANGE_TYPE_TRANSPORT_SET_STREAM_GROUP_SPEED = 51,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TRANSPORT_SET_STREAM_GROUP_STATE", Value=52)]
    STATE_CHANGE_TYPE_TRANSPORT_SET_STREAM_GROUP_STATE = 52,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TRANSPORT_SET_STREAM_GROUP_TIME", Value=53)]
    STATE_CHANGE_TYPE_TRANSPORT_SET_STREAM_GROUP_TIME = 53,
    
    /// <summary>
    /// The web-panel block runs 100 to 103. Its two scrollbar axes are separate values (101 and
    /// 102) rather than one change that carries both coordinates.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_WEB_PANEL_ZOOM", Value=100)]
    STATE_CHANGE_TYPE_WEB_PANEL_ZOOM = 100,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_WEB_PANEL_SCROLLBAR_X", Value=101)]
    STATE_CHANGE_TYPE_WEB_PANEL_SCROLLBAR_X = 101,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_WEB_PANEL_SCROLLBAR_Y", Value=102)]
    STATE_CHANGE_TYPE_WEB_PANEL_SCROLLBAR_Y = 102,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_WEB_PANEL_NAVIGATE", Value=103)]
    STATE_CHANGE_TYPE_WEB_PANEL_NAVIGATE = 103,
    
    /// <summary>
    /// Map and image panels both have a SET_ROI value, 151 and 205. They are distinct numbers, so
    /// the panel kind is encoded in the change type itself.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_MAP_PANEL_NAVIGATE", Value=150)]
    STATE_CHANGE_TYPE_MAP_PANEL_NAVIGATE = 150,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_MAP_PANEL_SET_ROI", Value=151)]
    STATE_CHANGE_TYPE_MAP_PANEL_SET_ROI = 151,
    
    /// <summary>
    /// The image-panel block is the largest, 200 to 207, and is contiguous, so the next free number
    /// in it is 208.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_DEVICE", Value=200)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_DEVICE = 200,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_STREAM_MODE", Value=201)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_STREAM_MODE = 201,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_GAMMA", Value=202)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_GAMMA = 202,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_BLACK", Value=203)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_BLACK = 203,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_WHITE", Value=204)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_WHITE = 204,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_ROI", Value=205)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_ROI = 205,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_MIC_LEVEL", Value=206)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_MIC_LEVEL = 206,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_IMAGE_PANEL_SET_AUTO_CONTRAST", Value=207)]
    STATE_CHANGE_TYPE_IMAGE_PANEL_SET_AUTO_CONTRAST = 207,
    
    /// <summary>
    /// The text-panel block, 250 to 252, repeats the scrollbar and stream-mode operations of other
    /// panels under its own numbers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TTX_PANEL_SCROLLBAR_X", Value=250)]
    STATE_CHANGE_TYPE_TTX_PANEL_SCROLLBAR_X = 250,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TTX_PANEL_SCROLLBAR_Y", Value=251)]
    STATE_CHANGE_TYPE_TTX_PANEL_SCROLLBAR_Y = 251,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_TTX_PANEL_SET_STREAM_MODE", Value=252)]
    STATE_CHANGE_TYPE_TTX_PANEL_SET_STREAM_MODE = 252,
    
    /// <summary>
    /// The armed-panel values form an add/remove pair, 300 and 301, with no value for replacing the
    /// whole set.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_ARMED_PANEL_MAP_ADD", Value=300)]
    STATE_CHANGE_TYPE_ARMED_PANEL_MAP_ADD = 300,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_ARMED_PANEL_MAP_REMOVE", Value=301)]
    STATE_CHANGE_TYPE_ARMED_PANEL_MAP_REMOVE = 301,
    
    /// <summary>
    /// The door-swipe block, 400 and 401, ends the list. Numbers 302 to 399 stay unused.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_DOORSWIPE_PANEL_SET_STREAM_MODE", Value=400)]
    STATE_CHANGE_TYPE_DOORSWIPE_PANEL_SET_STREAM_MODE = 400,
    
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_CHANGE_TYPE_DOORSWIPE_PANEL_SET_BADGE_SIZE", Value=401)]
    STATE_CHANGE_TYPE_DOORSWIPE_PANEL_SET_BADGE_SIZE = 401
  }
  
}

namespace Pb.CmnSys.Schedule
{
  /// <summary>
  /// No member is zero. default(MonthlyRecurrecnceType) is therefore 0, which names no member, and
  /// Enum.IsDefined returns false for it. The type name and the contract Name are spelled
  /// identically, so renaming one without the other changes the schema name.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MonthlyRecurrecnceType")]
  public enum MonthlyRecurrecnceType
  {
    
    /// <summary>
    /// The value 1000 here also appears in RecurrenceType and ScheduleRecurrenceType. A wire value
    /// is meaningful only together with the declared type of its field.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_MONTHLY_BY_DAY", Value=1000)]
    RECURRENCE_MONTHLY_BY_DAY = 1000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_MONTHLY_BY_WEEK", Value=1001)]
    RECURRENCE_MONTHLY_BY_WEEK = 1001
  }
  
  /// <summary>
  /// Like the other Schedule enums, numbering starts at 1000, so a C# default of 0 matches no
  /// member. For example, the number 1001 decodes as RECURRENCE_DAILY here, as
  /// RECURRENCE_MONTHLY_BY_WEEK in MonthlyRecurrecnceType and as SCHEDULE_ALWAYS in
  /// ScheduleRecurrenceType.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RecurrenceType")]
  public enum RecurrenceType
  {
    
    /// <summary>
    /// RECURRENCE_UNKNOWN takes 1000, not 0, so a field that is merely unassigned (0) is a
    /// different value from one explicitly set to unknown.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_UNKNOWN", Value=1000)]
    RECURRENCE_UNKNOWN = 1000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_DAILY", Value=1001)]
    RECURRENCE_DAILY = 1001,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_WEEKLY", Value=1002)]
    RECURRENCE_WEEKLY = 1002,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_MONTHLY", Value=1003)]
    RECURRENCE_MONTHLY = 1003,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECURRENCE_YEARLY", Value=1004)]
    RECURRENCE_YEARLY = 1004
  }
  
  /// <summary>
  /// Three values, 1000 to 1002. Zero again names no member, so default-initialized instances hold
  /// a value that is neither unknown, always nor recurrence.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ScheduleRecurrenceType")]
  public enum ScheduleRecurrenceType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SCHEDULE_UNKNOWN", Value=1000)]
    SCHEDULE_UNKNOWN = 1000,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SCHEDULE_ALWAYS", Value=1001)]
    SCHEDULE_ALWAYS = 1001,
    
    [global::ProtoBuf.ProtoEnum(Name=@"SCHEDULE_RECURRENCE", Value=1002)]
    SCHEDULE_RECURRENCE = 1002
  }
  
}

namespace Pb.CmnSys.Stor
{
  /// <summary>
  /// PROTECT_STATE_NONE is zero, so an unset protect state means none. PROTECTED and REMOVED take 1
  /// and 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ProtectState")]
  public enum ProtectState
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PROTECT_STATE_NONE", Value=0)]
    PROTECT_STATE_NONE = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PROTECT_STATE_PROTECTED", Value=1)]
    PROTECT_STATE_PROTECTED = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PROTECT_STATE_REMOVED", Value=2)]
    PROTECT_STATE_REMOVED = 2
  }
  
  /// <summary>
  /// RECORD_STATE_INIT is zero, so a record state that was never written reads as INIT. RECORDING
  /// and FINISHED take 1 and 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RecordState")]
  public enum RecordState
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECORD_STATE_INIT", Value=0)]
    RECORD_STATE_INIT = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECORD_STATE_RECORDING", Value=1)]
    RECORD_STATE_RECORDING = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECORD_STATE_FINISHED", Value=2)]
    RECORD_STATE_FINISHED = 2
  }
  
}

namespace Pb.CmnSys.SvcRecorder
{
  /// <summary>
  /// Start, Stop and Get each take a RecordList and return a RecordList. GetRecordState takes the
  /// same request type but returns RecordStates. The signatures return values directly rather than
  /// tasks, so a caller waits until the implementation returns.
  /// </summary>
  public interface IRecorder
  {
    /// <summary>
    /// Because request and response share the RecordList type, an implementation can return the
    /// list it was given or a new one. Callers should use the returned instance.
    /// </summary>
    global::Pb.CmnSys.SvcRecorder.RecordList Start(global::Pb.CmnSys.SvcRecorder.RecordList request);
    global::Pb.CmnSys.SvcRecorder.RecordList Stop(global::Pb.CmnSys.SvcRecorder.RecordList request);
    global::Pb.CmnSys.SvcRecorder.RecordList Get(global::Pb.CmnSys.SvcRecorder.RecordList request);
    /// <summary>
    /// This is the only recorder operation whose response type differs from its request type.
    /// </summary>
    global::Pb.CmnSys.SvcRecorder.RecordStates GetRecordState(global::Pb.CmnSys.SvcRecorder.RecordList request);
  }
  
}

namespace Pb.CmnSys.SvcTimeline
{
  /// <summary>
  /// TimelineData and History each pair a distinct request type with a distinct response type. Like
  /// IRecorder, both are synchronous and return their response directly.
  /// </summary>
  public interface ITimeline
  {
    global::Pb.CmnSys.SvcTimeline.TimelineRsp TimelineData(global::Pb.CmnSys.SvcTimeline.TimelineReq request);
    global::Pb.CmnSys.SvcTimeline.HistoryRsp History(global::Pb.CmnSys.SvcTimeline.HistoryReq request);
  }
  
}

namespace Pb.CmnSys.SystemInfos
{
  /// <summary>
  /// Values run 0 to 8 and then jump to 100 to 102, so 9 to 99 name no member.
  /// DEVICE_PLATFORM_UNKNOWN is zero and is what a default value reads as.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeprecatedDevicePlatform")]
  public enum DeprecatedDevicePlatform
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_UNKNOWN", Value=0)]
    DEVICE_PLATFORM_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T001", Value=1)]
    DEVICE_PLATFORM_T001 = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T002", Value=2)]
    DEVICE_PLATFORM_T002 = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T003", Value=3)]
    DEVICE_PLATFORM_T003 = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T004", Value=4)]
    DEVICE_PLATFORM_T004 = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T005", Value=5)]
    DEVICE_PLATFORM_T005 = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T006", Value=6)]
    DEVICE_PLATFORM_T006 = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T007", Value=7)]
    DEVICE_PLATFORM_T007 = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T008", Value=8)]
    DEVICE_PLATFORM_T008 = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T100", Value=100)]
    DEVICE_PLATFORM_T100 = 100,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T101", Value=101)]
    DEVICE_PLATFORM_T101 = 101,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_PLATFORM_T102", Value=102)]
    DEVICE_PLATFORM_T102 = 102
  }
  
  /// <summary>
  /// Values run 0 to 22 with no gaps, so the next free number is 23. DEVICE_API_UNKNOWN is zero and
  /// is the default for an unassigned field.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeviceApiType")]
  public enum DeviceApiType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_UNKNOWN", Value=0)]
    DEVICE_API_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_GALRAREL_SOAP", Value=1)]
    DEVICE_API_GALRAREL_SOAP = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_AXIS_VAPIX", Value=2)]
    DEVICE_API_AXIS_VAPIX = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_PANASONIC_HTTP", Value=3)]
    DEVICE_API_PANASONIC_HTTP = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_ARECONT_HTTP", Value=4)]
    DEVICE_API_ARECONT_HTTP = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_LANTRONIX_TCP", Value=5)]
    DEVICE_API_LANTRONIX_TCP = 5,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_SONY_HTTP", Value=6)]
    DEVICE_API_SONY_HTTP = 6,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_SAMSUNG_HTTP", Value=7)]
    DEVICE_API_SAMSUNG_HTTP = 7,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_SANYO_HTTP", Value=8)]
    DEVICE_API_SANYO_HTTP = 8,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_ONVIF_SOAP", Value=9)]
    DEVICE_API_ONVIF_SOAP = 9,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_MOBOTIX_HTTP", Value=10)]
    DEVICE_API_MOBOTIX_HTTP = 10,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_VIDEOIQ_HTTP", Value=11)]
    DEVICE_API_VIDEOIQ_HTTP = 11,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_ACTI_HTTP", Value=12)]
    DEVICE_API_ACTI_HTTP = 12,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_PELCO_SOAP", Value=13)]
    DEVICE_API_PELCO_SOAP = 13,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_IQEYE_HTTP", Value=14)]
    DEVICE_API_IQEYE_HTTP = 14,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_MOXA_MODBUS", Value=15)]
    DEVICE_API_MOXA_MODBUS = 15,
    
    /// <summary>
    /// GENERIC_RTSP sits mid-list at 16. Positions in the list are fixed by Value, not by
    /// alphabetical or grouping order.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_GENERIC_RTSP", Value=16)]
    DEVICE_API_GENERIC_RTSP = 16,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_BOSCH_HTTP", Value=17)]
    DEVICE_API_BOSCH_HTTP = 17,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_GALRAREL_PRO", Value=18)]
    DEVICE_API_GALRAREL_PRO = 18,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_VIDEOIQRIALTO_HTTP", Value=19)]
    DEVICE_API_VIDEOIQRIALTO_HTTP = 19,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_LOCAL_DIGITAL_IO", Value=20)]
    DEVICE_API_LOCAL_DIGITAL_IO = 20,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_TCP_SERVER", Value=21)]
    DEVICE_API_TCP_SERVER = 21,
    
    /// <summary>
    /// This entry was appended at 22 instead of being placed next to DEVICE_API_GALRAREL_SOAP (1),
    /// so its number keeps the rest of the list stable.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_API_GALRAREL_LEGACY_SOAP", Value=22)]
    DEVICE_API_GALRAREL_LEGACY_SOAP = 22
  }
  
  /// <summary>
  /// Zero is UNKNOWN. RELEASE, DEBUG and RELEASE_SYMBOL take 1 to 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeviceBuildMode")]
  public enum DeviceBuildMode
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_MODE_UNKNOWN", Value=0)]
    DEVICE_BUILD_MODE_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_MODE_RELEASE", Value=1)]
    DEVICE_BUILD_MODE_RELEASE = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_MODE_DEBUG", Value=2)]
    DEVICE_BUILD_MODE_DEBUG = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_MODE_RELEASE_SYMBOL", Value=3)]
    DEVICE_BUILD_MODE_RELEASE_SYMBOL = 3
  }
  
  /// <summary>
  /// Zero is UNKNOWN. BASE, BURNIN and APP take 1 to 3, contiguous, so the next free number is 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeviceBuildType")]
  public enum DeviceBuildType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_TYPE_UNKNOWN", Value=0)]
    DEVICE_BUILD_TYPE_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_TYPE_BASE", Value=1)]
    DEVICE_BUILD_TYPE_BASE = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_TYPE_BURNIN", Value=2)]
    DEVICE_BUILD_TYPE_BURNIN = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_BUILD_TYPE_APP", Value=3)]
    DEVICE_BUILD_TYPE_APP = 3
  }
  
  /// <summary>
  /// DEVICE_CONNECTION_STATE_UNKNOWN is zero, so a never-set state is unknown, not disconnected.
  /// CONNECTED is 3 and FACTORY_DEFAULT 5, so numeric order does not rank how connected a device
  /// is.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeviceConnectionState")]
  public enum DeviceConnectionState
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_CONNECTION_STATE_UNKNOWN", Value=0)]
    DEVICE_CONNECTION_STATE_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_CONNECTION_STATE_DISCONNECTED", Value=1)]
    DEVICE_CONNECTION_STATE_DISCONNECTED = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_CONNECTION_STATE_INITIALIZING", Value=2)]
    DEVICE_CONNECTION_STATE_INITIALIZING = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_CONNECTION_STATE_CONNECTED", Value=3)]
    DEVICE_CONNECTION_STATE_CONNECTED = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_CONNECTION_STATE_LONG_FAILED", Value=4)]
    DEVICE_CONNECTION_STATE_LONG_FAILED = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_CONNECTION_STATE_FACTORY_DEFAULT", Value=5)]
    DEVICE_CONNECTION_STATE_FACTORY_DEFAULT = 5
  }
  
  /// <summary>
  /// Unlike the other enums here, UNKNOWN is -1 and zero is OPENSSL. A default-initialized
  /// DeviceEncryptionMode therefore reads as OPENSSL, not as unknown, and code that needs "not set"
  /// must assign UNKNOWN explicitly.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeviceEncryptionMode")]
  public enum DeviceEncryptionMode
  {
    
    /// <summary>
    /// Protocol buffers encode a negative int32 enum as a sign-extended varint, so -1 takes ten
    /// bytes on the wire, while the values 0 to 3 take one byte each.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ENCRYPTION_MODE_UNKNOWN", Value=-1)]
    DEVICE_ENCRYPTION_MODE_UNKNOWN = -1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ENCRYPTION_MODE_OPENSSL", Value=0)]
    DEVICE_ENCRYPTION_MODE_OPENSSL = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ENCRYPTION_MODE_FIPS1402", Value=1)]
    DEVICE_ENCRYPTION_MODE_FIPS1402 = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ENCRYPTION_MODE_CRYPTR_MICRO", Value=2)]
    DEVICE_ENCRYPTION_MODE_CRYPTR_MICRO = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ENCRYPTION_MODE_NXP_TPM", Value=3)]
    DEVICE_ENCRYPTION_MODE_NXP_TPM = 3
  }
  
  /// <summary>
  /// Zero is UNKNOWN. The four form factors take 1 to 4 with no gaps, so the next free number is 5.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeviceFormFactor")]
  public enum DeviceFormFactor
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_FORM_FACTOR_UNKNOWN", Value=0)]
    DEVICE_FORM_FACTOR_UNKNOWN = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_FORM_FACTOR_CAMERA", Value=1)]
    DEVICE_FORM_FACTOR_CAMERA = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_FORM_FACTOR_ENCODER", Value=2)]
    DEVICE_FORM_FACTOR_ENCODER = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_FORM_FACTOR_DOME", Value=3)]
    DEVICE_FORM_FACTOR_DOME = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_FORM_FACTOR_APD", Value=4)]
    DEVICE_FORM_FACTOR_APD = 4
  }
  
}
