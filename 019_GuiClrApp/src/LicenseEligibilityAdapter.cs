using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    /// <summary>
    /// Adapts license data from format provided by Seraph into the format required by License Eligibility Checker
    /// </summary>
    public class LicenseEligibilityAdapter : ILicenseEligibilityAdapter, LicenseLibrary.ILicenseAdapter
    {
		private ICollection<LicenseLibrary.LicenseFeatureInfo> m_libraryLicenses;

		//INHERIT DOC
		public IEnumerable<LicenseLibrary.LicenseFeatureInfo> GetLicenses() => m_libraryLicenses;

		//INHERIT DOC
		public void ConvertLicenseData(SiteLicensePublicInfo licenseData)
        {
            List<LicenseLibrary.LicenseFeatureInfo> convertedData = new List<LicenseLibrary.LicenseFeatureInfo>();
            if (licenseData?.LicenseInfos != null)
            {
                foreach (var currentLicense in licenseData.LicenseInfos)
                {
                    if (currentLicense?.ProductKeyFeaturesState != null)
                    {
                        foreach (var productKeyState in currentLicense.ProductKeyFeaturesState)
                        {
                            // Only product keys that pass validation add features. One invalid key
                            // doesn't drop the others.
                            if (ValidateLicense_(productKeyState))
                            {
                                convertedData.AddRange(ConvertProductKeyInfo_(productKeyState.ProductKeyInfo));
                            }
                        }
                    }
                }
            }
			m_libraryLicenses = convertedData;
		}

		//INHERIT DOC
		public LicenseLibrary.ServerClass ConvertServerClass(LicenseServerClass? serverClass)
        {
            if (serverClass == null)
            {
                return new LicenseLibrary.ServerClass(LicenseLibrary.LicenseServerEdition.License_Server_Edition_Local);
            }
            else
            {
                return new LicenseLibrary.ServerClass((LicenseLibrary.LicenseServerEdition)serverClass.Value);
            }
        }

        /// <summary>
        /// Checks if valid licenses are present in the directory.
        /// Invalid licenses are: unsigned, signature is invalid, expired, reactivation required etc.
        /// </summary>
        /// <param name="state"> The license validity state from the directory. The licenses in this object can be considered valid if the method returns true, otherwise it is invalid. </param>
        /// <returns> True if licenses are Valid, False otherwise </returns>
        private bool ValidateLicense_(ProductKeyFeaturesState state)
        {
            if (state == null)
            {
                return false;
            }

            bool isInvalid = state.ValidityFlag == ProductKeyValidityFlagTypes.ProductKeyValidityFlagTypeInvalid ||
                    state.ValidityFlag == ProductKeyValidityFlagTypes.ProductKeyValidityFlagTypeExpired ||
                    state.ValidityFlag == ProductKeyValidityFlagTypes.ProductKeyValidityFlagTypeReactivationRequired;
            bool isExpired = state.CalculatedExpiryState != null &&
                    state.CalculatedExpiryState.IsExpired;

            return !isInvalid && !isExpired;
        }

        /// <summary>
        /// Converts the feature data structures from format used in the directory into format used in license eligibility checker
        /// </summary>
        /// <param name="info"> Product key features info the directory </param>
        /// <returns> The collection of data structures containing license info that can be passed to the license eligibility checker </returns>
        private ICollection<LicenseLibrary.LicenseFeatureInfo> ConvertProductKeyInfo_(LicensingCs.ProductKeyFeatures info)
        {
            List<LicenseLibrary.LicenseFeatureInfo> convertedData = new List<LicenseLibrary.LicenseFeatureInfo>();

            var blocks = info?.RawBlocks?.Blocks;
            if (blocks != null)
            {
                foreach (var block in blocks)
                {
                    convertedData.Add(ConvertFeatures_(block, LicenseLibrary.LicenseCategory.Normal));
                }
            }

            var editionUpgradeBlocks = info?.EditionUpgBlocks?.Blocks;
            if (editionUpgradeBlocks != null)
            {
                foreach (var block in editionUpgradeBlocks)
                {
                    convertedData.Add(ConvertFeatures_(block, LicenseLibrary.LicenseCategory.EditionUpgrade));
                }
            }

            var versionUpgradeBlocks = info?.VersionUpgBlocks?.Blocks;
            if (versionUpgradeBlocks != null)
            {
                foreach (var block in versionUpgradeBlocks)
                {
                    convertedData.Add(ConvertFeatures_(block, LicenseLibrary.LicenseCategory.VersionUpgrade));
                }
            }

            return convertedData;
        }

        /// <summary>
        /// Converts the feature data structures from format used in the directory into format used in license eligibility checker
        /// </summary>
        /// <param name="block"> Feature data block which is extracted from the directory </param>
        /// <param name="channelType"> The category of this feature data block </param>
        private LicenseLibrary.LicenseFeatureInfo ConvertFeatures_(LicensingCs.FeaturesBlock block, LicenseLibrary.LicenseCategory channelType)
        {
            var licenseFeatureInfo = new LicenseLibrary.LicenseFeatureInfo()
            {
                ChannelType = channelType,
                MajorVersion = block.Version == null ? 0 : block.Version.Major,
                ServerClass = ConvertServerClass((LicenseServerClass?)block.ServerClass)
            };

            if (block.Features != null)
            {
                // Each count is cast to ushort without a check. Values above 65535 wrap silently,
                // so 70000 becomes 4464.
                licenseFeatureInfo.FeatureCounts = new LicenseLibrary.FeatureCounts
                {
                    DeviceConnections = (ushort)block.Features.NumDeviceConnections,
                    LANClients = (ushort)block.Features.NumLANClients,
                    LprChannels = (ushort)block.Features.NumLprChannels,
                    SdkClients = (ushort)block.Features.NumSdkClients,
                    IntegrationClients = (ushort)block.Features.NumIntegrationClients,
                    AudioChannels = (ushort)block.Features.NumAudioChannels,
                    TextTransactSources = (ushort)block.Features.NumTextTransactSources,
                    SpeakerChannels = (ushort)block.Features.NumSpeakerChannels,
                    GatewayConnections = (ushort)block.Features.NumGatewayConnections,
                    AnalyticsChannels = (ushort)block.Features.NumAnalyticsChannels,
                    FailoverChannels = (ushort)block.Features.NumFailoverChannels,
                    OpenAlprChannels = (ushort)block.Features.NumOpenAlprChannels,
                    IntegrationWEPClients = (ushort)block.Features.NumIntegrationWEPClients,
                    FaceMatchChannels = (ushort)block.Features.NumFaceMatchChannels,
                    FipsDeviceConnections = (ushort)block.Features.NumFipsDeviceConnections,
                    WeaponDetectionChannels = (ushort)block.Features.NumWeaponDetectionChannels,
                };
            }
            else
            {
                // A block with no features still adds an entry, with every count at zero.
                licenseFeatureInfo.FeatureCounts = new LicenseLibrary.FeatureCounts();
            }

            return licenseFeatureInfo;
        }
    }
}
