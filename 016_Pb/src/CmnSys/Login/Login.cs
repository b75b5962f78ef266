/*
 * Defines the protobuf-net enums that describe a login: how the caller authenticates and what kind
 * of client is connecting. Both put their unknown case at zero, the value of an unset field. Both
 * also carry alias names that share a number with an attributed member, so the aliases add no new
 * values to the contract.
 */
namespace Pb.CmnSys.Login
{
        
    [global::ProtoBuf.ProtoContract(Name=@"AuthType")]
    public enum AuthType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"AUTH_TYPE_UNKNOWN", Value=0)]
        AUTH_TYPE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AUTH_TYPE_LEGACY_SHA1", Value=1)]
        AUTH_TYPE_LEGACY_SHA1 = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AUTH_TYPE_SSO", Value=2)]
        AUTH_TYPE_SSO = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AUTH_TYPE_CREDPAIR", Value=3)]
        AUTH_TYPE_CREDPAIR = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AUTH_TYPE_SALTED", Value=4)]
        AUTH_TYPE_SALTED = 4,

        /// <summary>The names 037 uses: an unset type, and a user name and password pair (checked by a directory).</summary>
        AUTH_TYPE_UNSPECIFIED = AUTH_TYPE_UNKNOWN,
        /// <summary>
        /// LDAP holds CREDPAIR's number 3 and UNSPECIFIED holds UNKNOWN's 0, so code using either
        /// name reads and writes the same value. With two names on one value, ToString may return
        /// either, so compare or log the numbers rather than the names.
        /// </summary>
        AUTH_TYPE_LDAP = AUTH_TYPE_CREDPAIR
    }
    
    /// <summary>
    /// Client kinds run from 0 to 17 without gaps, and each number is bound to one wire name by its
    /// ProtoEnum attribute.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ClientType")]
    public enum ClientType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_UNKNOWN", Value=0)]
        CLIENT_TYPE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_CLIENT", Value=1)]
        CLIENT_TYPE_CLIENT = 1,

        /// <summary>The name 037 uses for the client a user signs in with.</summary>
        CLIENT_TYPE_USER = CLIENT_TYPE_CLIENT,
            
        /// <summary>
        /// The USER alias above shares 1 with CLIENT and takes no number of its own, so SDK stays
        /// at 2 and every later value is unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_SDK", Value=2)]
        CLIENT_TYPE_SDK = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_INTEGRATION", Value=3)]
        CLIENT_TYPE_INTEGRATION = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_CAMERA_INSTALLER", Value=4)]
        CLIENT_TYPE_CAMERA_INSTALLER = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_GATEWAY", Value=5)]
        CLIENT_TYPE_GATEWAY = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_DEBUG_CONSOLE", Value=6)]
        CLIENT_TYPE_DEBUG_CONSOLE = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_DEBUG_SNAPSHOT", Value=7)]
        CLIENT_TYPE_DEBUG_SNAPSHOT = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_VIRTUAL_MATRIX", Value=8)]
        CLIENT_TYPE_VIRTUAL_MATRIX = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_MOBILE", Value=9)]
        CLIENT_TYPE_MOBILE = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_CLOUD", Value=10)]
        CLIENT_TYPE_CLOUD = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_AUTHORIZED_INTEGRATION", Value=11)]
        CLIENT_TYPE_AUTHORIZED_INTEGRATION = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_WEB_CLIENT", Value=12)]
        CLIENT_TYPE_WEB_CLIENT = 12,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_WEPINTEGRATION", Value=13)]
        CLIENT_TYPE_WEPINTEGRATION = 13,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_ACS_STATELESS", Value=14)]
        CLIENT_TYPE_ACS_STATELESS = 14,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_FED_AUTH", Value=15)]
        CLIENT_TYPE_FED_AUTH = 15,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_MSI_VMS", Value=16)]
        CLIENT_TYPE_MSI_VMS = 16,
            
        /// <summary>
        /// VMSNEXT_INTERNAL at 17 is the highest client kind, so a new kind needs 18 or above to
        /// keep every number unique.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_TYPE_VMSNEXT_INTERNAL", Value=17)]
        CLIENT_TYPE_VMSNEXT_INTERNAL = 17
    }
}
