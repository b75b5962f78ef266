/*
 * Declares a protobuf-net enum whose members are the integer codes for the event kinds a rule can
 * react to, grouped by name into device, storage, user-action, alarm, access-control and analytics
 * events. Each member's ProtoEnum attribute repeats its own name and number, and that number is
 * what a serialized message carries. Nothing here runs: other code only compares, switches on or
 * stores these values. Numbers are not contiguous, several start/stop pairs are not in numeric
 * order, and one alias at the end shares a value with an existing member.
 */
using global::System;
using ProtoBuf;

namespace Pb.CmnSys.Rules
{
  /// <summary>
  /// The contract name equals the C# type name, so a schema generated from this type names the enum
  /// RuleTriggerType; renaming the C# type without this Name would not change that schema name.
  /// </summary>
  [ProtoContract(Name = @"RuleTriggerType")]
  public enum RuleTriggerType
  {
      /// <summary>
      /// Zero is default(RuleTriggerType) in C#, so an unassigned field or a freshly created array
      /// element holds this member, not any real trigger.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_UNKNOWN", Value = 0)]
      RULE_TRIGGER_TYPE_UNKNOWN = 0,

      /// <summary>
      /// The lost/recovered pair uses 1 and 2; these are separate from the connected/disconnected
      /// pair at 62 and 63 and from the user-initiated pair at 72 and 73, so a test for one pair
      /// never matches the others.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_LOST", Value = 1)]
      RULE_TRIGGER_TYPE_DEVICE_LOST = 1,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_RECOVERED", Value = 2)]
      RULE_TRIGGER_TYPE_DEVICE_RECOVERED = 2,

      /// <summary>
      /// Started is 3 and stopped is 4, so here the start is the lower number of its pair; that
      /// does not hold for every pair below.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FAILOVER_STARTED", Value = 3)]
      RULE_TRIGGER_TYPE_FAILOVER_STARTED = 3,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FAILOVER_STOPPED", Value = 4)]
      RULE_TRIGGER_TYPE_FAILOVER_STOPPED = 4,

      /// <summary>
      /// The three firmware upgrade values run failed 5, start 6, success 7, in name order rather
      /// than in the order the events would occur.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FW_UPGRADE_FAILED", Value = 5)]
      RULE_TRIGGER_TYPE_FW_UPGRADE_FAILED = 5,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FW_UPGRADE_START", Value = 6)]
      RULE_TRIGGER_TYPE_FW_UPGRADE_START = 6,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FW_UPGRADE_SUCCESS", Value = 7)]
      RULE_TRIGGER_TYPE_FW_UPGRADE_SUCCESS = 7,

      /// <summary>
      /// Ended is 8 and started is 9, the reverse of the failover pair, so code that pairs a start
      /// with its end has to name both members; adding or subtracting 1 gives the wrong partner for
      /// some pairs.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_MOTION_ENDED", Value = 8)]
      RULE_TRIGGER_TYPE_MOTION_ENDED = 8,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_MOTION_STARTED", Value = 9)]
      RULE_TRIGGER_TYPE_MOTION_STARTED = 9,

      /// <summary>
      /// Interrupted 10 and resumed 11 are a pair of their own; the recording ended/started pair
      /// sits at 44 and 45, so a check for value 10 does not catch a normal recording end.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_RECORDING_INTERRUPTED", Value = 10)]
      RULE_TRIGGER_TYPE_RECORDING_INTERRUPTED = 10,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_RECORDING_RESUMED", Value = 11)]
      RULE_TRIGGER_TYPE_RECORDING_RESUMED = 11,

      /// <summary>
      /// These two digital input values are distinct from the access-control input values 117 and
      /// 119, although the names look alike.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DIGITAL_INPUT_ACTIVATED", Value = 12)]
      RULE_TRIGGER_TYPE_DIGITAL_INPUT_ACTIVATED = 12,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DIGITAL_INPUT_DEACTIVATED", Value = 13)]
      RULE_TRIGGER_TYPE_DIGITAL_INPUT_DEACTIVATED = 13,

      /// <summary>
      /// Expired is 14 and expiry soon is 15; each is its own trigger, and neither value contains
      /// the other.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LICENSE_EXPIRED", Value = 14)]
      RULE_TRIGGER_TYPE_LICENSE_EXPIRED = 14,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LICENSE_EXPIRY_SOON", Value = 15)]
      RULE_TRIGGER_TYPE_LICENSE_EXPIRY_SOON = 15,

      /// <summary>
      /// The server values run bad shutdown 16, normal shutdown 17, start 18; the lost server
      /// connection is a separate value, 90.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_SERVER_SHUTDOWN_BAD", Value = 16)]
      RULE_TRIGGER_TYPE_SERVER_SHUTDOWN_BAD = 16,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_SERVER_SHUTDOWN_NORMAL", Value = 17)]
      RULE_TRIGGER_TYPE_SERVER_SHUTDOWN_NORMAL = 17,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_SERVER_START", Value = 18)]
      RULE_TRIGGER_TYPE_SERVER_START = 18,

      /// <summary>
      /// 19 stands alone in this enum; no member is named for the database failing.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DB_RECOVERED", Value = 19)]
      RULE_TRIGGER_TYPE_DB_RECOVERED = 19,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_EMAIL_ERROR", Value = 20)]
      RULE_TRIGGER_TYPE_EMAIL_ERROR = 20,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_HARDWARE_ERROR", Value = 21)]
      RULE_TRIGGER_TYPE_HARDWARE_ERROR = 21,

      /// <summary>
      /// No member has the value 23. Enum.IsDefined(typeof(RuleTriggerType), 23) returns false, and
      /// casting 23 to this type yields a value whose ToString is the digits "23" rather than a
      /// name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LOW_RESOURCES", Value = 22)]
      RULE_TRIGGER_TYPE_LOW_RESOURCES = 22,

      /// <summary>
      /// Removed is 24 and added is 25, again with the removal first.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_NETWORK_REMOVED", Value = 24)]
      RULE_TRIGGER_TYPE_NETWORK_REMOVED = 24,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_NETWORK_ADDED", Value = 25)]
      RULE_TRIGGER_TYPE_NETWORK_ADDED = 25,

      /// <summary>
      /// No member has the value 26, which lies between network added (25) and this one (27); the
      /// three backup values run 27 to 29.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_BACKUP_STARTED", Value = 27)]
      RULE_TRIGGER_TYPE_BACKUP_STARTED = 27,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_BACKUP_ENDED", Value = 28)]
      RULE_TRIGGER_TYPE_BACKUP_ENDED = 28,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_BACKUP_FAILED", Value = 29)]
      RULE_TRIGGER_TYPE_BACKUP_FAILED = 29,

      /// <summary>
      /// The storage values from 30 to 40 are contiguous, but a later storage value, save bookmark
      /// failed at 78, lies outside that block, so a range check of 30 to 40 does not cover every
      /// storage member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_INIT_ERROR", Value = 30)]
      RULE_TRIGGER_TYPE_STORAGE_INIT_ERROR = 30,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_LOW_DISK_SPACE", Value = 31)]
      RULE_TRIGGER_TYPE_STORAGE_LOW_DISK_SPACE = 31,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_WRITE_ERROR", Value = 32)]
      RULE_TRIGGER_TYPE_STORAGE_WRITE_ERROR = 32,

      /// <summary>
      /// The upgrade triple runs ended 33, failed 34, started 35, in alphabetical order, so the
      /// numeric order does not follow the order of events.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_UPGRADE_ENDED", Value = 33)]
      RULE_TRIGGER_TYPE_STORAGE_UPGRADE_ENDED = 33,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_UPGRADE_FAILED", Value = 34)]
      RULE_TRIGGER_TYPE_STORAGE_UPGRADE_FAILED = 34,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_UPGRADE_STARTED", Value = 35)]
      RULE_TRIGGER_TYPE_STORAGE_UPGRADE_STARTED = 35,

      /// <summary>
      /// The recovery triple follows the same pattern as the upgrade triple: ended 36, failed 37,
      /// started 38.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_RECOVERY_ENDED", Value = 36)]
      RULE_TRIGGER_TYPE_STORAGE_RECOVERY_ENDED = 36,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_RECOVERY_FAILED", Value = 37)]
      RULE_TRIGGER_TYPE_STORAGE_RECOVERY_FAILED = 37,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_RECOVERY_STARTED", Value = 38)]
      RULE_TRIGGER_TYPE_STORAGE_RECOVERY_STARTED = 38,

      /// <summary>
      /// Failed 39 and restored 40 close the contiguous storage block.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_VOLUME_FAILED", Value = 39)]
      RULE_TRIGGER_TYPE_STORAGE_VOLUME_FAILED = 39,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_VOLUME_RESTORED", Value = 40)]
      RULE_TRIGGER_TYPE_STORAGE_VOLUME_RESTORED = 40,

      /// <summary>
      /// 41 is a single value with no paired stop member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_EXTERNAL_PLUGIN", Value = 41)]
      RULE_TRIGGER_TYPE_EXTERNAL_PLUGIN = 41,

      /// <summary>
      /// Lost is 42 and recovered is 43, in the same lost-then-recovered order as the device pair
      /// at 1 and 2.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PACKETS_LOST", Value = 42)]
      RULE_TRIGGER_TYPE_PACKETS_LOST = 42,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PACKETS_RECOVERED", Value = 43)]
      RULE_TRIGGER_TYPE_PACKETS_RECOVERED = 43,

      /// <summary>
      /// Ended is 44 and started is 45, distinct from interrupted 10 and resumed 11.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_RECORDING_ENDED", Value = 44)]
      RULE_TRIGGER_TYPE_RECORDING_ENDED = 44,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_RECORDING_STARTED", Value = 45)]
      RULE_TRIGGER_TYPE_RECORDING_STARTED = 45,

      /// <summary>
      /// Three plate values follow at 46 to 48, and a separately numbered match value appears at
      /// 77, so a check for 46 does not catch 77 and the reverse.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LICENSE_PLATE_MATCH", Value = 46)]
      RULE_TRIGGER_TYPE_LICENSE_PLATE_MATCH = 46,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LICENSE_PLATE_IN_SIGHT", Value = 47)]
      RULE_TRIGGER_TYPE_LICENSE_PLATE_IN_SIGHT = 47,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LICENSE_PLATE_OUT_OF_SIGHT", Value = 48)]
      RULE_TRIGGER_TYPE_LICENSE_PLATE_OUT_OF_SIGHT = 48,

      /// <summary>
      /// The alarm values run contiguously from 49 to 56 and cover triggering, acknowledgement
      /// variants, assignment and purge.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_TRIGGERED", Value = 49)]
      RULE_TRIGGER_TYPE_ALARM_TRIGGERED = 49,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_ACKNOWLEDGED", Value = 50)]
      RULE_TRIGGER_TYPE_ALARM_ACKNOWLEDGED = 50,

      /// <summary>
      /// Deny 51 and grant 52 are separate from the plain acknowledged value 50, so a test for 50
      /// alone does not match either of them.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_ACKNOWLEDGED_DENY", Value = 51)]
      RULE_TRIGGER_TYPE_ALARM_ACKNOWLEDGED_DENY = 51,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_ACKNOWLEDGED_GRANT", Value = 52)]
      RULE_TRIGGER_TYPE_ALARM_ACKNOWLEDGED_GRANT = 52,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_AUTOACKNOWLEDGED", Value = 53)]
      RULE_TRIGGER_TYPE_ALARM_AUTOACKNOWLEDGED = 53,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_ASSIGNED", Value = 54)]
      RULE_TRIGGER_TYPE_ALARM_ASSIGNED = 54,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_PURGED", Value = 55)]
      RULE_TRIGGER_TYPE_ALARM_PURGED = 55,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ALARM_UNASSIGNED", Value = 56)]
      RULE_TRIGGER_TYPE_ALARM_UNASSIGNED = 56,

      /// <summary>
      /// The transaction started/ended pair is 57 and 58, with start first, and the watch item
      /// match at 59 follows.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_TTX_TRANSACTION_STARTED", Value = 57)]
      RULE_TRIGGER_TYPE_TTX_TRANSACTION_STARTED = 57,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_TTX_TRANSACTION_ENDED", Value = 58)]
      RULE_TRIGGER_TYPE_TTX_TRANSACTION_ENDED = 58,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_TTX_WATCH_ITEM_MATCH", Value = 59)]
      RULE_TRIGGER_TYPE_TTX_WATCH_ITEM_MATCH = 59,

      /// <summary>
      /// Login is 60 and logout is 61; the user-action values from here through 92 all begin with
      /// USER apart from a few device and server members mixed in.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_LOGIN", Value = 60)]
      RULE_TRIGGER_TYPE_USER_LOGIN = 60,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_LOGOUT", Value = 61)]
      RULE_TRIGGER_TYPE_USER_LOGOUT = 61,

      /// <summary>
      /// 62 and 63 sit between the user login values and the user PTZ values, even though their
      /// names carry no USER prefix.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_CONNECTED", Value = 62)]
      RULE_TRIGGER_TYPE_DEVICE_CONNECTED = 62,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_DISCONNECTED", Value = 63)]
      RULE_TRIGGER_TYPE_DEVICE_DISCONNECTED = 63,

      /// <summary>
      /// Activated 64 and idle 65 form a pair; the two setting values at 66 and 67 follow.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_PTZ_ACTIVATED", Value = 64)]
      RULE_TRIGGER_TYPE_USER_PTZ_ACTIVATED = 64,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_PTZ_IDLE", Value = 65)]
      RULE_TRIGGER_TYPE_USER_PTZ_IDLE = 65,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SERVER_SETTING", Value = 66)]
      RULE_TRIGGER_TYPE_USER_SERVER_SETTING = 66,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_DEVICE_SETTING", Value = 67)]
      RULE_TRIGGER_TYPE_USER_DEVICE_SETTING = 67,

      /// <summary>
      /// Add, update and delete for bookmarks take 68, 69 and 70 in that order, the same
      /// create-before-modify-before-delete order used by the map, saved view and web link triples
      /// from 80 to 88.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_BOOKMARK_ADD", Value = 68)]
      RULE_TRIGGER_TYPE_USER_BOOKMARK_ADD = 68,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_BOOKMARK_UPDATE", Value = 69)]
      RULE_TRIGGER_TYPE_USER_BOOKMARK_UPDATE = 69,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_BOOKMARK_DELETE", Value = 70)]
      RULE_TRIGGER_TYPE_USER_BOOKMARK_DELETE = 70,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_EXPORT", Value = 71)]
      RULE_TRIGGER_TYPE_USER_EXPORT = 71,

      /// <summary>
      /// These user device values, 72 and 73, are separate from 62 and 63, so a rule on one pair
      /// does not fire for the other.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_DEVICE_CONNECTED", Value = 72)]
      RULE_TRIGGER_TYPE_USER_DEVICE_CONNECTED = 72,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_DEVICE_DISCONNECTED", Value = 73)]
      RULE_TRIGGER_TYPE_USER_DEVICE_DISCONNECTED = 73,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_DIGITAL_OUTPUT_TRIGGERED", Value = 74)]
      RULE_TRIGGER_TYPE_USER_DIGITAL_OUTPUT_TRIGGERED = 74,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SPEAKER_ACTIVATED", Value = 75)]
      RULE_TRIGGER_TYPE_USER_SPEAKER_ACTIVATED = 75,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SPEAKER_DEACTIVATED", Value = 76)]
      RULE_TRIGGER_TYPE_USER_SPEAKER_DEACTIVATED = 76,

      /// <summary>
      /// 77 is a separate member from 46; both stay defined, so code handling plate matches has to
      /// list each value it accepts.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LICENSE_PLATE_MATCH_V2", Value = 77)]
      RULE_TRIGGER_TYPE_LICENSE_PLATE_MATCH_V2 = 77,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_STORAGE_SAVE_BOOKMARK_FAILED", Value = 78)]
      RULE_TRIGGER_TYPE_STORAGE_SAVE_BOOKMARK_FAILED = 78,

      /// <summary>
      /// The map, saved view and web link triples fill 80 to 88 with no gaps.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_VIRTUAL_MATRIX_MONITOR_OPENED", Value = 79)]
      RULE_TRIGGER_TYPE_USER_VIRTUAL_MATRIX_MONITOR_OPENED = 79,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_MAP_CREATE", Value = 80)]
      RULE_TRIGGER_TYPE_USER_MAP_CREATE = 80,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_MAP_MODIFY", Value = 81)]
      RULE_TRIGGER_TYPE_USER_MAP_MODIFY = 81,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_MAP_DELETE", Value = 82)]
      RULE_TRIGGER_TYPE_USER_MAP_DELETE = 82,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SAVED_VIEW_CREATE", Value = 83)]
      RULE_TRIGGER_TYPE_USER_SAVED_VIEW_CREATE = 83,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SAVED_VIEW_MODIFY", Value = 84)]
      RULE_TRIGGER_TYPE_USER_SAVED_VIEW_MODIFY = 84,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SAVED_VIEW_DELETE", Value = 85)]
      RULE_TRIGGER_TYPE_USER_SAVED_VIEW_DELETE = 85,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_WEB_LINK_CREATE", Value = 86)]
      RULE_TRIGGER_TYPE_USER_WEB_LINK_CREATE = 86,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_WEB_LINK_MODIFY", Value = 87)]
      RULE_TRIGGER_TYPE_USER_WEB_LINK_MODIFY = 87,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_WEB_LINK_DELETE", Value = 88)]
      RULE_TRIGGER_TYPE_USER_WEB_LINK_DELETE = 88,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SITE_SETTING", Value = 89)]
      RULE_TRIGGER_TYPE_USER_SITE_SETTING = 89,

      /// <summary>
      /// 90 has no USER prefix and sits among user-action values; 91 and 92 return to the USER
      /// prefix.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_SERVER_CONNECTION_LOST", Value = 90)]
      RULE_TRIGGER_TYPE_SERVER_CONNECTION_LOST = 90,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_SITE_VIEW_MODIFY", Value = 91)]
      RULE_TRIGGER_TYPE_USER_SITE_VIEW_MODIFY = 91,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_MACRO", Value = 92)]
      RULE_TRIGGER_TYPE_USER_MACRO = 92,

      /// <summary>
      /// Analytics started 93 and ended 94 are the first pair in the enum whose numbers follow the
      /// start-before-end order by name and by value together.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ANALYTICS_STARTED", Value = 93)]
      RULE_TRIGGER_TYPE_ANALYTICS_STARTED = 93,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ANALYTICS_ENDED", Value = 94)]
      RULE_TRIGGER_TYPE_ANALYTICS_ENDED = 94,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_TAMPERING", Value = 95)]
      RULE_TRIGGER_TYPE_DEVICE_TAMPERING = 95,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_OBSOLETE_FIRMWARE", Value = 96)]
      RULE_TRIGGER_TYPE_DEVICE_OBSOLETE_FIRMWARE = 96,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ANALYTICS_QUEUE_FULL", Value = 97)]
      RULE_TRIGGER_TYPE_ANALYTICS_QUEUE_FULL = 97,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ANALYTICS_CONNECTION_LOST", Value = 98)]
      RULE_TRIGGER_TYPE_ANALYTICS_CONNECTION_LOST = 98,

      /// <summary>
      /// Started 99 and stopped 100 form a pair; 100 is the last value below the access-control
      /// block, which begins at 101.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_DEFINED_ARBITRARY_EVENT_STARTED", Value = 99)]
      RULE_TRIGGER_TYPE_USER_DEFINED_ARBITRARY_EVENT_STARTED = 99,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_DEFINED_ARBITRARY_EVENT_STOPPED", Value = 100)]
      RULE_TRIGGER_TYPE_USER_DEFINED_ARBITRARY_EVENT_STOPPED = 100,

      /// <summary>
      /// The access-control values run contiguously from 101 to 110 and resume at 115 to 120, with
      /// the presence values at 111 to 114 in between.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_ACCESS_DENIED", Value = 101)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_ACCESS_DENIED = 101,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_ACCESS_GRANTED", Value = 102)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_ACCESS_GRANTED = 102,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_FORCED", Value = 103)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_FORCED = 103,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_FORCED_NORMAL", Value = 104)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_FORCED_NORMAL = 104,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DURESS", Value = 105)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DURESS = 105,

      /// <summary>
      /// The forced pair is 103 and 104, and the held open pair is 107 and 108; each alarm-like
      /// state has its return-to-normal member directly after it.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_REX", Value = 106)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_REX = 106,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_HELD_OPEN", Value = 107)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_HELD_OPEN = 107,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_HELD_OPEN_NORMAL", Value = 108)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_HELD_OPEN_NORMAL = 108,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_OPENED", Value = 109)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_OPENED = 109,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_CLOSED", Value = 110)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_CLOSED = 110,

      /// <summary>
      /// Dwell started 111 and stopped 112 are separate from presence started 113 and stopped 114,
      /// so one pair does not stand in for the other.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PRESENCE_DWELL_STARTED", Value = 111)]
      RULE_TRIGGER_TYPE_PRESENCE_DWELL_STARTED = 111,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PRESENCE_DWELL_STOPPED", Value = 112)]
      RULE_TRIGGER_TYPE_PRESENCE_DWELL_STOPPED = 112,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PRESENCE_STARTED", Value = 113)]
      RULE_TRIGGER_TYPE_PRESENCE_STARTED = 113,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PRESENCE_STOPPED", Value = 114)]
      RULE_TRIGGER_TYPE_PRESENCE_STOPPED = 114,

      /// <summary>
      /// 115 and 116 return to the access-control prefix after the presence block, so the
      /// access-control members occupy two ranges, 101 to 110 and 115 to 120.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_ACCESS_REQUESTED", Value = 115)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_DOOR_ACCESS_REQUESTED = 115,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_CERT_VALIDATION_FAILED", Value = 116)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_CERT_VALIDATION_FAILED = 116,

      /// <summary>
      /// The four input values interleave two pairs: activated 117 with deactivated 119, and in
      /// error 118 with not in error 120.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_ACTIVATED", Value = 117)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_ACTIVATED = 117,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_IN_ERROR", Value = 118)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_IN_ERROR = 118,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_DEACTIVATED", Value = 119)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_DEACTIVATED = 119,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_NOT_IN_ERROR", Value = 120)]
      RULE_TRIGGER_TYPE_ACCESS_CONTROL_INPUT_NOT_IN_ERROR = 120,

      /// <summary>
      /// LPR started 121 and stopped 122 are unrelated numerically to the plate values at 46 to 48
      /// and 77.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LPR_STARTED", Value = 121)]
      RULE_TRIGGER_TYPE_LPR_STARTED = 121,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_LPR_STOPPED", Value = 122)]
      RULE_TRIGGER_TYPE_LPR_STOPPED = 122,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_DEVICE_LONG_FAILED", Value = 123)]
      RULE_TRIGGER_TYPE_DEVICE_LONG_FAILED = 123,

      /// <summary>
      /// Started 124 and ended 125 are the last values that fit in a single protobuf varint byte
      /// along with 126 and 127; from 128 upward each value takes two bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_UMD_STARTED", Value = 124)]
      RULE_TRIGGER_TYPE_UMD_STARTED = 124,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_UMD_ENDED", Value = 125)]
      RULE_TRIGGER_TYPE_UMD_ENDED = 125,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ANOMALY_STARTED", Value = 126)]
      RULE_TRIGGER_TYPE_ANOMALY_STARTED = 126,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ANOMALY_ENDED", Value = 127)]
      RULE_TRIGGER_TYPE_ANOMALY_ENDED = 127,

      /// <summary>
      /// 128 is the first value needing two varint bytes: it is written as 0x80 0x01, the low seven
      /// bits 0 with the continuation bit set, then 1 for the next seven bits.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_CLASSIFIED_OBJECT_ANOMALY_STARTED", Value = 128)]
      RULE_TRIGGER_TYPE_CLASSIFIED_OBJECT_ANOMALY_STARTED = 128,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_CLASSIFIED_OBJECT_ANOMALY_ENDED", Value = 129)]
      RULE_TRIGGER_TYPE_CLASSIFIED_OBJECT_ANOMALY_ENDED = 129,

      /// <summary>
      /// No member has the value 130, between 129 and this 131.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_ACTIVE_DIRECTORY_CONNECTION_FAILED", Value = 131)]
      RULE_TRIGGER_TYPE_ACTIVE_DIRECTORY_CONNECTION_FAILED = 131,

      /// <summary>
      /// The alias at the end of the enum also equals 132 and has no ProtoEnum attribute; both
      /// names denote one value, so == treats them as equal, a switch cannot list both as case
      /// labels, and ToString on 132 may return either name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FACE_MATCH_STARTED", Value = 132)]
      RULE_TRIGGER_TYPE_FACE_MATCH_STARTED = 132,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FACE_MATCH_ENDED", Value = 133)]
      RULE_TRIGGER_TYPE_FACE_MATCH_ENDED = 133,

      /// <summary>
      /// No member has the value 136, which lies between 135 and the infrared ring value 137, and
      /// 135 has no stop member alongside it.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_USER_EO_PERFORMED", Value = 134)]
      RULE_TRIGGER_TYPE_USER_EO_PERFORMED = 134,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_FACET_STARTED", Value = 135)]
      RULE_TRIGGER_TYPE_FACET_STARTED = 135,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_IR_RING_FAILED", Value = 137)]
      RULE_TRIGGER_TYPE_IR_RING_FAILED = 137,

      /// <summary>
      /// Stalled 138 and resumed 139 form a pair; the values 140 and 141 that follow have no
      /// member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_WIPER_STALLED", Value = 138)]
      RULE_TRIGGER_TYPE_WIPER_STALLED = 138,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_WIPER_RESUMED", Value = 139)]
      RULE_TRIGGER_TYPE_WIPER_RESUMED = 139,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_OBJECT_DESCRIPTION_DETECTED", Value = 142)]
      RULE_TRIGGER_TYPE_OBJECT_DESCRIPTION_DETECTED = 142,

      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PERSON_WITHOUT_MASK_DETECTED", Value = 143)]
      RULE_TRIGGER_TYPE_PERSON_WITHOUT_MASK_DETECTED = 143,

      /// <summary>
      /// 144 is the highest value, so an array indexed directly by these values needs 145 slots,
      /// with the unnamed numbers 23, 26, 130, 136, 140 and 141 left as unused entries.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RULE_TRIGGER_TYPE_PERSON_WITH_WEAPON_DETECTED", Value = 144)]
      RULE_TRIGGER_TYPE_PERSON_WITH_WEAPON_DETECTED = 144,

      // The face watch-list setup's (021) name: a face recognized against a watch list.
      TriggerRecognitionToFaceWatchList = RULE_TRIGGER_TYPE_FACE_MATCH_STARTED
  }

}
