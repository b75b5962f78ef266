using Pb.Rpc.SvcExternalAnalytics;
using ProtoBuf;

namespace Pb.Rpc.SvcExternalAnalytics
{
  /// <summary>
  /// RPC definition for the ExternalAnalytics service
  /// </summary>
  public interface IExternalAnalytics
  {
    /// <summary>
    /// The reply type is defined elsewhere; the AppearanceProfileType values below are the profile
    /// kinds used with appearance info.
    /// </summary>
    GenerateAppearanceInfoRsp GenerateAppearanceInfo(GenerateAppearanceInfoReq request);
  };

  /// <summary>
  /// List of possible appearance profile types.
  /// </summary>
  [ProtoContract(Name="AppearanceProfileType")]
  public enum AppearanceProfileType
  {
    /// <summary>
    /// Value used when a profile type cannot be determined.
    /// </summary>
    [ProtoEnum(Name="APPEARANCE_PROFILE_TYPE_UNKNOWN", Value=0)]
    APPEARANCE_PROFILE_TYPE_UNKNOWN = 0,
    /// <summary>
    /// Appearance profile type used to search for subjects.
    /// </summary>
    [ProtoEnum(Name="APPEARANCE_PROFILE_TYPE_SEARCH", Value=1)]
    APPEARANCE_PROFILE_TYPE_SEARCH = 1,
    /// <summary>
    /// Appearance profile type used for biometric faces.
    /// </summary>
    [ProtoEnum(Name="APPEARANCE_PROFILE_TYPE_BIOMETRIC_FACE", Value=2)]
    APPEARANCE_PROFILE_TYPE_BIOMETRIC_FACE = 2,
  }
}
