using System.Collections.ObjectModel;
using System.Linq;

using EagleClr;
using LicensingCs;

namespace GuiClr.App
{
  /// <summary>
  /// Licence information for one cluster. It raises SiteLicensesChanged when the licences change,
  /// and callers must dispose it when finished.
  /// </summary>
  public interface ISiteLicensesInfo
  {
    /// <summary>
    /// Determines if all the licenses are version 7 or greater and are of a type that does not support analytics rules and annotations.
    /// 
    /// Long term the client should not have a notion of 5x6x site licenses so this property should be removed at that time
    /// and client functionality should be runtime queriable on the proper triggers.
    /// </summary>
    bool Only5x6xLicenses
    {
      // Must return true only when every licence is version 7 or later and lacks analytics rules
      // and annotations.
      get;
    }

    /// <summary>
    /// The number of channels in use by cameras in the system.
    /// </summary>
    uint CameraChannelsInUse
    {
      // Counts channels in use, not devices.
      get;
    }

    /// <summary>
    /// An object containing information about how licenses map to cameras in the system and how many additional cameras are required.
    /// </summary>
    ILicenseEligibilityAdapter LicenseEligibilityAdapter
    {
      // Holds the licence-to-camera mapping and how many more camera licences are needed.
      get;
    }

    /// <summary>
    /// The collection of FeaturesBlocks from all licenses that are eligible for a camera in the system.
    /// </summary>
    System.Collections.Generic.IEnumerable<LicensingCs.FeaturesBlock> ApplicableFeatureCounts
    {
      // Includes only the blocks of licences that are eligible for a camera.
      get;
    }

    /// <summary>
    /// The GID of the cluster whose license information is being queried.
    /// </summary>
    ClusterGid ClusterGid
    {
      // Identifies which cluster this information describes.
      get;
    }

    /// <summary>
    /// Gets a value indicating whether there is enough space for 100 demo cameras.
    /// </summary>
    /// <value>
    /// <c>true</c> if there is space for 100 demo cameras; otherwise, <c>false</c>.
    /// </value>
    bool IsEligibleForDemo { get; }

    /// <summary>
    /// Gets the read only collection of <see cref="ILicenseInfo"/> interface objects.
    /// </summary>
    ReadOnlyCollection<ILicenseInfo> Licenses { get; }

    /// <summary>
    /// Gets the <see cref="LicenseUsage"/> object
    /// </summary>
    LicenseUsage LicenseUsages { get; }

    /// <summary>
    /// Gets the read only collection of <see cref="Old5xLicenseInfo"/> interface objects.
    /// </summary>
    ReadOnlyCollection<Old5xLicenseInfo> Old5xLicenses { get; }

    /// <summary>
    /// Gets the server class of the license server.
    /// Null if the class could not be determined.
    /// </summary>
    LicenseServerClass? TargetServerClass
    {
      // Null when the class could not be determined, so callers must handle the null case.
      get;
    }

    /// <summary>
    /// Occurs when sites licenses changed.
    /// </summary>
    event SiteLicensesInfo.SiteLicensesChangedHandler SiteLicensesChanged;

    /// <summary>
    /// Unsubscribes and releases the held resources.
    /// </summary>
    void Dispose();
  }
}
