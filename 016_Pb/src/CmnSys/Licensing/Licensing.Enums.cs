/*
 * Defines the protobuf-net enums used in licensing: hardware categories, the properties read
 * within each category, and the kinds of validation key. Property values are laid out in blocks of
 * ten that line up with the category numbers, so the tens digit of a property names its category.
 * Neither hardware enum has a zero member.
 */
namespace Pb.CmnSys.Licensing
{
    /// <summary>
    /// Categories start at 1, not 0, so default(CategoryTypes), the value of an unset field, names
    /// no member and prints as the bare number 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CategoryTypes")]
    public enum CategoryTypes
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__PROCESSOR", Value=1)]
        CATEGORY_TYPE__PROCESSOR = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__VIDEO_CONTROLLER", Value=2)]
        CATEGORY_TYPE__VIDEO_CONTROLLER = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__PHYSICAL_MEMORY", Value=3)]
        CATEGORY_TYPE__PHYSICAL_MEMORY = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__NETWORK_ADAPTER", Value=4)]
        CATEGORY_TYPE__NETWORK_ADAPTER = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__COMPUTER_SYSTEM_PRODUCT", Value=5)]
        CATEGORY_TYPE__COMPUTER_SYSTEM_PRODUCT = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__BIOS", Value=6)]
        CATEGORY_TYPE__BIOS = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__BASE_BOARD", Value=7)]
        CATEGORY_TYPE__BASE_BOARD = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_TYPE__SYSTEM_DRIVE", Value=8)]
        CATEGORY_TYPE__SYSTEM_DRIVE = 8
    }
    
    /// <summary>
    /// Each property equals its category times ten plus an index, and every shown value keeps this.
    /// For example, BIOS is 6, so its manufacturer is 60 and its serial number is 61. Dividing a
    /// property by ten recovers its category: 72 / 10 = 7 gives BASE_BOARD for the base board
    /// serial. A new property has to stay inside its category's block of ten to keep this.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PropertyTypes")]
    public enum PropertyTypes
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PROCESSOR__MANUFACTURER", Value=10)]
        PROPERTY_TYPE__PROCESSOR__MANUFACTURER = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PROCESSOR__NAME", Value=11)]
        PROPERTY_TYPE__PROCESSOR__NAME = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PROCESSOR__PROCESSOR_ID", Value=12)]
        PROPERTY_TYPE__PROCESSOR__PROCESSOR_ID = 12,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PROCESSOR__VERSION", Value=13)]
        PROPERTY_TYPE__PROCESSOR__VERSION = 13,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PROCESSOR__STEPPING", Value=14)]
        PROPERTY_TYPE__PROCESSOR__STEPPING = 14,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__VIDEO_CONTROLLER__NAME", Value=20)]
        PROPERTY_TYPE__VIDEO_CONTROLLER__NAME = 20,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PHYSICAL_MEMORY__CAPACITY", Value=30)]
        PROPERTY_TYPE__PHYSICAL_MEMORY__CAPACITY = 30,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PHYSICAL_MEMORY__MANUFACTURER", Value=31)]
        PROPERTY_TYPE__PHYSICAL_MEMORY__MANUFACTURER = 31,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__PHYSICAL_MEMORY__SERIAL_NUMBER", Value=32)]
        PROPERTY_TYPE__PHYSICAL_MEMORY__SERIAL_NUMBER = 32,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__NETWORK_ADAPTER__MAC_ADDRESS", Value=40)]
        PROPERTY_TYPE__NETWORK_ADAPTER__MAC_ADDRESS = 40,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__COMPUTER_SYSTEM_PRODUCT__UUID", Value=50)]
        PROPERTY_TYPE__COMPUTER_SYSTEM_PRODUCT__UUID = 50,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__BIOS__MANUFACTURER", Value=60)]
        PROPERTY_TYPE__BIOS__MANUFACTURER = 60,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__BIOS__SERIAL_NUMBER", Value=61)]
        PROPERTY_TYPE__BIOS__SERIAL_NUMBER = 61,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__BASE_BOARD__MANUFACTURER", Value=70)]
        PROPERTY_TYPE__BASE_BOARD__MANUFACTURER = 70,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__BASE_BOARD__PRODUCT", Value=71)]
        PROPERTY_TYPE__BASE_BOARD__PRODUCT = 71,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__BASE_BOARD__SERIAL_NUMBER", Value=72)]
        PROPERTY_TYPE__BASE_BOARD__SERIAL_NUMBER = 72,
            
        /// <summary>
        /// SYSTEM_DRIVE__ID at 80 is the only entry in block 8, which leaves indexes 81 to 89 free
        /// for that category.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PROPERTY_TYPE__SYSTEM_DRIVE__ID", Value=80)]
        PROPERTY_TYPE__SYSTEM_DRIVE__ID = 80
    }
    
    /// <summary>
    /// Values are 0, 1, 2 and 4, with 3 unused, so REACTIVATION is 4 and casting the integer 3 to
    /// this type yields a value no member names. ACTIVATION at 0 is also what an unset field holds,
    /// so an unassigned key type reads as an activation.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ValidationKeyTypes")]
    public enum ValidationKeyTypes
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"VALIDATION_TYPE__ACTIVATION", Value=0)]
        VALIDATION_TYPE__ACTIVATION = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VALIDATION_TYPE__DEACTIVATION", Value=1)]
        VALIDATION_TYPE__DEACTIVATION = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VALIDATION_TYPE__DEMO", Value=2)]
        VALIDATION_TYPE__DEMO = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VALIDATION_TYPE__REACTIVATION", Value=4)]
        VALIDATION_TYPE__REACTIVATION = 4
    }
}
