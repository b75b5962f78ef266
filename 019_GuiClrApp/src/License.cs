using EagleClr;

namespace GuiClr.App {
  /// <summary>
  /// The values are spaced by 10, not numbered as versions.
  /// </summary>
  public enum LicenseVersions {
    SiteLicenseVersion6 = 10,
    SiteLicenseVersion7 = 20,
  }

  /// <summary>
  /// The numbers match LicenseValidityType one for one, so conversion between the two relies on
  /// them staying equal.
  /// </summary>
  [ProtoBuf.ProtoContract]
  public enum ProductKeyValidityFlagTypes {
    ProductKeyValidityFlagTypeNotSet = 0,
    ProductKeyValidityFlagTypeValid = 1,
    ProductKeyValidityFlagTypeUpgradeRequired = 2,
    ProductKeyValidityFlagTypeReactivationRequired = 3,
    ProductKeyValidityFlagTypeInvalid = 4,
    ProductKeyValidityFlagTypeExpired = 5,
  }
  public enum LicenseValidityType {
    NotSet = 0,
    Valid = 1,
    UpgradeRequired = 2,
    ReactivationRequired = 3,
    Invalid = 4,
    Expired = 5,
    // The licence viewer's (021) names; a released licence (active whatever its expiry) and one
    // expired within an extended grace period have no counterpart, so they get free values.
    valid = Valid,
    upgradeRequired = UpgradeRequired,
    reactivationRequired = ReactivationRequired,
    invalid = Invalid,
    released = 6,
    expiredWithExtendedGracePeriod = 7,
    // The licensing page's (021) name for a licence that needs an upgrade.
    Upgrade = UpgradeRequired,
  }

  public enum LicenseType {
    NotSet = 0,
    Regular = 1,
    Upgrade = 2,
    SUP = 3, 
    /// <summary>
    /// SUP and SmartBase are separate values, so code that checks one must also handle the other.
    /// </summary>
    SmartBase = 4, // SmartBase is an old term. SUP is the new term.
  }
}
