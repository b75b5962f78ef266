/*
 * Declares protobuf-net enums for log severity, installer kind, application kind, hashing
 * algorithm and compression type. As elsewhere, the ProtoEnum Value is what gets serialized, so
 * numbers stay fixed once in use. The enums differ in where their unknown member sits: at zero for
 * severity, installer and compression, at one for application type, and at 255 for hashing. That
 * placement decides what an unassigned field means.
 */
namespace Pb.Eagle
{
  /// <summary>
  /// Severity level of the message for logging purposes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SeverityLevel")]
  public enum SeverityLevel
  {
            
    /// <summary>
    /// Values rise with severity from debug at 1 to fatal at 5. A numeric comparison such as level
    /// &gt;= SEVERITY_LEVEL_WARNING therefore selects warning, error and fatal.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SEVERITY_LEVEL_UNKNOWN", Value=0)]
    SEVERITY_LEVEL_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEVERITY_LEVEL_DEBUG", Value=1)]
    SEVERITY_LEVEL_DEBUG = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEVERITY_LEVEL_INFO", Value=2)]
    SEVERITY_LEVEL_INFO = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEVERITY_LEVEL_WARNING", Value=3)]
    SEVERITY_LEVEL_WARNING = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEVERITY_LEVEL_ERROR", Value=4)]
    SEVERITY_LEVEL_ERROR = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEVERITY_LEVEL_FATAL", Value=5)]
    SEVERITY_LEVEL_FATAL = 5
  }

  /// <summary>
  /// Type of installer
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"InstallerType")]
  public enum InstallerType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"INSTALLER_TYPE_UNKNOWN", Value=0)]
    INSTALLER_TYPE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INSTALLER_TYPE_WINDOWS", Value=1)]
    INSTALLER_TYPE_WINDOWS = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INSTALLER_TYPE_EDGE", Value=2)]
    INSTALLER_TYPE_EDGE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INSTALLER_TYPE_CAMERA", Value=3)]
    INSTALLER_TYPE_CAMERA = 3,
      
    /// <summary>
    /// Highest installer value; a new installer kind would take 5 or later.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"INSTALLER_TYPE_UNIVERSAL", Value=4)]
    INSTALLER_TYPE_UNIVERSAL = 4
  }

  /// <summary>
  /// No member has the value zero, so default(ApplicationType) is the unnamed value 0 rather than
  /// APPLICATION_TYPE_UNKNOWN, which is 1, and Enum.IsDefined returns false for it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ApplicationType")]
  public enum ApplicationType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_UNKNOWN", Value=1)]
    APPLICATION_TYPE_UNKNOWN = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_DAEMON_SERVICE", Value=2)]
    APPLICATION_TYPE_DAEMON_SERVICE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_DAEMON_APP", Value=3)]
    APPLICATION_TYPE_DAEMON_APP = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_CLIENT", Value=4)]
    APPLICATION_TYPE_CLIENT = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_PLAYER", Value=5)]
    APPLICATION_TYPE_PLAYER = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_CAMERA_INSTALLER_CLIENT", Value=6)]
    APPLICATION_TYPE_CAMERA_INSTALLER_CLIENT = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_CAMERA_INSTALLER_DAEMON", Value=7)]
    APPLICATION_TYPE_CAMERA_INSTALLER_DAEMON = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_SDK", Value=8)]
    APPLICATION_TYPE_SDK = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_ADMIN_PANEL", Value=9)]
    APPLICATION_TYPE_ADMIN_PANEL = 9,
            
    /// <summary>
    /// Removing this member, or reusing 10 for another application, would make stored values of 10
    /// decode differently.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_WEB_CLIENT_DEPRECATED", Value=10)]
    APPLICATION_TYPE_WEB_CLIENT_DEPRECATED = 10,
      
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_MFG_APP", Value=11)]
    APPLICATION_TYPE_MFG_APP = 11,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_VIRTUAL_MATRIX", Value=12)]
    APPLICATION_TYPE_VIRTUAL_MATRIX = 12,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_COPROCESSOR_SERVICE", Value=13)]
    APPLICATION_TYPE_COPROCESSOR_SERVICE = 13,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_COPROCESSOR_APP", Value=14)]
    APPLICATION_TYPE_COPROCESSOR_APP = 14,
            
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_DEVICE_TEST_TOOL", Value=15)]
    APPLICATION_TYPE_DEVICE_TEST_TOOL = 15,
   
    [global::ProtoBuf.ProtoEnum(Name=@"APPLICATION_TYPE_LPR_HOST_APP", Value=16)]
    APPLICATION_TYPE_LPR_HOST_APP = 16
  }

  /// <summary>
  /// SHA256 is zero, so an unassigned HashingAlgorithm reads as SHA256. Unknown is 255, and values
  /// 2 to 254 have no name.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HashingAlgorithm")]
  public enum HashingAlgorithm
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"HASHING_ALGORITHM_SHA256", Value=0)]
    HASHING_ALGORITHM_SHA256 = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HASHING_ALGORITHM_SHA512", Value=1)]
    HASHING_ALGORITHM_SHA512 = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HASHING_ALGORITHM_UNKNOWN", Value=255)]
    HASHING_ALGORITHM_UNKNOWN = 255
  }

  [global::ProtoBuf.ProtoContract(Name=@"CompressionType")]
  public enum CompressionType
  {
            
    /// <summary>
    /// Unknown at zero is distinct from NONE at one, so a field left at its default does not claim
    /// the data is uncompressed.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"COMPRESSION_TYPE_UNKNOWN", Value=0)]
    COMPRESSION_TYPE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMPRESSION_TYPE_NONE", Value=1)]
    COMPRESSION_TYPE_NONE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMPRESSION_TYPE_GZIP", Value=2)]
    COMPRESSION_TYPE_GZIP = 2
  }
  
}
