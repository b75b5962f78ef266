/*
 * Summarizes one license that carries older product keys into a single record: all of its product
 * keys are listed, but every other value, from the deactivation count to the grace period and
 * feature counts, is taken from its first ProductKeyFeaturesState. Grace expiry hours are
 * converted the same way as in LicenseInfo, adding them to DateTimeOps.Epoch and mapping zero to
 * default(DateTime). SiteLicensesInfo creates one instance per license whose version is below 10.
 */
using EagleClr;
using LicensingCs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class Old5xLicenseInfo
    {
        /// <summary>
        /// Information about 5x/6x installed licenses
        /// </summary>
        public List<string> ProductKeys { get; set; }
        public LicenseServerClass Class { get; private set; }
        public long DeactivationCount { get; private set; }
        public byte[] ServerUuid { get; private set; }
        public LicenseValidityType ValidityType { get; private set; }
        public DateTime GracePeriodExpiryHours { get; private set; }
        public bool IsGracePeriodExpired { get; private set; }
        public int LicenseVersion { get; private set; }
        public string LicenseServerMappingId { get; private set; }
        public LicenseUsage SiteUsageCounts { get; private set; }

        public Old5xLicenseInfo(LicensePublicInfo info)
        {
            // The constructor needs at least one features state: with an empty list, first is null
            // and the member reads below throw a NullReferenceException.
            var first = info.ProductKeyFeaturesState.FirstOrDefault();

            // One entry per features state, in list order, taken without the ToClientFormat
            // conversion that LicenseInfo applies.
            ProductKeys = info.ProductKeyFeaturesState.Select(p => p.ProductKeyInfo.ProductKey).ToList();
            // Yields the first key's server class, the same key that first refers to.
            Class = (LicenseServerClass)info.ProductKeyFeaturesState.Select(p => p.ProductKeyInfo.GetServerClass()).FirstOrDefault();
            DeactivationCount = first.ProductKeyInfo.DeactivationCount;
            ServerUuid = info.ServerUuid;
            // Validity and grace period likewise describe only the first key.
            ValidityType = (LicenseValidityType)first.ValidityFlag;
            GracePeriodExpiryHours = first.GraceExpiry.ExpireTime.ExpiryHours == 0 ? default(DateTime) :
                DateTimeOps.Epoch.AddHours(first.GraceExpiry.ExpireTime.ExpiryHours);
            IsGracePeriodExpired = first.GraceExpiry.IsExpired;
            LicenseVersion = (int)info.LicenseVersion;
            LicenseServerMappingId = info.LicenseServerMappingId;
            // Counts come from the first key only; FipsCameraChannelsUsed is not assigned here,
            // unlike in LicenseInfo.
            SiteUsageCounts = new LicenseUsage()
            {
                CameraChannelsUsed = (int)first.ProductKeyInfo.Features.NumDeviceConnections,
                ClientConnectionsUsed = (int)first.ProductKeyInfo.Features.NumLANClients,
                Lpr5ChannelsUsed = (int)first.ProductKeyInfo.Features.NumLprChannels,
                Lpr6ChannelsUsed = (int)first.ProductKeyInfo.Features.NumOpenAlprChannels,
                SdkConnectionsUsed = (int)first.ProductKeyInfo.Features.NumSdkClients,
                IntegrationConnectionsUsed = (int)first.ProductKeyInfo.Features.NumIntegrationClients,
                AudioChannelsUsed = (int)first.ProductKeyInfo.Features.NumAudioChannels,
                PosSourcesUsed = (int)first.ProductKeyInfo.Features.NumTextTransactSources,
                SpeakerChannelsUsed = (int)first.ProductKeyInfo.Features.NumSpeakerChannels,
                GatewayConnectionsUsed = (int)first.ProductKeyInfo.Features.NumGatewayConnections,
                AnalyticsChannelsUsed = (int)first.ProductKeyInfo.Features.NumAnalyticsChannels,
                FailoverChannelsUsed = (int)first.ProductKeyInfo.Features.NumFailoverChannels,
                IntegrationWEPConnectionsUsed = (int)first.ProductKeyInfo.Features.NumIntegrationWEPClients,
                FaceMatchChannelsUsed = (int)first.ProductKeyInfo.Features.NumFaceMatchChannels,
                WeaponDetectionChannelsUsed = (int)first.ProductKeyInfo.Features.NumWeaponDetectionChannels
            };
        }

    }
}
