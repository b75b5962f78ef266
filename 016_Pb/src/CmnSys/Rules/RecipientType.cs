/*
 * Declares two protobuf-net contract enums, RuleActionType and RuleParamType, each pairing a C#
 * member with the integer protobuf-net writes for it and a contract name in its
 * ProtoEnumAttribute. Neither type refers to the other in this code. They share the namespace and
 * the rule that 0 is the UNKNOWN member, which is also what default(T) yields. RuleActionType runs
 * without gaps from 0 to 33, while RuleParamType runs from 0 to 48 with no member at 37 and adds
 * one C# alias at 47. Because the wire form is the number, renumbering any member changes how
 * existing data is read.
 */
namespace Pb.CmnSys.Rules
{
    using ProtoBuf;
    
    
    /// <summary>
    /// The contract name is set in the attribute rather than taken from the C# identifier, so a C#
    /// rename of this enum does not change the name protobuf-net uses in a generated schema.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"RuleActionType")]
    public enum RuleActionType
    {
        
        /// <summary>
        /// Zero is default(RuleActionType), so an instance field or new array element of this type
        /// reads as UNKNOWN until it is assigned.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_UNKNOWN", Value=0)]
        RULE_ACTION_TYPE_UNKNOWN = 0,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_RESTART_SERVICE", Value=1)]
        RULE_ACTION_TYPE_RESTART_SERVICE = 1,
        
        /// <summary>
        /// SEND_EMAIL (2) and SEND_EMAIL_V2 (18) are separate values, so a switch over this enum
        /// must handle each one on its own; a case for one never matches the other.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_SEND_EMAIL", Value=2)]
        RULE_ACTION_TYPE_SEND_EMAIL = 2,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_RECORD_DEVICE", Value=3)]
        RULE_ACTION_TYPE_RECORD_DEVICE = 3,
        
        /// <summary>
        /// MSG_USERS (4) and MSG_USERS_V2 (19) are likewise two distinct values with no numeric
        /// link between them.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_MSG_USERS", Value=4)]
        RULE_ACTION_TYPE_MSG_USERS = 4,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_OPEN_LIVE_STREAM", Value=5)]
        RULE_ACTION_TYPE_OPEN_LIVE_STREAM = 5,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_REBOOT_DEVICE", Value=6)]
        RULE_ACTION_TYPE_REBOOT_DEVICE = 6,
        
        /// <summary>
        /// PULSE_DIGITAL_OUTPUT (7), SET_DIGITAL_OUTPUT (8), TRIGGER_DIGITAL_OUTPUT (17) and
        /// UNTRIGGER_DIGITAL_OUTPUT (29) are four independent members, not a range, so a check such
        /// as value &gt;= 7 &amp;&amp; value &lt;= 8 would miss the last two.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PULSE_DIGITAL_OUTPUT", Value=7)]
        RULE_ACTION_TYPE_PULSE_DIGITAL_OUTPUT = 7,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_SET_DIGITAL_OUTPUT", Value=8)]
        RULE_ACTION_TYPE_SET_DIGITAL_OUTPUT = 8,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PTZ_CLEAR_AUX", Value=9)]
        RULE_ACTION_TYPE_PTZ_CLEAR_AUX = 9,
        
        /// <summary>
        /// PTZ_GO_TO_PRESET (10) and PTZ_GO_TO_HOME (26) are far apart in number, so the PTZ
        /// members do not form one contiguous block either.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PTZ_GO_TO_PRESET", Value=10)]
        RULE_ACTION_TYPE_PTZ_GO_TO_PRESET = 10,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PTZ_RUN_PATTERN", Value=11)]
        RULE_ACTION_TYPE_PTZ_RUN_PATTERN = 11,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PTZ_SET_AUX", Value=12)]
        RULE_ACTION_TYPE_PTZ_SET_AUX = 12,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_ALARM_TRIGGER", Value=13)]
        RULE_ACTION_TYPE_ALARM_TRIGGER = 13,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_ALARM_AUTO_ACK", Value=14)]
        RULE_ACTION_TYPE_ALARM_AUTO_ACK = 14,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PLAY_SOUND", Value=15)]
        RULE_ACTION_TYPE_PLAY_SOUND = 15,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_ALARM_ACK", Value=16)]
        RULE_ACTION_TYPE_ALARM_ACK = 16,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_TRIGGER_DIGITAL_OUTPUT", Value=17)]
        RULE_ACTION_TYPE_TRIGGER_DIGITAL_OUTPUT = 17,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_SEND_EMAIL_V2", Value=18)]
        RULE_ACTION_TYPE_SEND_EMAIL_V2 = 18,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_MSG_USERS_V2", Value=19)]
        RULE_ACTION_TYPE_MSG_USERS_V2 = 19,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_CREATE_BOOKMARK", Value=20)]
        RULE_ACTION_TYPE_CREATE_BOOKMARK = 20,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_OPEN_VIEW", Value=21)]
        RULE_ACTION_TYPE_OPEN_VIEW = 21,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_MONITOR_OPEN_LIVE_STREAM", Value=22)]
        RULE_ACTION_TYPE_MONITOR_OPEN_LIVE_STREAM = 22,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_MONITOR_OPEN_MAP", Value=23)]
        RULE_ACTION_TYPE_MONITOR_OPEN_MAP = 23,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_MONITOR_OPEN_WEB", Value=24)]
        RULE_ACTION_TYPE_MONITOR_OPEN_WEB = 24,
        
        /// <summary>
        /// SEND_EXTERNAL_NOTIFICATION (25) and SEND_EXTERNAL_NOTIFICATION_V2 (28) are distinct,
        /// with SEND_PUSH_NOTIFICATION (27) between them.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_SEND_EXTERNAL_NOTIFICATION", Value=25)]
        RULE_ACTION_TYPE_SEND_EXTERNAL_NOTIFICATION = 25,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PTZ_GO_TO_HOME", Value=26)]
        RULE_ACTION_TYPE_PTZ_GO_TO_HOME = 26,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_SEND_PUSH_NOTIFICATION", Value=27)]
        RULE_ACTION_TYPE_SEND_PUSH_NOTIFICATION = 27,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_SEND_EXTERNAL_NOTIFICATION_V2", Value=28)]
        RULE_ACTION_TYPE_SEND_EXTERNAL_NOTIFICATION_V2 = 28,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_UNTRIGGER_DIGITAL_OUTPUT", Value=29)]
        RULE_ACTION_TYPE_UNTRIGGER_DIGITAL_OUTPUT = 29,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_VIDEO_INTERCOM_CALL", Value=30)]
        RULE_ACTION_TYPE_VIDEO_INTERCOM_CALL = 30,
        
        /// <summary>
        /// PAUSE_DEVICE (31) and RESUME_DEVICE (32) are adjacent values but separate members, and
        /// nothing in the enum pairs them.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_PAUSE_DEVICE", Value=31)]
        RULE_ACTION_TYPE_PAUSE_DEVICE = 31,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_RESUME_DEVICE", Value=32)]
        RULE_ACTION_TYPE_RESUME_DEVICE = 32,
        
        /// <summary>
        /// This is the largest value. A protobuf varint stores any value from 0 to 127 in one byte,
        /// so 33 is written as the single byte 0x21, and every member here costs one byte.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_ACTION_TYPE_FOCUS_ATTENTION", Value=33)]
        RULE_ACTION_TYPE_FOCUS_ATTENTION = 33,
    }
    
    /// <summary>
    /// The contract name is fixed in the attribute, as with RuleActionType above, and is
    /// independent of the C# identifier.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"RuleParamType")]
    public enum RuleParamType
    {
        
        /// <summary>
        /// Zero is default(RuleParamType), the value an unassigned field of this type holds.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_UNKNOWN", Value=0)]
        RULE_PARAM_TYPE_UNKNOWN = 0,
        
        /// <summary>
        /// DEVICE_LIST (1) and DEVICE (29) are not adjacent, unlike several later single-and-list
        /// pairs such as SAVED_VIEW 27/28, MAP 30/31, WEB 32/33, SHARED_VIEW_SESSION 34/35,
        /// ACCESS_CONTROL 42/43 and ACCESS_CONTROL_INPUT 44/45, where the list form is always the
        /// single form plus one.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_DEVICE_LIST", Value=1)]
        RULE_PARAM_TYPE_DEVICE_LIST = 1,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_USER_LIST", Value=2)]
        RULE_PARAM_TYPE_USER_LIST = 2,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_TIME", Value=3)]
        RULE_PARAM_TYPE_TIME = 3,
        
        /// <summary>
        /// SECONDS (4), MILLISECONDS (5) and MINUTES (11) are three unrelated integers, and this
        /// enum holds no scale factor between them.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SECONDS", Value=4)]
        RULE_PARAM_TYPE_SECONDS = 4,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_MILLISECONDS", Value=5)]
        RULE_PARAM_TYPE_MILLISECONDS = 5,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_STRING_MESSAGE", Value=6)]
        RULE_PARAM_TYPE_STRING_MESSAGE = 6,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_EMAIL_MESSAGE", Value=7)]
        RULE_PARAM_TYPE_EMAIL_MESSAGE = 7,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SIZE_MB", Value=8)]
        RULE_PARAM_TYPE_SIZE_MB = 8,
        
        /// <summary>
        /// The Name string in each attribute matches its C# member exactly. Changing one without
        /// the other makes the C# name and the contract name differ.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_FLOAT_0_T0_1", Value=9)]
        RULE_PARAM_TYPE_FLOAT_0_T0_1 = 9,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_LICENSE_PLATES", Value=10)]
        RULE_PARAM_TYPE_LICENSE_PLATES = 10,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_MINUTES", Value=11)]
        RULE_PARAM_TYPE_MINUTES = 11,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ON_OFF", Value=12)]
        RULE_PARAM_TYPE_ON_OFF = 12,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_DIGITAL_OUTPUT_LIST", Value=13)]
        RULE_PARAM_TYPE_DIGITAL_OUTPUT_LIST = 13,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_DIGITAL_OUTPUT_PULSE_CONFIG", Value=14)]
        RULE_PARAM_TYPE_DIGITAL_OUTPUT_PULSE_CONFIG = 14,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_PTZ_INDEX", Value=15)]
        RULE_PARAM_TYPE_PTZ_INDEX = 15,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_DIGITAL_INPUT_LIST", Value=16)]
        RULE_PARAM_TYPE_DIGITAL_INPUT_LIST = 16,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_EVENT", Value=17)]
        RULE_PARAM_TYPE_EVENT = 17,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ALARM_ID_LIST", Value=18)]
        RULE_PARAM_TYPE_ALARM_ID_LIST = 18,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_TEXT_SOURCE_LIST", Value=19)]
        RULE_PARAM_TYPE_TEXT_SOURCE_LIST = 19,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_TRANSACT_WATCH_LIST", Value=20)]
        RULE_PARAM_TYPE_TRANSACT_WATCH_LIST = 20,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_AUDIO_FILE", Value=21)]
        RULE_PARAM_TYPE_AUDIO_FILE = 21,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_PTZ_LIST", Value=22)]
        RULE_PARAM_TYPE_PTZ_LIST = 22,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SPEAKER_LIST", Value=23)]
        RULE_PARAM_TYPE_SPEAKER_LIST = 23,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_DURATION", Value=24)]
        RULE_PARAM_TYPE_DURATION = 24,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_IMAGE_ATTACH", Value=25)]
        RULE_PARAM_TYPE_IMAGE_ATTACH = 25,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ALARM_ACK_PERMISSION", Value=26)]
        RULE_PARAM_TYPE_ALARM_ACK_PERMISSION = 26,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SAVED_VIEW", Value=27)]
        RULE_PARAM_TYPE_SAVED_VIEW = 27,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SAVED_VIEW_LIST", Value=28)]
        RULE_PARAM_TYPE_SAVED_VIEW_LIST = 28,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_DEVICE", Value=29)]
        RULE_PARAM_TYPE_DEVICE = 29,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_MAP", Value=30)]
        RULE_PARAM_TYPE_MAP = 30,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_MAP_LIST", Value=31)]
        RULE_PARAM_TYPE_MAP_LIST = 31,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_WEB", Value=32)]
        RULE_PARAM_TYPE_WEB = 32,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_WEB_LIST", Value=33)]
        RULE_PARAM_TYPE_WEB_LIST = 33,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SHARED_VIEW_SESSION", Value=34)]
        RULE_PARAM_TYPE_SHARED_VIEW_SESSION = 34,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SHARED_VIEW_SESSION_LIST", Value=35)]
        RULE_PARAM_TYPE_SHARED_VIEW_SESSION_LIST = 35,
        
        /// <summary>
        /// SITE_VIEW is 36 and the next member is 38, so no member has the value 37. An int 37 cast
        /// to RuleParamType is still legal C#, but Enum.IsDefined returns false for it and ToString
        /// gives "37".
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_SITE_VIEW", Value=36)]
        RULE_PARAM_TYPE_SITE_VIEW = 36,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ANALYTICS_NAME_LIST", Value=38)]
        RULE_PARAM_TYPE_ANALYTICS_NAME_LIST = 38,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_USER_DEFINED_ARBITRARY_EVENT_NAME_LIST", Value=39)]
        RULE_PARAM_TYPE_USER_DEFINED_ARBITRARY_EVENT_NAME_LIST = 39,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_MEDIA_ATTACH", Value=40)]
        RULE_PARAM_TYPE_MEDIA_ATTACH = 40,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_MEDIA_ATTACHMENT_SOURCE", Value=41)]
        RULE_PARAM_TYPE_MEDIA_ATTACHMENT_SOURCE = 41,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ACCESS_CONTROL", Value=42)]
        RULE_PARAM_TYPE_ACCESS_CONTROL = 42,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ACCESS_CONTROL_LIST", Value=43)]
        RULE_PARAM_TYPE_ACCESS_CONTROL_LIST = 43,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ACCESS_CONTROL_INPUT", Value=44)]
        RULE_PARAM_TYPE_ACCESS_CONTROL_INPUT = 44,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_ACCESS_CONTROL_INPUT_LIST", Value=45)]
        RULE_PARAM_TYPE_ACCESS_CONTROL_INPUT_LIST = 45,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_LPR_WATCHLIST_LIST", Value=46)]
        RULE_PARAM_TYPE_LPR_WATCHLIST_LIST = 46,
        
        /// <summary>
        /// The next line declares FaceWatchListList with the same value, 47, and no
        /// ProtoEnumAttribute. Both names compare equal and Enum.GetNames lists both. For the value
        /// 47, Enum.ToString and Enum.GetName may return either name, since .NET does not fix which
        /// one it picks among members that share a value.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_FACE_WATCHLIST_LIST", Value=47)]
        RULE_PARAM_TYPE_FACE_WATCHLIST_LIST = 47,
        // The face watch-list setup's (021) name.
        FaceWatchListList = RULE_PARAM_TYPE_FACE_WATCHLIST_LIST,
        
        /// <summary>
        /// This is the largest value. Values 0 to 36 and 38 to 48 give 48 distinct numbers carried
        /// by 49 C# names once the alias at 47 is counted. 48 is written as the single varint byte
        /// 0x30.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"RULE_PARAM_TYPE_RENDER_ANALYTICS_ACTIVITY", Value=48)]
        RULE_PARAM_TYPE_RENDER_ANALYTICS_ACTIVITY = 48,
    }
}
