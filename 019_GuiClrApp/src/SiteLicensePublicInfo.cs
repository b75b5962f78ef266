/*
 * protobuf-net contracts describing a site's public licensing state. They hold a list of
 * per-license entries, and each entry holds per-product-key feature states. All levels share the
 * ExpiryState shape for an expiry time and an expired flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GuiClr.App {
    [ProtoContract]
    public class SiteLicensePublicInfo {
        /// <summary>
        /// The ProtoMember numbers are the wire field tags. Changing or reusing one breaks reading
        /// data written with the old numbering, while renaming a property does not.
        /// </summary>
        [ProtoMember(1)] 
        public IEnumerable<LicensePublicInfo> LicenseInfos { get; set; }
        [ProtoMember(2)] 
        public bool IsEligibleForDemo { get; set; }
        [ProtoMember(3)]
        public LicensingCs.LicenseFeatures TotalSiteFeatureUsage { get; set; }
        /// <summary>
        /// Nullable, so an unset target server class stays distinct from zero.
        /// </summary>
        [ProtoMember(4)]
        public uint? TargetServerClass { get; set; }
        [ProtoMember(5)] 
        public LicensingCs.FeaturesBlocks ApplicableFeatureCounts { get; set; }
    }

    [ProtoContract]
    public class LicensePublicInfo {
        [ProtoMember(1)]
        public IEnumerable<ProductKeyFeaturesState> ProductKeyFeaturesState { get; set; }
        [ProtoMember(2)]
        public string LicenseServerMappingId { get; set; }
        [ProtoMember(3)]
        public ExpiryState ExpiryState { get; set; }
        [ProtoMember(4)]
        public uint LicenseVersion { get; set; }
        [ProtoMember(5)]
        public byte[] ServerUuid { get; set; }
    }

    [ProtoContract]
    public class ProductKeyFeaturesState {
        [ProtoMember(1)]
        public LicensingCs.ProductKeyFeatures ProductKeyInfo { get; set; }
        [ProtoMember(2)]
        public ProductKeyValidityFlagTypes ValidityFlag { get; set; }
        [ProtoMember(3)]
        public ExpiryState GraceExpiry { get; set; }
        [ProtoMember(4)]
        public ExpiryState CalculatedExpiryState { get; set; }
    }

    [ProtoContract]
    public class ExpiryState {
        [ProtoMember(1)] 
        public LicensingCs.Expiry ExpireTime { get; set; }
        [ProtoMember(2)] 
        public bool IsExpired { get; set; }
    }
}
