/*
 * Protobuf-net enum for ProductKeyFeaturesState.ValidityFlag.
 */
using ProtoBuf;

namespace LicensingCs
{

    [ProtoContract]
    public enum ProductKeyValidityFlagTypes
    {
        /// <summary>
        /// Zero is also what an unassigned enum field holds in C#, so an untouched flag reads as
        /// NotSet.
        /// </summary>
        ProductKeyValidityFlagTypeNotSet = 0,
        ProductKeyValidityFlagTypeValid,
        ProductKeyValidityFlagTypeUpgradeRequired,
        ProductKeyValidityFlagTypeReactivationRequired,
        ProductKeyValidityFlagTypeInvalid,
        ProductKeyValidityFlagTypeExpired
    }
}
