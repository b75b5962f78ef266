/*
 * Declares the protobuf-net enum for a product key's validity state, with NOT_SET at zero as the
 * value of a field that was never assigned.
 */
namespace Pb.CmnSys.LicensingManagement
{
    [global::ProtoBuf.ProtoContract(Name=@"ProductKeyValidityFlagTypes")]
    public enum ProductKeyValidityFlagTypes
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_KEY_VALIDITY_FLAG_TYPE__NOT_SET", Value=0)]
        PRODUCT_KEY_VALIDITY_FLAG_TYPE__NOT_SET = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_KEY_VALIDITY_FLAG_TYPE__VALID", Value=1)]
        PRODUCT_KEY_VALIDITY_FLAG_TYPE__VALID = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_KEY_VALIDITY_FLAG_TYPE__UPGRADE_REQUIRED", Value=2)]
        PRODUCT_KEY_VALIDITY_FLAG_TYPE__UPGRADE_REQUIRED = 2,
            
        /// <summary>
        /// Values run from 0 to 5 without gaps and carry no [Flags] attribute.
        /// REACTIVATION_REQUIRED at 3 is therefore its own state, not VALID (1) combined with
        /// UPGRADE_REQUIRED (2).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_KEY_VALIDITY_FLAG_TYPE__REACTIVATION_REQUIRED", Value=3)]
        PRODUCT_KEY_VALIDITY_FLAG_TYPE__REACTIVATION_REQUIRED = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_KEY_VALIDITY_FLAG_TYPE__INVALID", Value=4)]
        PRODUCT_KEY_VALIDITY_FLAG_TYPE__INVALID = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_KEY_VALIDITY_FLAG_TYPE__EXPIRED", Value=5)]
        PRODUCT_KEY_VALIDITY_FLAG_TYPE__EXPIRED = 5
    }
}
