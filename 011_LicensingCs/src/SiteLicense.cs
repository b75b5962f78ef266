/*
 * Declares the protobuf-net message contracts exchanged for licensing, with no logic beyond one
 * accessor. A License wraps a Key, which gathers an Info header, a Fingerprint of CategoryEntry
 * and PropertyValue items, LicenseFeatures counts, an Expiry, one ProductKeyFeatures per product
 * key and a SiteFingerprint of per-server fingerprints. ValidationKey, ActivationKeyRequest and
 * DeactivationRequest carry product keys, while SiteLicensePublicInfo nests LicensePublicInfo and
 * ProductKeyFeaturesState to report features with validity and expiry state. Each ProtoMember
 * number, not the property name, identifies a field on the wire, so the numbers must stay stable
 * on both ends.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace LicensingCs
{
    [ProtoContract]
    public class SiteLicensePublicInfo
    {
        [ProtoMember(1)]
        public IEnumerable<LicensePublicInfo> LicenseInfos { get; set; }

        [ProtoMember(2)]
        public bool IsEligibleForDemo { get; set; }
    }

    [ProtoContract]
    public class LicensePublicInfo
    {
        /// <summary>
        /// Each entry pairs a ProductKeyFeatures with its validity flag and grace expiry. A null
        /// sequence and an empty one are both written as no fields, so a reader cannot tell them
        /// apart.
        /// </summary>
        [ProtoMember(1)]
        public IEnumerable<ProductKeyFeaturesState> ProductKeyFeaturesState { get; set; }

        [ProtoMember(2)]
        public string LicenseServerMappingId { get; set; }

        [ProtoMember(3)]
        public ExpiryState ExpiryState { get; set; }

        [ProtoMember(4)]
        public uint licenseVersion { get; set; }

        [ProtoMember(5)]
        public byte[] ServerUuid { get; set; }
    }

    [ProtoContract]
    public class ProductKeyFeaturesState
    {
        [ProtoMember(1)]
        public ProductKeyFeatures ProductKeyInfo { get; set; }

        [ProtoMember(2)]
        public ProductKeyValidityFlagTypes ValidityFlag { get; set; }

        [ProtoMember(3)]
        public ExpiryState GraceExpiry { get; set; }
    }

    /// <summary>
    /// The stored flag sits next to the time, and nothing here derives IsExpired from ExpireTime,
    /// so whoever fills this object must keep the two consistent.
    /// </summary>
    [ProtoContract]
    public class ExpiryState
    {
        [ProtoMember(1)]
        public Expiry ExpireTime { get; set; }


        [ProtoMember(2)]
        public bool IsExpired { get; set; }
    }

    #region V2 Licensing API

    [ProtoContract]
    public class SiteLicense
    {
        /// <summary>
        /// Tags 1 and 5 are the only ones this class reads. Protobuf-net skips any other tag it
        /// meets, so a new member needs a number that both ends agree on.
        /// </summary>
        [ProtoMember(1)]
        public byte[] LegacyLicenseFileBlob { get; set; }

        /// <summary>
        /// Nullable so that an absent class can be told apart from an explicit 0.
        /// </summary>
        [ProtoMember(5)]
        public uint? TargetServerClass { get; set; }
    }


    [ProtoContract]
    public class License
    {
        [ProtoMember(1)]
        public Key Key { get; set; }
    }



    /// <summary>
    /// Key gathers every part of a license: the Info header, a single Fingerprint, global Features,
    /// the Expiry, per-key ProductKeyFeatures and a SiteFingerprint covering several servers.
    /// </summary>
    [ProtoContract]
    public class Key
    {
        [ProtoMember(1)]
        public Info Info { get; set; }

        [ProtoMember(2)]
        public Fingerprint Fingerprint { get; set; }

        [ProtoMember(3)]
        public LicenseFeatures Features { get; set; }

        [ProtoMember(4)]
        public Expiry Expiry { get; set; }

        [ProtoMember(5)]
        public IEnumerable<ProductKeyFeatures> ProductKeyFeatures { get; set; }

        [ProtoMember(6)]
        public SiteFingerprint SiteFingerprint { get; set; }


    }


    [ProtoContract]
    public class Info
    {
        [ProtoMember(1)]
        public uint Version { get; set; }

        [ProtoMember(2)]
        public uint ServerClass { get; set; }

        [ProtoMember(3)]
        public string VendorStr { get; set; }

        [ProtoMember(4)]
        public uint SequenceNumber { get; set; }

        [ProtoMember(5)]
        public string LicensingServerMappingId { get; set; }

        [ProtoMember(6)]
        public IEnumerable<string> ProductKeys { get; set; }
    }


    /// <summary>
    /// A fingerprint is a list of category entries, each holding string values keyed by
    /// PropertyTypes. The same type appears in Key, ServerFingerprint and ValidationKey.
    /// </summary>
    [ProtoContract]
    public class Fingerprint
    {
        [ProtoMember(1)]
        public IEnumerable<CategoryEntry> Entries { get; set; }
    }

    /// <summary>
    /// Each feature count is an unsigned integer, so 0 is both the lowest value and what an unset
    /// field reads as.
    /// </summary>
    [ProtoContract]
    public class LicenseFeatures
    {
        [ProtoMember(1)]
        public uint NumDeviceConnections { get; set; }

        [ProtoMember(2)]
        public uint NumLANClients { get; set; }

        [ProtoMember(3)]
        public uint NumLprChannels { get; set; }

        [ProtoMember(4)]
        public uint NumSdkClients { get; set; }

        [ProtoMember(5)]
        public uint NumIntegrationClients { get; set; }

        [ProtoMember(6)]
        public uint NumAudioChannels { get; set; }

        [ProtoMember(7)]
        public uint NumTextTransactSources { get; set; }

        [ProtoMember(8)]
        public uint NumSpeakerChannels { get; set; }

        [ProtoMember(9)]
        public uint NumGatewayConnections { get; set; }

        [ProtoMember(10)]
        public uint NumAnalyticsChannels { get; set; }

        [ProtoMember(11)]
        public uint NumFailoverChannels { get; set; }

        [ProtoMember(12)]
        public uint NumOpenAlprChannels { get; set; }
        
        [ProtoMember(13)]
        public uint NumIntegrationWEPClients { get; set; }

        [ProtoMember(14)]
        public uint NumFaceMatchChannels { get; set; }

        [ProtoMember(15)]
        public uint NumFipsDeviceConnections { get; set; }

        [ProtoMember(16)]
        public uint NumWeaponDetectionChannels { get; set; }
    }

    [ProtoContract]
    public class Expiry
    {
        /// <summary>
        /// Whole hours held as a uint, so the value cannot be negative and tops out at
        /// 4,294,967,295.
        /// </summary>
        [ProtoMember(1)]
        public uint ExpiryHours { get; set; }
    }

    /// <summary>
    /// One block ties a feature set to an optional server class and an EagleCs.Version.
    /// FeaturesBlocks is the repeated wrapper that lets a list travel as a single message field.
    /// </summary>
    [ProtoContract]
    public class FeaturesBlock
    {
        [ProtoMember(1)]
        public uint? ServerClass { get; set; }
        [ProtoMember(2)]
        public EagleCs.Version Version { get; set; }
        [ProtoMember(3)]
        public LicenseFeatures Features { get; set; }
    }

    [ProtoContract]
    public class FeaturesBlocks
    {
        [ProtoMember(1)]
        public IEnumerable<FeaturesBlock> Blocks { get; set; }
    }

    [ProtoContract]
    public class ProductKeyFeatures
    {
        [ProtoMember(1)]
        public string ProductKey { get; set; }

        [ProtoMember(2)]
        public LicenseFeatures Features { get; set; }

        /// <summary>
        /// Null and 0 both read back as 0 through GetServerClass, so use this property directly
        /// when absence matters.
        /// </summary>
        [ProtoMember(3)]
        public uint? ServerClass { get; set; }

        [ProtoMember(4)]
        public Int64 DeactivationCount { get; set; }

        [ProtoMember(5)]
        public uint DemoType { get; set; }

        [ProtoMember(6)]
        public Expiry Expiry { get; set; }

        [ProtoMember(7)]
        public FeaturesBlocks RawBlocks { get; set; }

        [ProtoMember(8)]
        public FeaturesBlocks EditionUpgBlocks { get; set; }

        [ProtoMember(9)]
        public FeaturesBlocks VersionUpgBlocks { get; set; }

        [ProtoMember(10)]
        public string SKU { get; set; }

        [ProtoMember(11)]
        public string ProductKeyVersion { get; set; }

        /// <summary>
        /// Tag 12 is not declared, so protobuf-net skips a field with that tag when reading this
        /// message.
        /// </summary>
        [ProtoMember(13)]
        public Expiry RenewalDate { get; set; }

        [ProtoMember(14)]
        public UInt32 LicenseType { get; set; }

        /// <summary>
        /// GetServerClass returns the server class that license is valid for, or 0 when none is set.
        /// </summary>
        public UInt32 GetServerClass() {
            // Null-coalescing: a null ServerClass gives 0, a ServerClass of 3 gives 3, and an
            // explicit 0 also gives 0.
            return ServerClass ?? 0;
        }
    }

    [ProtoContract]
    public class ProductKeyFeaturesList {
        [ProtoMember(1)]
        public IEnumerable<ProductKeyFeatures> ProductKeyFeatures { get; set; }
    }

    /// <summary>
    /// One cluster id plus one ServerFingerprint per server, each tying a server id to its own
    /// Fingerprint.
    /// </summary>
    [ProtoContract]
    public class SiteFingerprint {
        [ProtoMember(1)]
        public string ClusterId { get; set; }

        [ProtoMember(2)]
        public IEnumerable<ServerFingerprint> ServerFingerprints { get; set; }
    }

    [ProtoContract]
    public class ServerFingerprint {
        [ProtoMember(1)]
        public string ServerId { get; set; }

        [ProtoMember(2)]
        public Fingerprint Fingerprint { get; set; }
    }

    [ProtoContract]
    public class ValidationKey
    {
        [ProtoMember(1)]
        public IEnumerable<string> ProductKeys { get; set; }

        [ProtoMember(2)]
        public Fingerprint Fingerprint { get; set; }

        [ProtoMember(3)]
        public uint Version { get; set; }

        [ProtoMember(4)]
        public string ServerId { get; set; }

        /// <summary>
        /// ValidationKeyTypes aliases with equal values are the same value, so a received 0 reads
        /// as both ValidationTypeActivation and k_Normal. A switch also cannot hold separate cases
        /// for the two names.
        /// </summary>
        [ProtoMember(5)]
        public ValidationKeyTypes Type { get; set; }

        [ProtoMember(6)]
        public uint TrialLicenseEdition { get; set; }

        [ProtoMember(7)]
        public string Sku { get; set; }

        [ProtoMember(8)]
        public SiteFingerprint SiteFingerprint { get; set; }

    }

    /// <summary>
    /// When ValidationKeyType is unset it defaults to 0, which is ValidationTypeActivation.
    /// </summary>
    [ProtoContract]
    public class ActivationKeyRequest {
        [ProtoMember(1)]
        public IEnumerable<string> ProductKeys { get; set; }

        [ProtoMember(2)]
        public ValidationKeyTypes ValidationKeyType { get; set; }
    }

    [ProtoContract]
    public class DeactivationRequest
    {
        [ProtoMember(1)]
        public IEnumerable<string> ProductKeys { get; set; }

        [ProtoMember(2)]
        public bool ReactivationRequest { get; set; }
    }

    /// <summary>
    /// LicenseRequests are opaque byte arrays, carried as they are and not decoded by these
    /// contracts.
    /// </summary>
    [ProtoContract]
    public class ValidationKeySet {
        [ProtoMember(1)]
        public IEnumerable<ValidationKey> ValidationKeys { get; set; }

        [ProtoMember(2)]
        public IEnumerable<byte[]> LicenseRequests { get; set; }
    }

    [ProtoContract]
    public class ActivateDemoRequest {
        [ProtoMember(1)]
        public string demoLicenseClass { get; set; }
    }

    [ProtoContract]
    public class LicenseKeyError {
        [ProtoMember(1)]
        public int ErrorCode { get; set; }
    }

    [ProtoContract]
    public class TargetServerClassRequest {
        [ProtoMember(1)]
        public UInt32 ServerClass { get; set; }
    }

    [ProtoContract]
    public class ApplicableFeatureCountsRequest
    {
        [ProtoMember(1)]
        public SiteLicense License { get; set; }
    }

    /// <summary>
    /// Type says which property a reading belongs to and Val holds its text, so even numeric
    /// readings such as memory capacity travel as strings.
    /// </summary>
    [ProtoContract]
    public class PropertyValue {
        [ProtoMember(1)]
        public PropertyTypes Type { get; set; }

        [ProtoMember(2)]
        public string Val { get; set; }
    }

    /// <summary>
    /// Nothing here checks that the PropertyTypes in Properties belong to Type's category, for
    /// example 10 to 14 for Processor.
    /// </summary>
    [ProtoContract]
    public class CategoryEntry {
        [ProtoMember(1)]
        public CategoryTypes Type { get; set; }

        [ProtoMember(2)]
        public IEnumerable<PropertyValue> Properties { get; set; }
    }
    #endregion
}
