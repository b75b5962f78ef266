/*
 * Declares the fixed integer codes for device commands and their PTZ, tour, preset, pattern and
 * diagnostic sub-actions, for night mode, for digital input and output kinds, for directory and
 * view requests, and for event categories. Each enum carries protobuf-net attributes so the values
 * can be carried in protocol buffer messages. There are no methods and no shared state; the only
 * contract is the number behind each member, which any peer reading these messages must agree on.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// A protobuf enum is carried as its integer, so each number here is the contract and the member
  /// name is only a local label; renumbering or reusing a number changes how already-encoded
  /// commands decode.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DeviceCmdType")]
  public enum DeviceCmdType
  {

    /// <summary>
    /// Zero is what a C# enum field holds when nothing assigns it, so a command whose type was
    /// never set reads as this unknown kind rather than as a real action.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_UNKNOWN", Value = 0)]
    DEVICE_CMD_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_ABSOLUTE", Value = 1)]
    DEVICE_CMD_TYPE_PTZ_ABSOLUTE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_CONTINUOUS", Value = 2)]
    DEVICE_CMD_TYPE_PTZ_CONTINUOUS = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_RELATIVE", Value = 3)]
    DEVICE_CMD_TYPE_PTZ_RELATIVE = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_STOP", Value = 4)]
    DEVICE_CMD_TYPE_PTZ_STOP = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_STOP_ALL", Value = 5)]
    DEVICE_CMD_TYPE_PTZ_STOP_ALL = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_FOCUS_ABSOLUTE", Value = 6)]
    DEVICE_CMD_TYPE_FOCUS_ABSOLUTE = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_FOCUS_CONTINUOUS", Value = 7)]
    DEVICE_CMD_TYPE_FOCUS_CONTINUOUS = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_FOCUS_RELATIVE", Value = 8)]
    DEVICE_CMD_TYPE_FOCUS_RELATIVE = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_FOCUS_ONESHOT", Value = 9)]
    DEVICE_CMD_TYPE_FOCUS_ONESHOT = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_FOCUS_STOP", Value = 10)]
    DEVICE_CMD_TYPE_FOCUS_STOP = 10,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_IRIS_ABSOLUTE", Value = 11)]
    DEVICE_CMD_TYPE_IRIS_ABSOLUTE = 11,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_IRIS_CONTINUOUS", Value = 12)]
    DEVICE_CMD_TYPE_IRIS_CONTINUOUS = 12,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_IRIS_RELATIVE", Value = 13)]
    DEVICE_CMD_TYPE_IRIS_RELATIVE = 13,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_IRIS_STOP", Value = 14)]
    DEVICE_CMD_TYPE_IRIS_STOP = 14,
    /// <summary>
    /// Values run without gaps from 0 to 28, so a new command needs 29 or above; filling an old
    /// number would give it two meanings.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_REBOOT", Value = 15)]
    DEVICE_CMD_TYPE_REBOOT = 15,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_TRIGGER_DIGITAL_OUTPUT", Value = 16)]
    DEVICE_CMD_TYPE_TRIGGER_DIGITAL_OUTPUT = 16,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_PRESET", Value = 17)]
    DEVICE_CMD_TYPE_PTZ_PRESET = 17,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_HOMEGOTO", Value = 18)]
    DEVICE_CMD_TYPE_PTZ_HOMEGOTO = 18,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_PATTERN", Value = 19)]
    DEVICE_CMD_TYPE_PTZ_PATTERN = 19,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_TOUR", Value = 20)]
    DEVICE_CMD_TYPE_PTZ_TOUR = 20,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_PTZ_AUX", Value = 21)]
    DEVICE_CMD_TYPE_PTZ_AUX = 21,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_SHOW_MENU", Value = 22)]
    DEVICE_CMD_TYPE_SHOW_MENU = 22,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_RENEW_IP", Value = 23)]
    DEVICE_CMD_TYPE_RENEW_IP = 23,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_RUN_DIAGNOSTICS", Value = 24)]
    DEVICE_CMD_TYPE_RUN_DIAGNOSTICS = 24,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_FLASH_LEDS", Value = 25)]
    DEVICE_CMD_TYPE_FLASH_LEDS = 25,
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_DEFOGGING", Value = 26)]
    DEVICE_CMD_TYPE_DEFOGGING = 26,
    /// <summary>
    /// Members are not grouped by number: untrigger is 27 while its counterpart trigger is 16, so
    /// code that tests ranges of values would mix unrelated commands.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_UNTRIGGER_DIGITAL_OUTPUT", Value = 27)]
    DEVICE_CMD_TYPE_UNTRIGGER_DIGITAL_OUTPUT = 27,
    /// <summary>
    /// The last member takes no trailing comma; adding a member after it means adding one here.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_CMD_TYPE_NIGHT_MODE", Value = 28)]
    DEVICE_CMD_TYPE_NIGHT_MODE = 28
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Unlike the other action enums here, this one has no unknown member, and zero is ON, so a
  /// night-mode field that was never set reads as ON.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"NightMode")]
  public enum NightMode
  {

    [global::ProtoBuf.ProtoEnum(Name = @"NIGHT_MODE_ON", Value = 0)]
    NIGHT_MODE_ON = 0,
    /// <summary>
    /// OFF is 1, not 0, so a boolean-style cast from 0 or 1 would invert the meaning.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"NIGHT_MODE_OFF", Value = 1)]
    NIGHT_MODE_OFF = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"NIGHT_MODE_AUTO", Value = 2)]
    NIGHT_MODE_AUTO = 2
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Zero is the unknown action, so a pattern request whose action was never set is distinguishable
  /// from start record, stop record or run.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"PTZPatternAction")]
  public enum PTZPatternAction
  {

    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PATTERN_ACTION_UNKNOWN", Value = 0)]
    PTZ_PATTERN_ACTION_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PATTERN_ACTION_START_RECORD", Value = 1)]
    PTZ_PATTERN_ACTION_START_RECORD = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PATTERN_ACTION_STOP_RECORD", Value = 2)]
    PTZ_PATTERN_ACTION_STOP_RECORD = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PATTERN_ACTION_RUN", Value = 3)]
    PTZ_PATTERN_ACTION_RUN = 3
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Same layout as the pattern actions: zero is unknown and the three real actions take 1 to 3, so
  /// a preset field left at default selects none of them.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"PTZPresetAction")]
  public enum PTZPresetAction
  {

    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PRESET_ACTION_UNKNOWN", Value = 0)]
    PTZ_PRESET_ACTION_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PRESET_ACTION_SET", Value = 1)]
    PTZ_PRESET_ACTION_SET = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PRESET_ACTION_CLEAR", Value = 2)]
    PTZ_PRESET_ACTION_CLEAR = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_PRESET_ACTION_GOTO", Value = 3)]
    PTZ_PRESET_ACTION_GOTO = 3
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Operate and modify each have their own sub-action enum below; this value picks between the
  /// two, with zero meaning neither was chosen.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"PTZTourAction")]
  public enum PTZTourAction
  {

    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_ACTION_UNKNOWN", Value = 0)]
    PTZ_TOUR_ACTION_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_ACTION_OPERATE", Value = 1)]
    PTZ_TOUR_ACTION_OPERATE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_ACTION_MODIFY", Value = 2)]
    PTZ_TOUR_ACTION_MODIFY = 2
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Two real actions at 1 and 2 with unknown at 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"PTZTourModifyAction")]
  public enum PTZTourModifyAction
  {

    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_MODIFY_ACTION_UNKNOWN", Value = 0)]
    PTZ_TOUR_MODIFY_ACTION_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_MODIFY_ACTION_SET", Value = 1)]
    PTZ_TOUR_MODIFY_ACTION_SET = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_MODIFY_ACTION_REMOVE", Value = 2)]
    PTZ_TOUR_MODIFY_ACTION_REMOVE = 2
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Start, stop and pause take 1 to 3; zero stays the unset value as in the other action enums.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"PTZTourOperateAction")]
  public enum PTZTourOperateAction
  {

    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_OPERATE_ACTION_UNKNOWN", Value = 0)]
    PTZ_TOUR_OPERATE_ACTION_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_OPERATE_ACTION_START", Value = 1)]
    PTZ_TOUR_OPERATE_ACTION_START = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_OPERATE_ACTION_STOP", Value = 2)]
    PTZ_TOUR_OPERATE_ACTION_STOP = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"PTZ_TOUR_OPERATE_ACTION_PAUSE", Value = 3)]
    PTZ_TOUR_OPERATE_ACTION_PAUSE = 3
  }

}
namespace Pb.CmnSys.DeviceCmds
{
  /// <summary>
  /// Only one real diagnostic is defined, at 1; any other nonzero number has no member here.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RunDiagnosticType")]
  public enum RunDiagnosticType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"RUN_DIAGNOSTIC_TYPE_UNKNOWN", Value = 0)]
    RUN_DIAGNOSTIC_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"RUN_DIAGNOSTIC_TYPE_MISSING_BITS", Value = 1)]
    RUN_DIAGNOSTIC_TYPE_MISSING_BITS = 1
  }

}
namespace Pb.CmnSys.DigitalIo
{
  /// <summary>
  /// Input and output kinds use the same number for the same suffix (device 1, server 2, external
  /// 3, client 4), so a cast from one enum to the other keeps the meaning only while both lists
  /// stay aligned.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DigitalInputType")]
  public enum DigitalInputType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_INPUT_TYPE_UNKNOWN", Value = 0)]
    DIGITAL_INPUT_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_INPUT_TYPE_DEVICE", Value = 1)]
    DIGITAL_INPUT_TYPE_DEVICE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_INPUT_TYPE_SERVER", Value = 2)]
    DIGITAL_INPUT_TYPE_SERVER = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_INPUT_TYPE_EXTERNAL", Value = 3)]
    DIGITAL_INPUT_TYPE_EXTERNAL = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_INPUT_TYPE_CLIENT", Value = 4)]
    DIGITAL_INPUT_TYPE_CLIENT = 4
  }

}
namespace Pb.CmnSys.DigitalIo
{
  /// <summary>
  /// Kept in step with the input kinds above; adding a member to one without the other breaks the
  /// number-for-number match.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DigitalOutputType")]
  public enum DigitalOutputType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_OUTPUT_TYPE_UNKNOWN", Value = 0)]
    DIGITAL_OUTPUT_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_OUTPUT_TYPE_DEVICE", Value = 1)]
    DIGITAL_OUTPUT_TYPE_DEVICE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_OUTPUT_TYPE_SERVER", Value = 2)]
    DIGITAL_OUTPUT_TYPE_SERVER = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_OUTPUT_TYPE_EXTERNAL", Value = 3)]
    DIGITAL_OUTPUT_TYPE_EXTERNAL = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"DIGITAL_OUTPUT_TYPE_CLIENT", Value = 4)]
    DIGITAL_OUTPUT_TYPE_CLIENT = 4
  }

}
namespace Pb.CmnSys.Directory
{
  /// <summary>
  /// Zero is CREATE, not an unknown value, so a request whose type was never set is read as a
  /// create.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RequestType")]
  public enum RequestType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"REQUEST_TYPE_CREATE", Value = 0)]
    REQUEST_TYPE_CREATE = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"REQUEST_TYPE_MODIFY", Value = 1)]
    REQUEST_TYPE_MODIFY = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"REQUEST_TYPE_REMOVE", Value = 2)]
    REQUEST_TYPE_REMOVE = 2
  }

}
namespace Pb.CmnSys.Directory
{
  /// <summary>
  /// Zero is SUBMIT, so an unset view request type reads as a submit rather than a commit.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ViewRequestType")]
  public enum ViewRequestType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"VIEW_REQUEST_TYPE_SUBMIT", Value = 0)]
    VIEW_REQUEST_TYPE_SUBMIT = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"VIEW_REQUEST_TYPE_COMMIT", Value = 1)]
    VIEW_REQUEST_TYPE_COMMIT = 1
  }

}
namespace Pb.CmnSys.Directory
{
  /// <summary>
  /// Zero is READ, so a view whose type is left at default is treated as read rather than write.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ViewType")]
  public enum ViewType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"VIEW_TYPE_READ", Value = 0)]
    VIEW_TYPE_READ = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"VIEW_TYPE_WRITE", Value = 1)]
    VIEW_TYPE_WRITE = 1
  }

}
namespace Pb.CmnSys.Events
{
  /// <summary>
  /// The Name given in each ProtoEnum matches the C# identifier exactly; protobuf-net uses that
  /// Name when it writes a schema, so a member renamed in C# should have its Name changed with it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"EventCategory")]
  public enum EventCategory
  {

    /// <summary>
    /// Zero is the unknown category, so an event whose category was never set falls here instead of
    /// into any real group.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_UNKNOWN", Value = 0)]
    EVENT_CATEGOTY_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_APPLICATIOJHN", Value = 1)]
    EVENT_CATEGOTY_APPLICATIOJHN = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_DATABASE", Value = 2)]
    EVENT_CATEGOTY_DATABASE = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_DEVICE", Value = 3)]
    EVENT_CATEGOTY_DEVICE = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_STORAGE", Value = 4)]
    EVENT_CATEGOTY_STORAGE = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_SYSTEM", Value = 5)]
    EVENT_CATEGOTY_SYSTEM = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_USER", Value = 6)]
    EVENT_CATEGOTY_USER = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_ALARM", Value = 7)]
    EVENT_CATEGOTY_ALARM = 7,
    /// <summary>
    /// Categories run without gaps from 0 to 8; a new category takes 9 or above so existing encoded
    /// events keep their meaning.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"EVENT_CATEGOTY_ACCESS_CONTROL", Value = 8)]
    EVENT_CATEGOTY_ACCESS_CONTROL = 8
  }

}
