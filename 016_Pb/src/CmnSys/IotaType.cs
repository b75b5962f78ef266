/*
 * Protobuf enum tagging the type of a value. UNKNOWN is 0 and EXTENDED is 1. Scalar kinds then sit
 * at the even numbers from 2 to 22, each followed at the next odd number by its array form, except
 * BLOB at 22, which has no array partner. The 23 members cover 0 to 22 without gaps.
 */
using ProtoBuf;

namespace Pb.CmnSys
{
    [ProtoContract(Name = @"IotaType")]
    public enum IotaType
    {
            
        [ProtoEnum(Name = @"IOTA_TYPE_UNKNOWN", Value = 0)]
        IOTA_TYPE_UNKNOWN = 0,
            
        [ProtoEnum(Name = @"IOTA_TYPE_EXTENDED", Value = 1)]
        IOTA_TYPE_EXTENDED = 1,
            
        /// <summary>
        /// From 2 through 21 the pairing is exact: value | 1 gives the array form and value &amp;
        /// ~1 gives the scalar. For example, S32 is 6, and 6 | 1 = 7 is S32_ARRAY, while 7 &amp; ~1
        /// = 6.
        /// </summary>
        [ProtoEnum(Name = @"IOTA_TYPE_BOOL", Value = 2)]
        IOTA_TYPE_BOOL = 2,
            
        [ProtoEnum(Name = @"IOTA_TYPE_BOOL_ARRAY", Value = 3)]
        IOTA_TYPE_BOOL_ARRAY = 3,
            
        [ProtoEnum(Name = @"IOTA_TYPE_U32", Value = 4)]
        IOTA_TYPE_U32 = 4,
            
        [ProtoEnum(Name = @"IOTA_TYPE_U32_ARRAY", Value = 5)]
        IOTA_TYPE_U32_ARRAY = 5,
            
        [ProtoEnum(Name = @"IOTA_TYPE_S32", Value = 6)]
        IOTA_TYPE_S32 = 6,
            
        [ProtoEnum(Name = @"IOTA_TYPE_S32_ARRAY", Value = 7)]
        IOTA_TYPE_S32_ARRAY = 7,
            
        [ProtoEnum(Name = @"IOTA_TYPE_U64", Value = 8)]
        IOTA_TYPE_U64 = 8,
            
        [ProtoEnum(Name = @"IOTA_TYPE_U64_ARRAY", Value = 9)]
        IOTA_TYPE_U64_ARRAY = 9,
            
        [ProtoEnum(Name = @"IOTA_TYPE_S64", Value = 10)]
        IOTA_TYPE_S64 = 10,
            
        [ProtoEnum(Name = @"IOTA_TYPE_S64_ARRAY", Value = 11)]
        IOTA_TYPE_S64_ARRAY = 11,
            
        [ProtoEnum(Name = @"IOTA_TYPE_FLOAT", Value = 12)]
        IOTA_TYPE_FLOAT = 12,
            
        [ProtoEnum(Name = @"IOTA_TYPE_FLOAT_ARRAY", Value = 13)]
        IOTA_TYPE_FLOAT_ARRAY = 13,
            
        [ProtoEnum(Name = @"IOTA_TYPE_DOUBLE", Value = 14)]
        IOTA_TYPE_DOUBLE = 14,
            
        [ProtoEnum(Name = @"IOTA_TYPE_DOUBLE_ARRAY", Value = 15)]
        IOTA_TYPE_DOUBLE_ARRAY = 15,
            
        [ProtoEnum(Name = @"IOTA_TYPE_STRING", Value = 16)]
        IOTA_TYPE_STRING = 16,
            
        [ProtoEnum(Name = @"IOTA_TYPE_STRING_ARRAY", Value = 17)]
        IOTA_TYPE_STRING_ARRAY = 17,
            
        [ProtoEnum(Name = @"IOTA_TYPE_BYTES", Value = 18)]
        IOTA_TYPE_BYTES = 18,
            
        [ProtoEnum(Name = @"IOTA_TYPE_BYTES_ARRAY", Value = 19)]
        IOTA_TYPE_BYTES_ARRAY = 19,
            
        /// <summary>
        /// LOCALIZED_STRING (20) and its array form (21) follow the same even/odd rule as the plain
        /// numeric types.
        /// </summary>
        [ProtoEnum(Name = @"IOTA_TYPE_LOCALIZED_STRING", Value = 20)]
        IOTA_TYPE_LOCALIZED_STRING = 20,
            
        [ProtoEnum(Name = @"IOTA_TYPE_LOCALIZED_STRING_ARRAY", Value = 21)]
        IOTA_TYPE_LOCALIZED_STRING_ARRAY = 21,
            
        /// <summary>
        /// BLOB at 22 is the highest value; 22 | 1 = 23 names no member, so the array rule does not
        /// apply to it.
        /// </summary>
        [ProtoEnum(Name = @"IOTA_TYPE_BLOB", Value = 22)]
        IOTA_TYPE_BLOB = 22,
    }
}
