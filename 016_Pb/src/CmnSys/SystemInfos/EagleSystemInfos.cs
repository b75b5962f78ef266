/*
 * Declares protobuf-net enumerations that describe system components: entity and root device
 * kinds, image encodings, firmware upgrade states, device makers and operating system types. Each
 * member carries a ProtoEnum attribute whose Value equals its C# value and whose Name equals its
 * identifier. The number is what goes on the wire, and the name is what schema tooling sees.
 * Renumbering any member changes how stored or in-flight messages decode, so new members need
 * numbers not yet used.
 */
namespace Pb.CmnSys.SystemInfos
{
    /// <summary>
    /// PT_SYSTEM_COMPONENT_INFO
    /// Entity type
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EntityType")]
    public enum EntityType
    {
        /// <summary>
        /// Zero is the C# default for an enum, so an EntityType field that is never assigned reads
        /// as unknown rather than as a real entity kind.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_UNKNOWN", Value = 0)]
        ENTITY_TYPE_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_CAMERA", Value = 1)]
        ENTITY_TYPE_CAMERA = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_MONITOR", Value = 2)]
        ENTITY_TYPE_MONITOR = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_MICROPHONE", Value = 3)]
        ENTITY_TYPE_MICROPHONE = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_SPEAKER", Value = 4)]
        ENTITY_TYPE_SPEAKER = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_DIGITAL_INPUT", Value = 5)]
        ENTITY_TYPE_DIGITAL_INPUT = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_DIGITAL_OUTPUT", Value = 6)]
        ENTITY_TYPE_DIGITAL_OUTPUT = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_SERIAL_PORT", Value = 7)]
        ENTITY_TYPE_SERIAL_PORT = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_PTZ", Value = 8)]
        ENTITY_TYPE_PTZ = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_ANALYTIC_CHANNEL", Value = 9)]
        ENTITY_TYPE_ANALYTIC_CHANNEL = 9,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_INTERNAL", Value = 10)]
        ENTITY_TYPE_INTERNAL = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_PRESENCE_DETECTOR", Value = 11)]
        ENTITY_TYPE_PRESENCE_DETECTOR = 11,

        /// <summary>
        /// Highest value in this enum; a new kind would take 13 or later so the existing numbers
        /// keep their meaning.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ENTITY_TYPE_REPLAY_CAMERA", Value = 12)]
        ENTITY_TYPE_REPLAY_CAMERA = 12
    }

    /// <summary>
    /// Unlike most enums here, the unknown member is not zero; it sits at 99999, which leaves zero
    /// for a real encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ImageEncoding")]
    public enum ImageEncoding
    {
        [global::ProtoBuf.ProtoEnum(Name = @"IMAGE_ENCODING_UNKNOWN", Value = 99999)]
        IMAGE_ENCODING_UNKNOWN = 99999,

        /// <summary>
        /// Because this member is zero, default(ImageEncoding) and any ImageEncoding field left
        /// unassigned read as JPEG2K, not as unknown. Code that must tell a missing encoding apart
        /// has to set IMAGE_ENCODING_UNKNOWN explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"IMAGE_ENCODING_JPEG2K", Value = 0)]
        IMAGE_ENCODING_JPEG2K = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"IMAGE_ENCODING_JPEG", Value = 1)]
        IMAGE_ENCODING_JPEG = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"IMAGE_ENCODING_MPEG4", Value = 2)]
        IMAGE_ENCODING_MPEG4 = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"IMAGE_ENCODING_H264", Value = 3)]
        IMAGE_ENCODING_H264 = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"IMAGE_ENCODING_H265", Value = 4)]
        IMAGE_ENCODING_H265 = 4
    }

    /// <summary>
    /// Upgrade states run from 1 to 5 after an unknown zero, and the values rise in the order the
    /// names are listed, idle through done.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FirmwareUpgradeState")]
    public enum FirmwareUpgradeState
    {

        [global::ProtoBuf.ProtoEnum(Name = @"FIRMWARE_UPGRADE_STATE_UNKNOWN", Value = 0)]
        FIRMWARE_UPGRADE_STATE_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"FIRMWARE_UPGRADE_STATE_IDLE", Value = 1)]
        FIRMWARE_UPGRADE_STATE_IDLE = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"FIRMWARE_UPGRADE_STATE_PENDING", Value = 2)]
        FIRMWARE_UPGRADE_STATE_PENDING = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"FIRMWARE_UPGRADE_STATE_ACTIVE", Value = 3)]
        FIRMWARE_UPGRADE_STATE_ACTIVE = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"FIRMWARE_UPGRADE_STATE_VERIFYING", Value = 4)]
        FIRMWARE_UPGRADE_STATE_VERIFYING = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"FIRMWARE_UPGRADE_STATE_DONE", Value = 5)]
        FIRMWARE_UPGRADE_STATE_DONE = 5
    }

    /// <summary>
    /// PT_SYSTEM_DEVICE_INFO
    ///Right now these are still defined based on the mfg. developer, in the future we
    ///should support multiple manufacturer also, one of the drivers can be a proxy
    ///for multiple manufacturer devices.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DeviceMfg")]
    public enum DeviceMfg
    {

        /// <summary>
        /// Members 1 through 21 run without gaps, and each number identifies one maker on the wire.
        /// Reusing a number for a different maker would make stored values decode as the wrong
        /// maker.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_UNKNOWN", Value = 0)]
        DEVICE_MFG_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_GALRAREL", Value = 1)]
        DEVICE_MFG_GALRAREL = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_AXIS", Value = 2)]
        DEVICE_MFG_AXIS = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_SONY", Value = 3)]
        DEVICE_MFG_SONY = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_PANASONIC", Value = 4)]
        DEVICE_MFG_PANASONIC = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_PELCO", Value = 5)]
        DEVICE_MFG_PELCO = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_BOSCH", Value = 6)]
        DEVICE_MFG_BOSCH = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_ARECONT", Value = 7)]
        DEVICE_MFG_ARECONT = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_LANTRONIX", Value = 8)]
        DEVICE_MFG_LANTRONIX = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_SAMSUNG", Value = 9)]
        DEVICE_MFG_SAMSUNG = 9,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_SANYO", Value = 10)]
        DEVICE_MFG_SANYO = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_MOBOTIX", Value = 11)]
        DEVICE_MFG_MOBOTIX = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_VIDEOIQ", Value = 12)]
        DEVICE_MFG_VIDEOIQ = 12,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_ACTI", Value = 13)]
        DEVICE_MFG_ACTI = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_DALLMEIER", Value = 14)]
        DEVICE_MFG_DALLMEIER = 14,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_IQEYE", Value = 15)]
        DEVICE_MFG_IQEYE = 15,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_MOXA", Value = 16)]
        DEVICE_MFG_MOXA = 16,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_VIDEOIQRIALTO", Value = 17)]
        DEVICE_MFG_VIDEOIQRIALTO = 17,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_EDESIX", Value = 18)]
        DEVICE_MFG_EDESIX = 18,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_MOTOROLASOLUTIONS", Value = 19)]
        DEVICE_MFG_MOTOROLASOLUTIONS = 19,

        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_TOACORPORATION", Value = 20)]
        DEVICE_MFG_TOACORPORATION = 20,


        /// <summary>
        /// Last assigned number; a new maker would take 22.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DEVICE_MFG_HONEYWELL", Value = 21)]
        DEVICE_MFG_HONEYWELL = 21
    }

    /// <summary>
    /// PT_SYSTEM_OS_INFO
    /// 
    /// Pull the required Windows requirements from MSDN so we
    /// can tell if we are running in Compatibility Mode.
    /// 
    /// https://msdn.microsoft.com/en-us/library/windows/desktop/ms724832(v=vs.85).aspx
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"OsType")]
    public enum OsType
    {

        /// <summary>
        /// The only negative value in this enum; protobuf encodes a negative int32 enum as a
        /// ten-byte varint, while the other OsType members, 0 to 13, each fit in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR", Value = -1)]
        ERROR = -1,

        /// <summary>
        /// UNKNOWN sits at zero, apart from ERROR at -1, so an OsType left at its default means
        /// unknown, not a detection error.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN", Value = 0)]
        UNKNOWN = 0,

        /// <summary>
        /// LINUX and the Windows members below share one numbering, but numeric order does not
        /// follow release order. Desktop and server entries alternate from 2 to 10, and 11 to 13
        /// are added after that run, so WINDOWS_SERVER_2016 is 12 while the older
        /// WINDOWS_SERVER_2012_R2 is 5.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LINUX", Value = 1)]
        LINUX = 1,

        // Desktops
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_10", Value = 2)]
        WINDOWS_10 = 2,

        // Server Versions
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_2019", Value = 3)]
        WINDOWS_SERVER_2019 = 3,

        // Desktops
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_8_POINT_1", Value = 4)]
        WINDOWS_8_POINT_1 = 4,

        // Server Versions
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_2012_R2", Value = 5)]
        WINDOWS_SERVER_2012_R2 = 5,

        // Desktops
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_8", Value = 6)]
        WINDOWS_8 = 6,

        // Server Versions
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_2012", Value = 7)]
        WINDOWS_SERVER_2012 = 7,

        // Desktops
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_7", Value = 8)]
        WINDOWS_7 = 8,

        // Server Versions
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_2008_R2", Value = 9)]
        WINDOWS_SERVER_2008_R2 = 9,

        // Everything older than win 7
        [global::ProtoBuf.ProtoEnum(Name = @"BEFORE_WIN_7", Value = 10)]
        BEFORE_WIN_7 = 10,

        // is server but could not determine version
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_UNKNOWN", Value = 11)]
        WINDOWS_SERVER_UNKNOWN = 11,

        // Server Versions
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_2016", Value = 12)]
        WINDOWS_SERVER_2016 = 12,

        // a server version
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS_SERVER_2022", Value = 13)]
        WINDOWS_SERVER_2022 = 13
    }

    /// <summary>
    /// RootType numbers differ from EntityType even where the names overlap. A speaker is 5 here
    /// but 4 in EntityType, and a presence detector is 6 here but 11 there. Converting between the
    /// two enums by integer cast therefore gives the wrong member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RootType")]
    public enum RootType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_UNKNOWN", Value = 0)]
        ROOT_TYPE_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_CAMERA", Value = 1)]
        ROOT_TYPE_CAMERA = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_ENCODER", Value = 2)]
        ROOT_TYPE_ENCODER = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_SERIAL_SERVER", Value = 3)]
        ROOT_TYPE_SERIAL_SERVER = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_IO_BOARD", Value = 4)]
        ROOT_TYPE_IO_BOARD = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_SPEAKER", Value = 5)]
        ROOT_TYPE_SPEAKER = 5,

        /// <summary>
        /// Highest value; any new root kind would take 7 or later.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ROOT_TYPE_PRESENCE_DETECTOR", Value = 6)]
        ROOT_TYPE_PRESENCE_DETECTOR = 6
    }
}
