/*
 * Turns one product key of a license into a flat view model: the constructor reads license-wide
 * values from LicensePublicInfo and key-specific values from one ProductKeyFeaturesState. Hour
 * counts become DateTime values by adding them to DateTimeOps.Epoch, with zero mapped to
 * default(DateTime) to mean no date. The app version a key covers comes from an explicit
 * comma-separated ProductKeyVersion when one is set, and otherwise from a range mapping of
 * LicenseVersion; the static helpers expose the same mapping to back-end code. SiteLicensesInfo
 * builds one instance per features state of each license with version 10 or higher.
 */
using EagleClr;
using GuiClr.Setup;
using GuiClr.WpfBase;
using LicensingCs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class LicenseInfo : ILicenseInfo
    {
        public string ProductKey { get; private set; }
        public LicenseServerClass Class { get; private set; }
        public long DeactivationCount { get; private set; }
        public DemoLicenseType DemoType { get; private set; }
        public LicenseValidityType ValidityType { get; private set; }
        /// <summary>
        /// Holds a point in time despite the name: the constructor stores Epoch plus the hour
        /// count, or default(DateTime) when the count is zero; DemoExpiryHours follows the same
        /// rule.
        /// </summary>
        public DateTime GracePeriodExpiryHours { get; private set; }
        public bool IsGracePeriodExpired { get; private set; }
        public DateTime DemoExpiryHours { get; private set; }
        public bool IsDemoExpired { get; private set; }
        public int LicenseVersion { get; private set; }
        public byte[] ServerUuid { get; private set; }
        public string LicenseServerMappingId { get; private set; }
        public LicenseUsage SiteUsageCounts { get; private set; }
        public string SKU { get; set; }
        public DateTime Renewal { get; set; }

        /// <summary>
        /// UI use case specific property for showing if the license is for commercial or a demo license
        /// </summary>
        public LicenseType Type { get; set; }

        /// <summary>
        /// Null means no explicit version was set, and the getter then derives one from
        /// LicenseVersion; an empty string is not null and is returned as is.
        /// </summary>
        private string m_productKeyVersion;

        public string ProductKeyVersion
        {
            get
            {
                if (m_productKeyVersion != null)
                {
                    return m_productKeyVersion;
                }

                return LicenseVersionToAppVersionMapping(LicenseVersion);
            }
            set
            {
                m_productKeyVersion = value;
            }

        }

        public List<uint> GetProductKeyVersions()
        {
            // Expects comma-separated unsigned numbers: "6,7,8" gives [6, 7, 8]; any token that
            // isn't one, an empty ProductKeyVersion included, makes uint.Parse throw.
            return ProductKeyVersion.Split(',').Select(v => uint.Parse(v)).ToList();
        }

        /// <summary>
        /// *** For back-end license computation ***
        /// Returns the app version this license version maps to.
        /// </summary>
        public static string LicenseVersionToAppVersionMapping(int licenseVersion)
        {
            // Ranges are half-open: up to 9 maps to "5", 10-19 to "6" and everything from 20 up to
            // "7"; for example 15 gives "6", and negative values fall into the first range.
            if (licenseVersion < 10)
            {
                return "5";
            }
            else if (licenseVersion < 20)
            {
                return "6";
            }
            else
            {
                return "7";
            }
        }

        public static string ExtractAppVersion(string productKeyVersion, uint licensedIntegrationWEPConnections, uint licenseVersion)
        {
            // Checks run in priority order: any integration WEP connection wins, then a non-empty
            // explicit version, and only then the LicenseVersion mapping; e.g. (null, 0, 12) gives
            // "6".
            if (licensedIntegrationWEPConnections > 0)
            {
                // it doesn't matter what's in product key version or license version, as long as there is integration
                // wep, it's to be considered new policy with default setting set to on for version 6,7,8
                return "6,7,8";
            }
            if (productKeyVersion != null && productKeyVersion.Length > 0)
            {
                return productKeyVersion;
            }
            return LicenseVersionToAppVersionMapping((int)licenseVersion);
        }

        public LicenseInfo(LicensePublicInfo info, ProductKeyFeaturesState featuresState)
        {
            ProductKey = featuresState.ProductKeyInfo.ProductKey.ToClientFormat();
            Class = (LicenseServerClass)featuresState.ProductKeyInfo.GetServerClass();
            DeactivationCount = featuresState.ProductKeyInfo.DeactivationCount;
            DemoType = (DemoLicenseType)featuresState.ProductKeyInfo.DemoType;
            Type = (LicenseType)featuresState.ProductKeyInfo.LicenseType;
            ValidityType = (LicenseValidityType)featuresState.ValidityFlag;

            GracePeriodExpiryHours = featuresState.GraceExpiry.ExpireTime.ExpiryHours == 0 ? default(DateTime) :
                DateTimeOps.Epoch.AddHours(featuresState.GraceExpiry.ExpireTime.ExpiryHours);
            IsGracePeriodExpired = featuresState.GraceExpiry.IsExpired;

            // The key's own expiry is used only when both its Expiry and CalculatedExpiryState are
            // present; otherwise the demo expiry date and flag fall back to the license-wide
            // ExpiryState.
            if (featuresState.ProductKeyInfo.Expiry != null && featuresState.CalculatedExpiryState != null)
            {
                DemoExpiryHours = featuresState.ProductKeyInfo.Expiry.ExpiryHours == 0 ? default(DateTime) :
                    DateTimeOps.Epoch.AddHours(featuresState.ProductKeyInfo.Expiry.ExpiryHours);
                IsDemoExpired = featuresState.CalculatedExpiryState != null && featuresState.CalculatedExpiryState.IsExpired;
            }
            else
            {
                DemoExpiryHours = info.ExpiryState.ExpireTime.ExpiryHours == 0
                    ? default
                    : DateTimeOps.Epoch.AddHours(info.ExpiryState.ExpireTime.ExpiryHours);
                IsDemoExpired = info.ExpiryState.IsExpired;
            }

            // With no RenewalDate the property keeps default(DateTime), the same value used for a
            // zero hour count.
            if (featuresState.ProductKeyInfo.RenewalDate != null)
            {
                Renewal = featuresState.ProductKeyInfo.RenewalDate.ExpiryHours != 0
                    ? DateTimeOps.Epoch.AddHours(featuresState.ProductKeyInfo.RenewalDate.ExpiryHours)
                    : default;
            }
            LicenseVersion = (int)info.LicenseVersion;
            ServerUuid = info.ServerUuid;
            LicenseServerMappingId = info.LicenseServerMappingId;
            // Each field is filled from this key's Features counts, not from site-wide totals,
            // with every value cast to int.
            SiteUsageCounts = new LicenseUsage()
            {
                CameraChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumDeviceConnections,
                FipsCameraChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumFipsDeviceConnections,
                ClientConnectionsUsed = (int)featuresState.ProductKeyInfo.Features.NumLANClients,
                Lpr5ChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumLprChannels,
                Lpr6ChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumOpenAlprChannels,
                SdkConnectionsUsed = (int)featuresState.ProductKeyInfo.Features.NumSdkClients,
                IntegrationConnectionsUsed = (int)featuresState.ProductKeyInfo.Features.NumIntegrationClients,
                AudioChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumAudioChannels,
                PosSourcesUsed = (int)featuresState.ProductKeyInfo.Features.NumTextTransactSources,
                SpeakerChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumSpeakerChannels,
                GatewayConnectionsUsed = (int)featuresState.ProductKeyInfo.Features.NumGatewayConnections,
                AnalyticsChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumAnalyticsChannels,
                FailoverChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumFailoverChannels,
                IntegrationWEPConnectionsUsed = (int)featuresState.ProductKeyInfo.Features.NumIntegrationWEPClients,
                FaceMatchChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumFaceMatchChannels,
                WeaponDetectionChannelsUsed = (int)featuresState.ProductKeyInfo.Features.NumWeaponDetectionChannels
            };

            SKU = featuresState.ProductKeyInfo.SKU;
            // Assigned through the property setter, so a null version from the key leaves the
            // LicenseVersion fallback in effect.
            ProductKeyVersion = featuresState.ProductKeyInfo.ProductKeyVersion;
        }
    }
}
