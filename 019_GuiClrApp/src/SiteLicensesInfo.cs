/*
 * Keeps a live snapshot of one cluster's site licensing: the constructor opens a read-only
 * directory view on the site public-license path, and each value change carrying an IotaExtended
 * is deserialized with protobuf into SiteLicensePublicInfo. From that one message the handler
 * derives usage totals, one LicenseInfo per product key of licenses at version 10 or above, and
 * one Old5xLicenseInfo per license below 10, then raises SiteLicensesChanged. Collections are
 * replaced whole on every update rather than edited, and Dispose detaches the handler from the
 * view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EagleClr;
using GuiClr.Directory;
using GuiClr.Iotas;
using ProtoBuf;
using System;
using LicensingCs;

namespace GuiClr.App
{
    public class SiteLicensesInfo : ISiteLicensesInfo, IDisposable
    {
        private static Logger ms_logger = new Logger("GuiClr.App.SiteLicensesInfo");

        public delegate void SiteLicensesChangedHandler(ISiteLicensesInfo siteLicenses);
        public event SiteLicensesChangedHandler SiteLicensesChanged;

        public bool Only5x6xLicenses { get; private set; }
        public uint CameraChannelsInUse { get; private set; }
        public ILicenseEligibilityAdapter LicenseEligibilityAdapter { get; private set; }
        public ClusterGid ClusterGid { get; private set; }
        public bool IsEligibleForDemo { get; private set; }
        public LicenseUsage LicenseUsages { get; private set; }
        public ReadOnlyCollection<ILicenseInfo> Licenses { get; private set; }
        public ReadOnlyCollection<Old5xLicenseInfo> Old5xLicenses { get; private set; }
        public IEnumerable<FeaturesBlock> ApplicableFeatureCounts { get; private set; }
        public LicenseServerClass? TargetServerClass { get; private set; }

        private ReadOnlyDirectoryView m_directoryView;
        private const string k_siteLicensePublicInfoPath = "/PublicLicenseInfo/site";

        public SiteLicensesInfo(ClusterGid clusterGid)
        {
            ClusterGid = clusterGid;
            // Collections start empty so readers never see null before the first directory update
            // arrives.
            Licenses = new List<ILicenseInfo>().AsReadOnly();
            Old5xLicenses = new List<Old5xLicenseInfo>().AsReadOnly();
            LicenseEligibilityAdapter = new LicenseEligibilityAdapter();
            m_directoryView = new ReadOnlyDirectoryView(clusterGid);
            // Subscribing before Open ensures values delivered once the view is open reach the
            // handler.
            m_directoryView.ValueChanged += OnLicenseChanged_;

            // Open failures are only logged; the properties then keep their empty initial values.
            m_directoryView.Open(new[] { k_siteLicensePublicInfoPath }, (view, error) =>
            {
                if (ErrorUtil.IsFailure(error))
                    ms_logger.Warning(
                        String.Format("Failed to open public license info directory view: {0}", error));
            });
        }

        private void OnLicenseChanged_(string path, Iota value, bool bIsLastChange)
        {
            // If we get a change notification that isn't a new_value, it's not what
            // we asked for. So don't bother turning it into a LicenseInfo
            if (!(value is IotaExtended))
                return;

            SiteLicensePublicInfo info = null;
            try
            {
                // Runs before ConvertLicenseData inside the same try, so a failure in either step
                // aborts the whole update and is logged below.
                info = Serializer.Deserialize<SiteLicensePublicInfo>((value as IotaExtended).Value);

                /**
                * This is done instead of a layer above this so that it is done in time for the LicenseEligibilityManager
                * see ISiteLicensesState and LicenseEligibilityManager for more details
                */
                LicenseEligibilityAdapter.ConvertLicenseData(info);
                // Zero when the message carries no site-wide totals.
                CameraChannelsInUse = (uint)(info.TotalSiteFeatureUsage != null
                    ? info.TotalSiteFeatureUsage.NumDeviceConnections
                    : 0);

                // Usage is cleared when totals or the license list are missing, or when any key of
                // any license is flagged upgrade-required.
                if (info.TotalSiteFeatureUsage == null || info.LicenseInfos == null ||
                        info.LicenseInfos.SelectMany(l => l.ProductKeyFeaturesState).Any(p => p.ValidityFlag == ProductKeyValidityFlagTypes.ProductKeyValidityFlagTypeUpgradeRequired)
                    )
                {
                    LicenseUsages = null;
                }
                else
                {
                    LicenseUsages = new LicenseUsage()
                    {
                        CameraChannelsUsed = (int)info.TotalSiteFeatureUsage.NumDeviceConnections,
                        FipsCameraChannelsUsed = (int)info.TotalSiteFeatureUsage.NumFipsDeviceConnections,
                        ClientConnectionsUsed = (int)info.TotalSiteFeatureUsage.NumLANClients,
                        Lpr5ChannelsUsed = (int)info.TotalSiteFeatureUsage.NumLprChannels,
                        Lpr6ChannelsUsed = (int)info.TotalSiteFeatureUsage.NumOpenAlprChannels,
                        SdkConnectionsUsed = (int)info.TotalSiteFeatureUsage.NumSdkClients,
                        IntegrationConnectionsUsed = (int)info.TotalSiteFeatureUsage.NumIntegrationClients,
                        AudioChannelsUsed = (int)info.TotalSiteFeatureUsage.NumAudioChannels,
                        PosSourcesUsed = (int)info.TotalSiteFeatureUsage.NumTextTransactSources,
                        SpeakerChannelsUsed = (int)info.TotalSiteFeatureUsage.NumSpeakerChannels,
                        GatewayConnectionsUsed = (int)info.TotalSiteFeatureUsage.NumGatewayConnections,
                        AnalyticsChannelsUsed = (int)info.TotalSiteFeatureUsage.NumAnalyticsChannels,
                        FailoverChannelsUsed = (int)info.TotalSiteFeatureUsage.NumFailoverChannels,
                        IntegrationWEPConnectionsUsed = (int)info.TotalSiteFeatureUsage.NumIntegrationWEPClients,
                        FaceMatchChannelsUsed = (int)info.TotalSiteFeatureUsage.NumFaceMatchChannels,
                        WeaponDetectionChannelsUsed = (int)info.TotalSiteFeatureUsage.NumWeaponDetectionChannels
                    };
                }
            }
            catch (Exception e)
            {
                ms_logger.Error("Failed to deserialize license information from directory: " + e.Message);
                // Leaves without raising SiteLicensesChanged; any property assigned before the
                // exception, such as CameraChannelsInUse, keeps its new value.
                return;
            }

            if (info == null)
            {
                ms_logger.Error("Failed to get site license from directory.");
                return;
            }

            IsEligibleForDemo = info.IsEligibleForDemo;

            if (info.LicenseInfos == null)
            {
                // Only the two collections are reset here; Only5x6xLicenses, TargetServerClass and
                // ApplicableFeatureCounts keep the values of the previous update.
                Licenses = new List<ILicenseInfo>().AsReadOnly();
                Old5xLicenses = new List<Old5xLicenseInfo>().AsReadOnly();
            }
            else
            {
                // True when every license is below 20, the versions
                // LicenseVersionToAppVersionMapping maps to 5 or 6; e.g. versions 8 and 15 give
                // true, adding 20 gives false, and an empty list gives true.
                Only5x6xLicenses = info.LicenseInfos.All(l => l.LicenseVersion < 20);
                var relevantLicenses = info.LicenseInfos.Where(l => l.ProductKeyFeaturesState != null && l.LicenseVersion >= 10);
                // Flattens per product key: a license with three features states yields three
                // entries, each built with its parent license's public info.
                Licenses = relevantLicenses.SelectMany(l => l.ProductKeyFeaturesState, (licenseInfo, featuresState) => new LicenseInfo(licenseInfo, featuresState) as ILicenseInfo).ToList().AsReadOnly();

                // This handles when 5x/6x licenses are installed into a 7x system.
                var oldLicenses = info.LicenseInfos.Where(l => (l.ProductKeyFeaturesState != null && l.LicenseVersion < 10));
                // One record per license rather than per key, since Old5xLicenseInfo gathers all
                // keys of a license itself.
                Old5xLicenses = oldLicenses.Select(l => new Old5xLicenseInfo(l)).ToList().AsReadOnly();

                if (info.TargetServerClass != null)
                {
                    // Values of 255 and above are ignored, leaving the previous TargetServerClass
                    // in place.
                    if (info.TargetServerClass < 255)
                    {
                        TargetServerClass = (LicenseServerClass)info.TargetServerClass;
                    }
                }

                // Null when the message has no ApplicableFeatureCounts.
                ApplicableFeatureCounts = info.ApplicableFeatureCounts?.Blocks;
            }

            // Raised after every successful update, even when nothing changed, with this instance
            // as the argument.
            if (SiteLicensesChanged != null)
            {
                SiteLicensesChanged(this);
            }
        }

        public void Dispose()
        {
            // Only detaches the handler, so later directory changes no longer update these
            // properties or raise the event.
            m_directoryView.ValueChanged -= OnLicenseChanged_;
        }
    }

}
