/*
 * Protobuf-net enums list carried items, calibration status, lower and upper clothing, colours,
 * age bands, extraction kind and facet generator. Every type reserves 0 for an UNKNOWN member,
 * which is also default(T), and numbers the rest contiguously from 1. Each ProtoEnum attribute
 * repeats its member's name and number, and those numbers are what protocol buffer messages carry.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Metadata.Annex
{

    /// <summary>
    /// OTHER at 1 and UNKNOWN at 0 are separate values, so a filter that drops unknowns with value
    /// == 0 still keeps OTHER.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Carrying")]
    public enum Carrying
    {
    [global::ProtoBuf.ProtoEnum(Name = @"CARRYING_UNKNOWN", Value = 0)]
    CARRYING_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"CARRYING_OTHER", Value = 1)]
    CARRYING_OTHER = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"CARRYING_BACKPACK", Value = 2)]
    CARRYING_BACKPACK = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"CARRYING_GUN", Value = 3)]
    CARRYING_GUN = 3
    }

    /// <summary>
    /// The numbers do not rank the states: ERROR (3) sits between INITIAL (2) and NORMAL (4), so
    /// test for a calibrated state with == NORMAL rather than &gt;=.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CalibrationStatus")]
    public enum CalibrationStatus
    {
    [global::ProtoBuf.ProtoEnum(Name = @"CALIBRATION_STATUS_UNKNOWN", Value = 0)]
    CALIBRATION_STATUS_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"CALIBRATION_STATUS_DISABLED", Value = 1)]
    CALIBRATION_STATUS_DISABLED = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"CALIBRATION_STATUS_INITIAL", Value = 2)]
    CALIBRATION_STATUS_INITIAL = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"CALIBRATION_STATUS_ERROR", Value = 3)]
    CALIBRATION_STATUS_ERROR = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"CALIBRATION_STATUS_NORMAL", Value = 4)]
    CALIBRATION_STATUS_NORMAL = 4
    }

    /// <summary>
    /// As with Carrying, OTHER at 1 is kept apart from UNKNOWN at 0, and the three specific
    /// garments take 2 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ClothesLowerBody")]
    public enum ClothesLowerBody
    {
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_LOWER_BODY_UNKNOWN", Value = 0)]
    CLOTHES_LOWER_BODY_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_LOWER_BODY_OTHER", Value = 1)]
    CLOTHES_LOWER_BODY_OTHER = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_LOWER_BODY_SHORT_SKIRT", Value = 2)]
    CLOTHES_LOWER_BODY_SHORT_SKIRT = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_LOWER_BODY_SHORTS", Value = 3)]
    CLOTHES_LOWER_BODY_SHORTS = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_LOWER_BODY_PANTS", Value = 4)]
    CLOTHES_LOWER_BODY_PANTS = 4
    }

    /// <summary>
    /// UNKNOWN at 0 and OTHER at 1 come first, then five specific garments at 2 to 6, so a table
    /// indexed by value needs 7 entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ClothesUpperBody")]
    public enum ClothesUpperBody
    {
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_UNKNOWN", Value = 0)]
    CLOTHES_UPPER_BODY_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_OTHER", Value = 1)]
    CLOTHES_UPPER_BODY_OTHER = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_HOODIE", Value = 2)]
    CLOTHES_UPPER_BODY_HOODIE = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_SLEEVELESS_SHIRT", Value = 3)]
    CLOTHES_UPPER_BODY_SLEEVELESS_SHIRT = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_SHORT_SLEEVED_SHIRT", Value = 4)]
    CLOTHES_UPPER_BODY_SHORT_SLEEVED_SHIRT = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_LONG_SLEEVED_SHIRT", Value = 5)]
    CLOTHES_UPPER_BODY_LONG_SLEEVED_SHIRT = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"CLOTHES_UPPER_BODY_COAT", Value = 6)]
    CLOTHES_UPPER_BODY_COAT = 6
    }

    /// <summary>
    /// There are seventeen members, 0 to 16, so a lookup table indexed by value needs 17 entries.
    /// BLUE (15) is a separate value from DARK_BLUE (4) and LIGHT_BLUE (5), so code matching any
    /// blue must check all three.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Color")]
    public enum Color
    {
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_UNKNOWN", Value = 0)]
    COLOR_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_RED", Value = 1)]
    COLOR_RED = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_GREEN", Value = 2)]
    COLOR_GREEN = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_YELLOW", Value = 3)]
    COLOR_YELLOW = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_DARK_BLUE", Value = 4)]
    COLOR_DARK_BLUE = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_LIGHT_BLUE", Value = 5)]
    COLOR_LIGHT_BLUE = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_ORANGE", Value = 6)]
    COLOR_ORANGE = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_PURPLE", Value = 7)]
    COLOR_PURPLE = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_PINK", Value = 8)]
    COLOR_PINK = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_BROWN", Value = 9)]
    COLOR_BROWN = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_GREY", Value = 10)]
    COLOR_GREY = 10,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_BEIGE", Value = 11)]
    COLOR_BEIGE = 11,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_WHITE", Value = 12)]
    COLOR_WHITE = 12,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_BLACK", Value = 13)]
    COLOR_BLACK = 13,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_BLOND", Value = 14)]
    COLOR_BLOND = 14,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_BLUE", Value = 15)]
    COLOR_BLUE = 15,
    [global::ProtoBuf.ProtoEnum(Name = @"COLOR_SILVER", Value = 16)]
    COLOR_SILVER = 16
    }

    /// <summary>
    /// CHILD through SENIOR rise from 1 to 4, so a numeric comparison orders the age bands once
    /// UNKNOWN at 0 has been excluded.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AgeType")]
    public enum AgeType
    {
    [global::ProtoBuf.ProtoEnum(Name = @"AGE_TYPE_UNKNOWN", Value = 0)]
    AGE_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"AGE_TYPE_CHILD", Value = 1)]
    AGE_TYPE_CHILD = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"AGE_TYPE_TEENAGER", Value = 2)]
    AGE_TYPE_TEENAGER = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"AGE_TYPE_ADULT", Value = 3)]
    AGE_TYPE_ADULT = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"AGE_TYPE_SENIOR", Value = 4)]
    AGE_TYPE_SENIOR = 4
    }

    /// <summary>
    /// There are three extraction kinds, numbered 1 to 3, plus UNKNOWN at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ExtractionType")]
    public enum ExtractionType
    {
    [global::ProtoBuf.ProtoEnum(Name = @"EXTRACTION_TYPE_UNKNOWN", Value = 0)]
    EXTRACTION_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"EXTRACTION_TYPE_FACET", Value = 1)]
    EXTRACTION_TYPE_FACET = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"EXTRACTION_TYPE_GENERIC_SIGNATURE", Value = 2)]
    EXTRACTION_TYPE_GENERIC_SIGNATURE = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"EXTRACTION_TYPE_BIOMETRIC_SIGNATURE", Value = 3)]
    EXTRACTION_TYPE_BIOMETRIC_SIGNATURE = 3
    }

    /// <summary>
    /// CNN is 1 and HASH is 2, and 0 is UNKNOWN and default(FacetGenerator).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FacetGenerator")]
    public enum FacetGenerator
    {
    [global::ProtoBuf.ProtoEnum(Name = @"FACET_GENERATOR_UNKNOWN", Value = 0)]
    FACET_GENERATOR_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"FACET_GENERATOR_CNN", Value = 1)]
    FACET_GENERATOR_CNN = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"FACET_GENERATOR_HASH", Value = 2)]
    FACET_GENERATOR_HASH = 2
    }

}
