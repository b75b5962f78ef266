using System.Linq;

namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Defines all event codes for this application.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "EventType")]
    public enum EventType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_UNKNOWN", Value = 999)]
        EVENT_UNKNOWN = 999,

        /// <summary>
        /// All events.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALL", Value = 0)]
        EVENT_ALL = 0,

        /// <summary>
        /// The server started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_APPLICATION_SERVER_START", Value = 1000)]
        EVENT_APPLICATION_SERVER_START = 1000,

        /// <summary>
        /// The server stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_APPLICATION_SERVER_STOP", Value = 1001)]
        EVENT_APPLICATION_SERVER_STOP = 1001,

        /// <summary>
        /// The server stopped incorrectly during the previous session.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_APPLICATION_BAD_SHUTDOWN", Value = 1002)]
        EVENT_APPLICATION_BAD_SHUTDOWN = 1002,

        /// <summary>
        /// This event sends license expiry notification on LPR cameras. The license server is activated 
        /// on the cameras seven days prior to expiry. This events reads license status once in 24 hours.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_APPLICATION_LICENSE_EXPIRY", Value = 1003)]
        EVENT_APPLICATION_LICENSE_EXPIRY = 1003,

        /// <summary>
        /// This event sends notification when the database cluster recovers from a minority state 
        /// due to a system or network problem.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DB_ENVIRONMENT_RECOVERED", Value = 3000)]
        EVENT_DB_ENVIRONMENT_RECOVERED = 3000,

        /// <summary>
        /// This event sends notification when the database cluster is permanently lost 
        /// due to a system or network problem.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DB_ENVIRONMENT_DELETED", Value = 3001)]
        EVENT_DB_ENVIRONMENT_DELETED = 3001,

        /// <summary>
        /// This event sends notification when the database is reindexed due to the database details stored
        /// in the local registry box not matching with the details stored in the database cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DB_REINDEX", Value = 3003)]
        EVENT_DB_REINDEX = 3003,

        /// <summary>
        /// This event sends notification when the database server is not reachable. For instance, in cases 
        /// where the settings are changed or the rule engine is corrupted due to unattended electricity failure.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DB_LOST", Value = 3005)]
        EVENT_DB_LOST = 3005,

        /// <summary>
        /// This event is generated when the Database was Deleted with 5xx series and recovered from 3xx series.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DB_ENVIRONMENT_DELETED_WITH_DBS", Value = 3006)]
        EVENT_DB_ENVIRONMENT_DELETED_WITH_DBS = 3006,

        /// <summary>
        /// This event notifies that a device has been connected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_CONNECTED", Value = 5000)]
        EVENT_DEVICE_CONNECTED = 5000,

        /// <summary>
        /// This event notifies that a device has been disconnected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_DISCONNECTED", Value = 5002)]
        EVENT_DEVICE_DISCONNECTED = 5002,
        /// <summary>
        /// This event notifies that a digital input device is off.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_DIGITAL_INPUT_OFF", Value = 5003)]
        EVENT_DEVICE_DIGITAL_INPUT_OFF = 5003,
        /// <summary>
        /// This event notifies that a digital input device is on.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_DIGITAL_INPUT_ON", Value = 5004)]
        EVENT_DEVICE_DIGITAL_INPUT_ON = 5004,
        /// <summary>
        /// This event notifies that firmware upgrade is done for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FW_UPGRADE_DONE", Value = 5007)]
        EVENT_DEVICE_FW_UPGRADE_DONE = 5007,
        /// <summary>
        /// This event notifies that an error has occurred during the firmware upgrade of the device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FW_UPGRADE_ERROR", Value = 5008)]
        EVENT_DEVICE_FW_UPGRADE_ERROR = 5008,
        /// <summary>
        /// This event notifies that the firmware upgrade of the device has started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FW_UPGRADE_STARTED", Value = 5009)]
        EVENT_DEVICE_FW_UPGRADE_STARTED = 5009,
        /// <summary>
        /// This event notifies that a license plate read by the LPR has been triggered because it matched 
        /// any watchlist match criteria.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_LPR_MATCH", Value = 5010)]
        EVENT_DEVICE_LPR_MATCH = 5010,
        /// <summary>
        /// The event is generated when a new license plate has been found.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_LPR_PLATE_FOUND", Value = 5011)]
        EVENT_DEVICE_LPR_PLATE_FOUND = 5011,
        /// <summary>
        /// The event is generated when the previously found license plate is no longer detected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_LPR_PLATE_LOST", Value = 5012)]
        EVENT_DEVICE_LPR_PLATE_LOST = 5012,
        /// <summary>
        /// This event notifies that a motion has been detected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_MOTION_START", Value = 5013)]
        EVENT_DEVICE_MOTION_START = 5013,
        /// <summary>
        /// This event notifies that a motion has stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_MOTION_STOP", Value = 5014)]
        EVENT_DEVICE_MOTION_STOP = 5014,
        /// <summary>
        /// This event notifies that recording has started for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_RECORDING_STARTED", Value = 5015)]
        EVENT_DEVICE_RECORDING_STARTED = 5015,
        /// <summary>
        /// This event notifies that recording has stopped for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_RECORDING_STOPPED", Value = 5016)]
        EVENT_DEVICE_RECORDING_STOPPED = 5016,
        /// <summary>
        /// This event notifies that the recording is interrupted because the storage volume is either unavailable or missing.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_RECORD_INTERRUPTED", Value = 5017)]
        EVENT_DEVICE_RECORD_INTERRUPTED = 5017,
        /// <summary>
        /// This event notifies that the interrupted recording has been restored for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_RECORD_RESTORED", Value = 5018)]
        EVENT_DEVICE_RECORD_RESTORED = 5018,
        /// <summary>
        /// This event notifies that a device is in no signal state.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_VIDEO_SIGNAL_LOST", Value = 5019)]
        EVENT_DEVICE_VIDEO_SIGNAL_LOST = 5019,
        /// <summary>
        /// This event notifies that a device is in signal state.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_VIDEO_SIGNAL_RESTORED", Value = 5020)]
        EVENT_DEVICE_VIDEO_SIGNAL_RESTORED = 5020,
        /// <summary>
        /// This event notifies that the TTX POS event is received.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_TTX_POS_EVENT", Value = 5021)]
        EVENT_DEVICE_TTX_POS_EVENT = 5021,
        /// <summary>
        /// This event notifies that the TTX transaction end event is received.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_TTX_TRANSACTION_END", Value = 5022)]
        EVENT_DEVICE_TTX_TRANSACTION_END = 5022,
        /// <summary>
        /// This event notifies that the TTX transaction start event is received.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_TTX_TRANSACTION_START", Value = 5023)]
        EVENT_DEVICE_TTX_TRANSACTION_START = 5023,
        /// <summary>
        /// This event notifies that communication with the device is lost.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_COMMUNICATION_LOST", Value = 5025)]
        EVENT_DEVICE_COMMUNICATION_LOST = 5025,
        /// <summary>
        /// This event notifies that communication with the device is restored.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_COMMUNICATION_RESTORED", Value = 5026)]
        EVENT_DEVICE_COMMUNICATION_RESTORED = 5026,
        /// <summary>
        /// This event notifies that a connection has encountered an error while communicating with the device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_CONNECTION_ERROR", Value = 5027)]
        EVENT_DEVICE_CONNECTION_ERROR = 5027,
        /// <summary>
        /// This event notifies that a connection has been restored with the device, to restore communication if there is an error.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_CONNECTION_RESTORED", Value = 5028)]
        EVENT_DEVICE_CONNECTION_RESTORED = 5028,
        /// <summary>
        /// This event notifies that data is missing at a scheduled recording even though there is no evidence of a device connection error at the time stamp of the missing record.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_NO_DATA", Value = 5029)]
        EVENT_DEVICE_NO_DATA = 5029,
        /// <summary>
        /// This event notifies that the missing data recovery has started. The recovery will happen either over Transmission Control Protocol ( TCP ) or through the remote storage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_NO_DATA_RECOVERED", Value = 5030)]
        EVENT_DEVICE_NO_DATA_RECOVERED = 5030,
        /// <summary>
        /// This event notifies that some data is missing at a scheduled recording, even though there is no evidence of a device Internet Protocol ( IP ) connection error at the time stamp associated with the missing record.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PACKETS_LOST", Value = 5031)]
        EVENT_DEVICE_PACKETS_LOST = 5031,
        /// <summary>
        /// This event notifies that the data recovery has started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PACKETS_RECOVERED", Value = 5032)]
        EVENT_DEVICE_PACKETS_RECOVERED = 5032,
        /// <summary>
        /// This event notifies that the failover is in progress.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FAILOVER_STARTED", Value = 5033)]
        EVENT_DEVICE_FAILOVER_STARTED = 5033,
        /// <summary>
        /// This event notifies that the failover is stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FAILOVER_STOPPED", Value = 5034)]
        EVENT_DEVICE_FAILOVER_STOPPED = 5034,
        /// <summary>
        /// This event notifies that the preset tour is started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PRESET_TOUR_STARTED", Value = 5037)]
        EVENT_DEVICE_PRESET_TOUR_STARTED = 5037,
        /// <summary>
        /// This event notifies that the preset tour is stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PRESET_TOUR_STOPPED", Value = 5038)]
        EVENT_DEVICE_PRESET_TOUR_STOPPED = 5038,
        /// <summary>
        /// This event notifies that the recording via analytics channel has started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_ANALYTICS_START", Value = 5039)]
        EVENT_DEVICE_ANALYTICS_START = 5039,
        /// <summary>
        /// This event notifies that the recording via analytics channel has stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_ANALYTICS_STOP", Value = 5040)]
        EVENT_DEVICE_ANALYTICS_STOP = 5040,
        /// <summary>
        /// This event notifies that the tampering detected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_TAMPERING", Value = 5041)]
        EVENT_DEVICE_TAMPERING = 5041,
        /// <summary>
        /// This event notifies that the firmware on the device is outdated and upgrade is required.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_OBSOLETE_FIRMWARE", Value = 5042)]
        EVENT_DEVICE_OBSOLETE_FIRMWARE = 5042,
        /// <summary>
        /// This event notifies that the arbitrary action has started for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_STARTED", Value = 5043)]
        EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_STARTED = 5043,
        /// <summary>
        /// This event notifies that the arbitrary action has stopped for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_STOPPED", Value = 5044)]
        EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_STOPPED = 5044,
        /// <summary>
        /// This event notifies that dwell time spent by an object exceeded a specified threshold.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PRESENCE_DWELL_STARTED", Value = 5045)]
        EVENT_DEVICE_PRESENCE_DWELL_STARTED = 5045,
        /// <summary>
        /// This event notifies that dwell time spent by an object no longer exceeds a specified threshold.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PRESENCE_DWELL_STOPPED", Value = 5046)]
        EVENT_DEVICE_PRESENCE_DWELL_STOPPED = 5046,
        /// <summary>
        /// This event notifies that presence of an object detected in a polygon area.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PRESENCE_STARTED", Value = 5047)]
        EVENT_DEVICE_PRESENCE_STARTED = 5047,
        /// <summary>
        /// This event notifies that an object is no longer present in a polygon area.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PRESENCE_STOPPED", Value = 5048)]
        EVENT_DEVICE_PRESENCE_STOPPED = 5048,
        /// <summary>
        /// This event notifies that the unusual motion started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_UNUSUAL_STARTED", Value = 5049)]
        EVENT_DEVICE_UNUSUAL_STARTED = 5049,
        /// <summary>
        /// This event notifies that the unusual motion stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_UNUSUAL_STOPPED", Value = 5050)]
        EVENT_DEVICE_UNUSUAL_STOPPED = 5050,
        /// <summary>
        /// This event notifies that the storage has long failed to record due to device error.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_LONG_FAILED", Value = 5051)]
        EVENT_DEVICE_LONG_FAILED = 5051,
        /// <summary>
        /// The event is generated when a device is paused.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_PAUSED", Value = 5052)]
        EVENT_DEVICE_PAUSED = 5052,
        /// <summary>
        /// The event is generated when a device is resumed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_RESUMED", Value = 5053)]
        EVENT_DEVICE_RESUMED = 5053,
        /// <summary>
        /// The event is generated when an anomaly is detected by the motion based anomaly detection
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_ANOMALY_START", Value = 5054)]
        EVENT_DEVICE_ANOMALY_START = 5054,
        /// <summary>
        /// The event is generated when an anomaly detection is stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_ANOMALY_STOP", Value = 5055)]
        EVENT_DEVICE_ANOMALY_STOP = 5055,
        /// <summary>
        /// The event is generated when motion based anomaly detection is triggered on a particular object class.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_CLASSIFIED_OBJECT_ANOMALY_START", Value = 5056)]
        EVENT_DEVICE_CLASSIFIED_OBJECT_ANOMALY_START = 5056,
        /// <summary>
        /// The event is generated when motion based anomaly detection is stopped on a particular object class.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_CLASSIFIED_OBJECT_ANOMALY_STOP", Value = 5057)]
        EVENT_DEVICE_CLASSIFIED_OBJECT_ANOMALY_STOP = 5057,
        /// <summary>
        /// This event notifies that a face detected is a face watchlist match.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FACE_MATCH_START", Value = 5059)]
        EVENT_DEVICE_FACE_MATCH_START = 5059,
        /// <summary>
        /// This event notifies that a face detected is no longer a face watchlist match.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FACE_MATCH_STOP", Value = 5060)]
        EVENT_DEVICE_FACE_MATCH_STOP = 5060,
        /// <summary>
        /// The event is generated when a face is detected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FACET_START", Value = 5061)]
        EVENT_DEVICE_FACET_START = 5061,
        /// <summary>
        /// The event is generated when the previously detected face is now no longer present on the camera.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_FACET_STOP", Value = 5062)]
        EVENT_DEVICE_FACET_STOP = 5062,
        /// <summary>
        /// The event is generated when an active license plate detected has been updated based on additional LPR info received from the device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_LPR_PLATE_UPDATE", Value = 5063)]
        EVENT_DEVICE_LPR_PLATE_UPDATE = 5063,
        /// <summary>
        /// This event notifies that encryption mode is changed due to device downgrade issue from a firmware setting or device reset to factory default settings.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_ENCRYPTION_MODE_CHANGED", Value = 5064)]
        EVENT_DEVICE_ENCRYPTION_MODE_CHANGED = 5064,
        /// <summary>
        /// This event notifies that the health status for the device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_HEALTH_STATUS", Value = 5065)]
        EVENT_DEVICE_HEALTH_STATUS = 5065,
        /// <summary>
        /// This event notifies that an arbitrary error is reported for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_ERROR", Value = 5066)]
        EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_ERROR = 5066,
        /// <summary>
        /// This event notifies that arbitrary status is generated for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_STATUS", Value = 5067)]
        EVENT_DEVICE_USER_DEFINED_ARBITRARY_EVENT_STATUS = 5067,
        /// <summary>
        /// The event is generated when a Wiper is stalled.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_WIPER_STALLED", Value = 5068)]
        EVENT_DEVICE_WIPER_STALLED = 5068,
        /// <summary>
        /// The event is generated when a Wiper is resumed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_WIPER_RESUMED", Value = 5069)]
        EVENT_DEVICE_WIPER_RESUMED = 5069,
        /// <summary>
        /// This event notifies that object classification description is generated when a face, license plate, vehicle, object, or any anomaly event is detected on the camera.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_DEVICE_OBJECT_DESCRIPTION", Value = 5072)]
        EVENT_DEVICE_OBJECT_DESCRIPTION = 5072,
        /// <summary>
        /// This event notifies that disk initialization error is detected for the server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_INIT_ERROR", Value = 7000)]
        EVENT_STORAGE_INIT_ERROR = 7000,
        /// <summary>
        /// This event notifies that the disk free space is low for the server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_LOW_DISK_SPACE", Value = 7001)]
        EVENT_STORAGE_LOW_DISK_SPACE = 7001,
        /// <summary>
        /// This event notifies that a backup operation has started on the storage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_BACKUP_STARTED", Value = 7002)]
        EVENT_STORAGE_BACKUP_STARTED = 7002,
        /// <summary>
        /// This event notifies that a backup operation has completed on the storage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_BACKUP_ENDED", Value = 7003)]
        EVENT_STORAGE_BACKUP_ENDED = 7003,
        /// <summary>
        /// This event notifies that an upgrade data operation has started on the storage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_UPGRADE_DATA_STARTED", Value = 7004)]
        EVENT_STORAGE_UPGRADE_DATA_STARTED = 7004,
        /// <summary>
        /// This event notifies that an upgrade data operation has completed on the storage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_UPGRADE_DATA_ENDED", Value = 7005)]
        EVENT_STORAGE_UPGRADE_DATA_ENDED = 7005,
        /// <summary>
        /// This event notifies that data recovery has started for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_RECOVERY_STARTED", Value = 7006)]
        EVENT_STORAGE_RECOVERY_STARTED = 7006,
        /// <summary>
        /// This event notifies that data recovery has ended for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_RECOVERY_ENDED", Value = 7007)]
        EVENT_STORAGE_RECOVERY_ENDED = 7007,
        /// <summary>
        /// This event notifies that the write queue is full.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_WRITE_QUEUE_FULL", Value = 7008)]
        EVENT_STORAGE_WRITE_QUEUE_FULL = 7008,
        /// <summary>
        /// This event notifies that writes are blocked for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_WRITES_BLOCKED", Value = 7009)]
        EVENT_STORAGE_WRITES_BLOCKED = 7009,
        /// <summary>
        /// This event notifies that writes on the volume have encountered failures.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_WRITES_FAILED", Value = 7010)]
        EVENT_STORAGE_WRITES_FAILED = 7010,
        /// <summary>
        /// This event notifies that a crucial volume ( archive volume ) is missing or not connected to the server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_VOLUME_FAILED", Value = 7011)]
        EVENT_STORAGE_VOLUME_FAILED = 7011,
        /// <summary>
        /// This event notifies that a volume ( archive volume ) is connected to the server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_VOLUME_RESTORED", Value = 7012)]
        EVENT_STORAGE_VOLUME_RESTORED = 7012,
        /// <summary>
        /// This event notifies that the background process responsible for data protection has failed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_SAVE_BOOKMARK_FAILED", Value = 7013)]
        EVENT_STORAGE_SAVE_BOOKMARK_FAILED = 7013,
        /// <summary>
        /// This event notifies that the background thread to save data protection information 
        /// to disk has failed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_STORAGE_BACKUP_RESET", Value = 7014)]
        EVENT_STORAGE_BACKUP_RESET = 7014,
        /// <summary>
        /// This event notifies that an email message failure has occurred.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_EMAIL_ERROR", Value = 9002)]
        EVENT_SYSTEM_EMAIL_ERROR = 9002,
        /// <summary>
        /// This event notifies that a new network interface card ( NIC ) has been added.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_NET_INTERFACE_ADDED", Value = 9005)]
        EVENT_SYSTEM_NET_INTERFACE_ADDED = 9005,
        /// <summary>
        /// This event notifies that a network interface card ( NIC ) has been removed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_NET_INTERFACE_REMOVED", Value = 9006)]
        EVENT_SYSTEM_NET_INTERFACE_REMOVED = 9006,
        /// <summary>
        /// This event notifies that a network error has occurred.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_NETWORK_ERROR", Value = 9007)]
        EVENT_SYSTEM_NETWORK_ERROR = 9007,
        /// <summary>
        /// This event notifies that a network error has been recovered.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_NETWORK_ERROR_RECOVERED", Value = 9008)]
        EVENT_SYSTEM_NETWORK_ERROR_RECOVERED = 9008,
        /// <summary>
        /// This event notifies that the system resources are critically low.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_LOW_RESOURCES", Value = 9009)]
        EVENT_SYSTEM_LOW_RESOURCES = 9009,
        /// <summary>
        /// This event notifies that the library loading and initialization has failed for a device type.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_PLUGIN_LOAD_ERROR", Value = 9010)]
        EVENT_SYSTEM_PLUGIN_LOAD_ERROR = 9010,
        /// <summary>
        /// This event notifies that the server is unable to communicate with the database ( DB ) server 
        /// or the server is not in a position to establish a connection with the database server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_SERVER_DISCONNECTED", Value = 9013)]
        EVENT_SYSTEM_SERVER_DISCONNECTED = 9013,
        /// <summary>
        /// This event notifies that the server is not compatible with other servers 
        /// in the cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_SERVER_INCOMPATIBLE", Value = 9014)]
        EVENT_SYSTEM_SERVER_INCOMPATIBLE = 9014,
        /// <summary>
        /// This event notifies that a hardware error is detected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_HARDWARE_ERROR", Value = 9015)]
        EVENT_SYSTEM_HARDWARE_ERROR = 9015,
        /// <summary>
        /// This event notifies that the server is not connected to the cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_SERVER_CONNECTION_LOST", Value = 9016)]
        EVENT_SYSTEM_SERVER_CONNECTION_LOST = 9016,
        /// <summary>
        /// This event notifies that a network cluster failure is detected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CLUSTER_NETWORK_FAILURE_DETECTED", Value = 9017)]
        EVENT_SYSTEM_CLUSTER_NETWORK_FAILURE_DETECTED = 9017,
        /// <summary>
        /// This event notifies that the network connection is restored for a cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CLUSTER_NETWORK_FAILURE_RESOLVED", Value = 9018)]
        EVENT_SYSTEM_CLUSTER_NETWORK_FAILURE_RESOLVED = 9018,
        /// <summary>
        /// This event notifies that the central station test message is generated.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CENTRAL_STATION_TEST_MESSAGE", Value = 9019)]
        EVENT_SYSTEM_CENTRAL_STATION_TEST_MESSAGE = 9019,
        /// <summary>
        /// This event notifies that the active directory user synchronization is completed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_ACTIVE_DIRECTORY_SYNC", Value = 9020)]
        EVENT_SYSTEM_ACTIVE_DIRECTORY_SYNC = 9020,
        /// <summary>
        /// This event notifies if the analytics requests are accumulating with no completion.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_ANALYTICS_QUEUE_FULL", Value = 9021)]
        EVENT_SYSTEM_ANALYTICS_QUEUE_FULL = 9021,
        /// <summary>
        /// This event notifies if the analytics server is disconnected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_ANALYTICS_CONNECTION_LOST", Value = 9022)]
        EVENT_SYSTEM_ANALYTICS_CONNECTION_LOST = 9022,
        /// <summary>
        /// This event notifies that the LPR system is started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_LPR_START", Value = 9023)]
        EVENT_SYSTEM_LPR_START = 9023,
        /// <summary>
        /// This event notifies that the LPR system is stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_LPR_STOP", Value = 9024)]
        EVENT_SYSTEM_LPR_STOP = 9024,
        /// <summary>
        /// This event notifies that the server is unable to claim the cloud account.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CLOUD_CLAIM_FAILED", Value = 9025)]
        EVENT_SYSTEM_CLOUD_CLAIM_FAILED = 9025,
        /// <summary>
        /// This event notifies that the cloud claim is failed due to anonymous claim failures.
        /// When the server is offline the anonymous registry key will be overwritten by the new clients so the claimer
        /// loses the information of the anonymous claim. Hence the cloud claim gives up the claim operation.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CLOUD_ANONYMOUS_CLAIM_FAILED", Value = 9026)]
        EVENT_SYSTEM_CLOUD_ANONYMOUS_CLAIM_FAILED = 9026,
        /// <summary>
        /// This event notifies that the connection on the server site and a cloud services account is not established.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CLOUD_CONNECTION_LOST", Value = 9027)]
        EVENT_SYSTEM_CLOUD_CONNECTION_LOST = 9027,
        /// <summary>
        /// This event notifies about the sync between directory users and IRIS users. 
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_USER_SYNC", Value = 9028)]
        EVENT_SYSTEM_USER_SYNC = 9028,
        /// <summary>
        /// This event notifies that the Essential Active Directory has stopped working. 
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_ACTIVE_DIRECTORY_CONNECTION_FAILED", Value = 9029)]
        EVENT_SYSTEM_ACTIVE_DIRECTORY_CONNECTION_FAILED = 9029,
        /// <summary>
        /// This event notifies about the sync between directory user groups and IRIS user groups. 
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_USER_GROUP_SYNC", Value = 9030)]
        EVENT_SYSTEM_USER_GROUP_SYNC = 9030,
        /// <summary>
        /// This event notifies that the maximum HTTP connections data limit is reached. The value is configurable using the MaxHTTPConnections tag.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_MAX_HTTP_CONNECTIONS_REACHED", Value = 9031)]
        EVENT_SYSTEM_MAX_HTTP_CONNECTIONS_REACHED = 9031,
        /// <summary>
        /// This event notifies that the connection on the cloud AI services server site and a cloud services account is not established.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_SYSTEM_CLOUD_AI_CONNECTION_LOST", Value = 9032)]
        EVENT_SYSTEM_CLOUD_AI_CONNECTION_LOST = 9032,
        /// <summary>
        /// This event notifies that the user has logged in.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LOGIN", Value = 11000)]
        EVENT_USER_LOGIN = 11000,
        /// <summary>
        /// This event notifies that the user has logged out.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LOGOUT", Value = 11001)]
        EVENT_USER_LOGOUT = 11001,
        /// <summary>
        /// This event notifies that a user has added a bookmark.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_BOOKMARK", Value = 11002)]
        EVENT_USER_BOOKMARK = 11002,
        /// <summary>
        /// This event notifies that a user has edited a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SETTING_DEVICE", Value = 11003)]
        EVENT_USER_SETTING_DEVICE = 11003,
        /// <summary>
        /// This event notifies that a user has edited a server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SETTING_SERVER", Value = 11004)]
        EVENT_USER_SETTING_SERVER = 11004,
        /// <summary>
        /// This event notifies that a user has acknowledged an alarm.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_ALARM", Value = 11005)]
        EVENT_USER_ALARM = 11005,
        /// <summary>
        /// This event notifies that a user has edited the default TTX data format.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_TTX_DATA_FORMAT", Value = 11006)]
        EVENT_USER_TTX_DATA_FORMAT = 11006,
        /// <summary>
        /// This event notifies that a user has edited the TTX text source.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_TTX_TEXT_SOURCE", Value = 11007)]
        EVENT_USER_TTX_TEXT_SOURCE = 11007,
        /// <summary>
        /// This event notifies that a user has created, deleted, or edited a TTX watch group.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_TTX_WATCH_GROUP", Value = 11008)]
        EVENT_USER_TTX_WATCH_GROUP = 11008,
        /// <summary>
        /// This event notifies that a user has created, deleted, or edited a rule.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_RULE", Value = 11009)]
        EVENT_USER_RULE = 11009,
        /// <summary>
        /// This event notifies that a user has set a rule as default.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_RULE_SET_DEFAULT", Value = 11010)]
        EVENT_USER_RULE_SET_DEFAULT = 11010,
        /// <summary>
        /// This event notifies that a user has created, deleted, or edited a schedule for a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SCHEDULE_DEVICE", Value = 11011)]
        EVENT_USER_SCHEDULE_DEVICE = 11011,
        /// <summary>
        /// This event notifies that a user has created, deleted, or edited a schedule template.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SCHEDULE_TEMPLATE", Value = 11012)]
        EVENT_USER_SCHEDULE_TEMPLATE = 11012,
        /// <summary>
        /// This event notifies that a user has created, deleted, or edited a user account.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_USER", Value = 11013)]
        EVENT_USER_USER = 11013,
        /// <summary>
        /// This event notifies that a user has created, deleted, or edited a user group.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_USER_GROUP", Value = 11014)]
        EVENT_USER_USER_GROUP = 11014,
        /// <summary>
        /// This event notifies that a user has connected a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DEVICE_CONNECT", Value = 11015)]
        EVENT_USER_DEVICE_CONNECT = 11015,
        /// <summary>
        /// This event notifies that a user has disconnected a device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DEVICE_DISCONNECT", Value = 11016)]
        EVENT_USER_DEVICE_DISCONNECT = 11016,
        /// <summary>
        /// This event notifies that a user has stopped recording on a failover device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DEVICE_FAILOVER", Value = 11017)]
        EVENT_USER_DEVICE_FAILOVER = 11017,
        /// <summary>
        /// This event notifies that the license plates are added to the watchlist.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LICENSE_PLATE_WATCHLIST", Value = 11018)]
        EVENT_USER_LICENSE_PLATE_WATCHLIST = 11018,
        /// <summary>
        /// This event notifies that the user performing the Export operation of a video by via 
        /// the Video, Analytics or TTX Search panels.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_EXPORT", Value = 11019)]
        EVENT_USER_EXPORT = 11019,
        /// <summary>
        /// This event notifies that the User has activated the PTZ.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_PTZ_ACTIVATED", Value = 11021)]
        EVENT_USER_PTZ_ACTIVATED = 11021,
        /// <summary>
        /// This event notifies that the User PTZ session has ended due to idle timeout.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_PTZ_IDLE", Value = 11022)]
        EVENT_USER_PTZ_IDLE = 11022,
        /// <summary>
        /// This event notifies that the User is triggering a digital output.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DIGITAL_OUTPUT_TRIGGERED", Value = 11023)]
        EVENT_USER_DIGITAL_OUTPUT_TRIGGERED = 11023,
        /// <summary>
        /// This event notifies that a user has forced a logout on another user.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_FORCED_LOGOUT", Value = 11024)]
        EVENT_USER_FORCED_LOGOUT = 11024,
        /// <summary>
        /// This event notifies that a user has activated a speaker.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SPEAKER_ACTIVATED", Value = 11025)]
        EVENT_USER_SPEAKER_ACTIVATED = 11025,
        /// <summary>
        /// This event notifies that a user has deactivated a speaker.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SPEAKER_DEACTIVATED", Value = 11026)]
        EVENT_USER_SPEAKER_DEACTIVATED = 11026,
        /// <summary>
        /// This event notifies that a user has created a saved view.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_CREATE", Value = 11027)]
        EVENT_USER_SAVED_VIEW_CREATE = 11027,
        /// <summary>
        /// This event notifies that a user has deleted a saved view.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_DELETE", Value = 11028)]
        EVENT_USER_SAVED_VIEW_DELETE = 11028,
        /// <summary>
        /// This event notifies that a user has modified a saved view.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_MODIFY", Value = 11029)]
        EVENT_USER_SAVED_VIEW_MODIFY = 11029,
        /// <summary>
        /// This event notifies that a user has opened an armed panel.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_ARMED_PANEL", Value = 11030)]
        EVENT_USER_SAVED_VIEW_ARMED_PANEL = 11030,
        /// <summary>
        /// This event notifies that a user has opened a web panel.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_WEB_PANEL", Value = 11031)]
        EVENT_USER_SAVED_VIEW_WEB_PANEL = 11031,
        /// <summary>
        /// This event notifies that a user has opened a TTX panel.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_TTX_PANEL", Value = 11032)]
        EVENT_USER_SAVED_VIEW_TTX_PANEL = 11032,
        /// <summary>
        /// This event notifies that a user has opened a map panel.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_MAP_PANEL", Value = 11033)]
        EVENT_USER_SAVED_VIEW_MAP_PANEL = 11033,
        /// <summary>
        /// This event notifies that a user has opened an image panel.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SAVED_VIEW_IMAGE_PANEL", Value = 11034)]
        EVENT_USER_SAVED_VIEW_IMAGE_PANEL = 11034,
        /// <summary>
        /// This event notifies that a user sent a collaboration request.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_VIEW_COLLABORATION_REQUEST", Value = 11035)]
        EVENT_USER_VIEW_COLLABORATION_REQUEST = 11035,
        /// <summary>
        /// This event notifies that a user has opened a monitor within a virtual matrix.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_VIRTUAL_MATRIX_MONITOR_OPEN", Value = 11036)]
        EVENT_USER_VIRTUAL_MATRIX_MONITOR_OPEN = 11036,
        /// <summary>
        /// This event notifies that a user has locked or unlocked a PTZ control.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_PTZ_LOCK", Value = 11037)]
        EVENT_USER_PTZ_LOCK = 11037,
        /// <summary>
        /// This event notifies that a user has performed a successful cluster settings export.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_SETTINGS_EXPORT_SUCCESS", Value = 11038)]
        EVENT_USER_CLUSTER_SETTINGS_EXPORT_SUCCESS = 11038,
        /// <summary>
        /// This event notifies that a user has performed a failed cluster settings export.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_SETTINGS_EXPORT_FAIL", Value = 11039)]
        EVENT_USER_CLUSTER_SETTINGS_EXPORT_FAIL = 11039,
        /// <summary>
        /// This event notifies that a user has performed a successful cluster settings import.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_SETTINGS_IMPORT_SUCCESS", Value = 11040)]
        EVENT_USER_CLUSTER_SETTINGS_IMPORT_SUCCESS = 11040,
        /// <summary>
        /// This event notifies that a user has performed a failed cluster settings import.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_SETTINGS_IMPORT_FAIL", Value = 11041)]
        EVENT_USER_CLUSTER_SETTINGS_IMPORT_FAIL = 11041,
        /// <summary>
        /// This event notifies that a map is created.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_MAP_CREATE", Value = 11042)]
        EVENT_USER_MAP_CREATE = 11042,
        /// <summary>
        /// This event notifies that a map is deleted.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_MAP_DELETE", Value = 11043)]
        EVENT_USER_MAP_DELETE = 11043,
        /// <summary>
        /// This event notifies that a map is modified.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_MAP_MODIFY", Value = 11044)]
        EVENT_USER_MAP_MODIFY = 11044,
        /// <summary>
        /// This event notifies that a web link is created.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_WEB_LINK_CREATE", Value = 11045)]
        EVENT_USER_WEB_LINK_CREATE = 11045,
        /// <summary>
        /// This event notifies that a web link is deleted.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_WEB_LINK_DELETE", Value = 11046)]
        EVENT_USER_WEB_LINK_DELETE = 11046,
        /// <summary>
        /// This event notifies that a web link is modified.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_WEB_LINK_MODIFY", Value = 11047)]
        EVENT_USER_WEB_LINK_MODIFY = 11047,
        /// <summary>
        /// This event notifies that a user has edited a site in a cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SETTING_SITE", Value = 11048)]
        EVENT_USER_SETTING_SITE = 11048,
        /// <summary>
        /// This event notifies that a user has modified a site view.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SITE_VIEW_MODIFY", Value = 11049)]
        EVENT_USER_SITE_VIEW_MODIFY = 11049,
        /// <summary>
        /// This event notifies that a user has triggered a macro.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_MACRO_TRIGGERED", Value = 11050)]
        EVENT_USER_MACRO_TRIGGERED = 11050,
        /// <summary>
        /// This event notifies that a user has started an upgrade on a server to a newer version.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLIENT_UPGRADE_START", Value = 11051)]
        EVENT_USER_CLIENT_UPGRADE_START = 11051,
        /// <summary>
        /// This event notifies that a user has successfully upgraded a server to a newer version.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLIENT_UPGRADE_SUCCESS", Value = 11052)]
        EVENT_USER_CLIENT_UPGRADE_SUCCESS = 11052,
        /// <summary>
        /// This event notifies that a user has tried to upgrade a server but the process has not completed successfully.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLIENT_UPGRADE_FAIL", Value = 11053)]
        EVENT_USER_CLIENT_UPGRADE_FAIL = 11053,
        /// <summary>
        /// This event notifies that a user has performed a cluster merge.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_MERGE_SUCCESS", Value = 11054)]
        EVENT_USER_CLUSTER_MERGE_SUCCESS = 11054,
        /// <summary>
        /// This event notifies that a user has tried to perform a cluster merge but the process 
        /// has not completed successfully.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_MERGE_FAIL", Value = 11055)]
        EVENT_USER_CLUSTER_MERGE_FAIL = 11055,
        /// <summary>
        /// This event notifies that a user has configured an LPR plugin channel in Configuration 
        /// ( Watchlist and Channel ).
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LICENSE_PLATE_CHANNEL", Value = 11056)]
        EVENT_USER_LICENSE_PLATE_CHANNEL = 11056,
        /// <summary>
        /// This event notifies that a user has taught an analytics configuration.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_ANALYTICS_TEACH_APPLY", Value = 11057)]
        EVENT_USER_ANALYTICS_TEACH_APPLY = 11057,
        /// <summary>
        /// This event notifies that a user has reverted to original analytics configuration.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_ANALYTICS_TEACH_RESTORE", Value = 11058)]
        EVENT_USER_ANALYTICS_TEACH_RESTORE = 11058,
        /// <summary>
        /// This event notifies that a user has restarted the self learning.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_ANALYTICS_SELF_LEARNING_RESET", Value = 11059)]
        EVENT_USER_ANALYTICS_SELF_LEARNING_RESET = 11059,
        /// <summary>
        /// This event notifies that an administrator for the device has changed the endpoint settings of the device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DEVICE_CHANGE_ENDPOINT", Value = 11060)]
        EVENT_USER_DEVICE_CHANGE_ENDPOINT = 11060,
        /// <summary>
        /// This event notifies that an administrator for the device has changed the credentials of the device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DEVICE_MODIFY_CREDENTIALS", Value = 11061)]
        EVENT_USER_DEVICE_MODIFY_CREDENTIALS = 11061,
        /// <summary>
        /// This event notifies that the manual test message is generated from a client.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CENTRAL_STATION_TEST_MESSAGE", Value = 11062)]
        EVENT_USER_CENTRAL_STATION_TEST_MESSAGE = 11062,
        /// <summary>
        /// This event notifies that the user login failed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LOGIN_FAILURE", Value = 11063)]
        EVENT_USER_LOGIN_FAILURE = 11063,
        /// <summary>
        /// This event notifies that the user has accessed the live footage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_ACCESS_VIDEO_LIVE", Value = 11064)]
        EVENT_USER_ACCESS_VIDEO_LIVE = 11064,
        /// <summary>
        /// This event notifies that the user is accessing the recorded footage.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_ACCESS_VIDEO_RECORDED", Value = 11065)]
        EVENT_USER_ACCESS_VIDEO_RECORDED = 11065,
        /// <summary>
        /// This event notifies that a user has requested multi-factor authentication.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LOGIN_SECONDARY", Value = 11066)]
        EVENT_USER_LOGIN_SECONDARY = 11066,
        /// <summary>
        /// This event notifies that the user has actuated a door grant.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_DOOR_GRANT", Value = 11067)]
        EVENT_USER_DOOR_GRANT = 11067,
        /// <summary>
        /// This event notifies that the user has reset the unusual motion learning.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_UNUSUAL_MOTION_LEARNING_RESET", Value = 11068)]
        EVENT_USER_UNUSUAL_MOTION_LEARNING_RESET = 11068,
        /// <summary>
        /// This event notifies that the server is unable to claim the cloud account due to communication error.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLOUD_CLAIM_CALLED", Value = 11069)]
        EVENT_USER_CLOUD_CLAIM_CALLED = 11069,
        /// <summary>
        /// This event notifies that the unclaim operation of the server cloud account failed due to communication error.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLOUD_UNCLAIM_CALLED", Value = 11070)]
        EVENT_USER_CLOUD_UNCLAIM_CALLED = 11070,
        /// <summary>
        /// This event notifies about the change in the license key for the metadata log retention.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_METADATA_RETENTION_CHANGED", Value = 11071)]
        EVENT_USER_METADATA_RETENTION_CHANGED = 11071,
        /// <summary>
        /// This event notifies that the server is unable to claim the cloud account anonymously.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLOUD_ANONYMOUS_CLAIM_CALLED", Value = 11072)]
        EVENT_USER_CLOUD_ANONYMOUS_CLAIM_CALLED = 11072,
        /// <summary>
        /// This event notifies that the status check for the in progress claim operation 
        /// failed due to anonymous claim.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLOUD_ANONYMOUS_CLAIM_STATUS_UPDATE_CALLED", Value = 11073)]
        EVENT_USER_CLOUD_ANONYMOUS_CLAIM_STATUS_UPDATE_CALLED = 11073,
        /// <summary>
        /// This event notifies about the user account details.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_USER_ACCESS_INFO", Value = 11074)]
        EVENT_USER_USER_ACCESS_INFO = 11074,
        /// <summary>
        /// This event notifies that the license key has been changed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_LICENSE_MODIFY", Value = 11075)]
        EVENT_USER_LICENSE_MODIFY = 11075,
        /// <summary>
        /// This event notifies that a user has performed a site upgrade in a cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SITE_UPGRADE", Value = 11076)]
        EVENT_USER_SITE_UPGRADE = 11076,
        /// <summary>
        /// This event notifies that a user has performed a successful cluster detach.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_DETACH_SUCCESS", Value = 11077)]
        EVENT_USER_CLUSTER_DETACH_SUCCESS = 11077,
        /// <summary>
        /// This event notifies that a user has performed a cluster detach but the process has not completed successfully.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_DETACH_FAIL", Value = 11078)]
        EVENT_USER_CLUSTER_DETACH_FAIL = 11078,
        /// <summary>
        /// This event notifies that a user has performed an extended site merge in a cluster.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_EXTENDED_MERGE_SUCCESS", Value = 11079)]
        EVENT_USER_CLUSTER_EXTENDED_MERGE_SUCCESS = 11079,
        /// <summary>
        /// This event notifies that a user has performed an extended site merge in a cluster but the process has not completed successfully.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_EXTENDED_MERGE_FAIL", Value = 11080)]
        EVENT_USER_CLUSTER_EXTENDED_MERGE_FAIL = 11080,
        /// <summary>
        /// This event notifies that a user has performed an external site detach with a detach site ID selected.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_EXTENDED_DETACH_SUCCESS", Value = 11081)]
        EVENT_USER_CLUSTER_EXTENDED_DETACH_SUCCESS = 11081,
        /// <summary>
        /// This event notifies that a user has performed an external site detach with a detach site ID selected but the process has not completed successfully.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_CLUSTER_EXTENDED_DETACH_FAIL", Value = 11082)]
        EVENT_USER_CLUSTER_EXTENDED_DETACH_FAIL = 11082,
        /// <summary>
        /// This event notifies that a user has added or removed a face watchlist record.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_EDIT_IDENTITY_WATCHLIST", Value = 11083)]
        EVENT_USER_EDIT_IDENTITY_WATCHLIST = 11083,
        /// <summary>
        /// This event notifies that a user has performed an action on an active event.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_EO_PERFORMED", Value = 11084)]
        EVENT_USER_EO_PERFORMED = 11084,
        /// <summary>
        /// This event notifies that a user has reset the unusual activity learning.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_UNUSUAL_ACTIVITY_LEARNING_RESET", Value = 11085)]
        EVENT_USER_UNUSUAL_ACTIVITY_LEARNING_RESET = 11085,
        /// <summary>
        /// This event notifies that a user has created or modified an appearance for view 
        /// or a per-camera search session.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_SEARCH_APPEARANCE", Value = 11086)]
        EVENT_USER_SEARCH_APPEARANCE = 11086,
        /// <summary>
        /// This event notifies that users have logged into the connected VMS.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_RANK_RESTRICTED_LOGIN", Value = 11087)]
        EVENT_USER_RANK_RESTRICTED_LOGIN = 11087,
        /// <summary>
        /// This event notifies that the device has been triggered from the map.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_USER_MAP_DEVICE_ACTION", Value = 11088)]
        EVENT_USER_MAP_DEVICE_ACTION = 11088,
        /// <summary>
        /// This event notifies that an operator has acknowledged an alarm by starting the process after giving a resolution status.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_ACKNOWLEDGED", Value = 12000)]
        EVENT_ALARM_ACKNOWLEDGED = 12000,
        /// <summary>
        /// This event notifies that an alarm has been triggered.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_TRIGGERED", Value = 12001)]
        EVENT_ALARM_TRIGGERED = 12001,
        /// <summary>
        /// This event notifies that an alarm has been assigned to users.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_ASSIGNED", Value = 12002)]
        EVENT_ALARM_ASSIGNED = 12002,
        /// <summary>
        /// This event notifies that an alarm has been unassigned.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_UNASSIGNED", Value = 12003)]
        EVENT_ALARM_UNASSIGNED = 12003,
        /// <summary>
        /// This event notifies that an alarm has been purged.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_PURGED", Value = 12004)]
        EVENT_ALARM_PURGED = 12004,
        /// <summary>
        /// This event notifies that the alarm recording has started.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_RECORD_START", Value = 12005)]
        EVENT_ALARM_RECORD_START = 12005,
        /// <summary>
        /// This event notifies that the alarm recording has stopped.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ALARM_RECORD_END", Value = 12006)]
        EVENT_ALARM_RECORD_END = 12006,
        /// <summary>
        /// This event notifies that access to a door has been denied.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_ACCESS_DENIED", Value = 13000)]
        EVENT_ACCESS_CONTROL_DOOR_ACCESS_DENIED = 13000,
        /// <summary>
        /// This event notifies that access to a door has been granted.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_ACCESS_GRANTED", Value = 13001)]
        EVENT_ACCESS_CONTROL_DOOR_ACCESS_GRANTED = 13001,
        /// <summary>
        /// This event notifies that a door has been forced open.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_FORCED", Value = 13002)]
        EVENT_ACCESS_CONTROL_DOOR_FORCED = 13002,
        /// <summary>
        /// This event notifies that a door has been opened under duress.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DURESS", Value = 13003)]
        EVENT_ACCESS_CONTROL_DURESS = 13003,
        /// <summary>
        /// This event notifies that a door has been opened using its request to exit (RTE) device.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_REX", Value = 13004)]
        EVENT_ACCESS_CONTROL_REX = 13004,
        /// <summary>
        /// This event notifies that a door has been left open.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_HELD_OPEN", Value = 13005)]
        EVENT_ACCESS_CONTROL_DOOR_HELD_OPEN = 13005,
        /// <summary>
        /// This event notifies that a door has been opened.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_OPENED", Value = 13006)]
        EVENT_ACCESS_CONTROL_DOOR_OPENED = 13006,
        /// <summary>
        /// This event notifies that a door has been closed.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_CLOSED", Value = 13007)]
        EVENT_ACCESS_CONTROL_DOOR_CLOSED = 13007,
        /// <summary>
        /// This event notifies that the client has connected back to the access control server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_CONNECTED", Value = 13008)]
        EVENT_ACCESS_CONTROL_CONNECTED = 13008,
        /// <summary>
        /// This event notifies that communication with the access control server has been lost.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DISCONNECTED", Value = 13009)]
        EVENT_ACCESS_CONTROL_DISCONNECTED = 13009,
        /// <summary>
        /// This event notifies that a door has returned to normal after being forced open. 
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_FORCED_NORMAL", Value = 13010)]
        EVENT_ACCESS_CONTROL_DOOR_FORCED_NORMAL = 13010,
        /// <summary>
        /// This event notifies that a door has returned to normal after being held open. 
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_DOOR_HELD_OPEN_NORMAL", Value = 13011)]
        EVENT_ACCESS_CONTROL_DOOR_HELD_OPEN_NORMAL = 13011,
        /// <summary>
        /// This event notifies that the digital certificate validation failed when connecting to 
        /// the access control server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_CERT_VALIDATION_FAILED", Value = 13012)]
        EVENT_ACCESS_CONTROL_CERT_VALIDATION_FAILED = 13012,
        /// <summary>
        /// This event notifies that a new certificate is trusted by access control server.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_NEW_CERT_TRUSTED", Value = 13013)]
        EVENT_ACCESS_CONTROL_NEW_CERT_TRUSTED = 13013,
        /// <summary>
        /// This event notifies that the event stream is broken between access control servers.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_EVENT_SERVICE_OFFLINE", Value = 13014)]
        EVENT_ACCESS_CONTROL_EVENT_SERVICE_OFFLINE = 13014,
        /// <summary>
        /// This event notifies that the event stream is restored between access control servers.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_EVENT_SERVICE_RESTORED", Value = 13015)]
        EVENT_ACCESS_CONTROL_EVENT_SERVICE_RESTORED = 13015,
        /// <summary>
        /// This event notifies that an access control server input has been activated.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_INPUT_ACTIVATED", Value = 13016)]
        EVENT_ACCESS_CONTROL_INPUT_ACTIVATED = 13016,
        /// <summary>
        /// This event notifies that an access control server input has been deactivated.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_INPUT_DEACTIVATED", Value = 13017)]
        EVENT_ACCESS_CONTROL_INPUT_DEACTIVATED = 13017,
        /// <summary>
        /// This event notifies that an access control server input is in error.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_INPUT_IN_ERROR", Value = 13018)]
        EVENT_ACCESS_CONTROL_INPUT_IN_ERROR = 13018,
        /// <summary>
        /// This event notifies that an access control server input has returned to normal.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_INPUT_NOT_IN_ERROR", Value = 13019)]
        EVENT_ACCESS_CONTROL_INPUT_NOT_IN_ERROR = 13019,
        /// <summary>
        /// This event notifies that an access control server does not support this feature.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "EVENT_ACCESS_CONTROL_UNSUPPORTED_FEATURE", Value = 13020)]
        EVENT_ACCESS_CONTROL_UNSUPPORTED_FEATURE = 13020,
    }
}
