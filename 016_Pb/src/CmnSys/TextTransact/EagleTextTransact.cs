namespace Pb.CmnSys.TextTransact
{
    /// <summary>
    /// PT_TT_STOPBITS
    /// Stop bits
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"StopBitsType")]
    public enum StopBitsType
    {
        /// <summary>
        /// Zero means unset; real settings start at 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"STOP_BITS_UNKNOWN", Value = 0)]
        STOP_BITS_UNKNOWN = 0,

        /// <summary>
        /// The digits after STOP_BITS read as tenths, so 10, 15 and 20 are one, one and a half, and
        /// two stop bits; the wire values are 1, 2 and 3, not those digits.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"STOP_BITS_10", Value = 1)]
        STOP_BITS_10 = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"STOP_BITS_15", Value = 2)]
        STOP_BITS_15 = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"STOP_BITS_20", Value = 3)]
        STOP_BITS_20 = 3
    }

    /// <summary>
    /// PT_TT_RANGETYPE
    /// Range Type
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RangeType")]
    public enum RangeType
    {
        /// <summary>
        /// Zero is the unset default; a range must carry one of 1 to 4 to say which bounds apply.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RANGE_TYPE_UNKNOWN", Value = 0)]
        RANGE_TYPE_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"RANGE_TYPE_EXACT", Value = 1)]
        RANGE_TYPE_EXACT = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"RANGE_TYPE_LOWER_BOUNDED", Value = 2)]
        RANGE_TYPE_LOWER_BOUNDED = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"RANGE_TYPE_UPPER_BOUNDED", Value = 3)]
        RANGE_TYPE_UPPER_BOUNDED = 3,

        /// <summary>
        /// The name is spelled RAGNE on the wire as well as in code, so renaming either side breaks
        /// matching by name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RAGNE_TYPE_RANGE_BOUNDED", Value = 4)]
        RAGNE_TYPE_RANGE_BOUNDED = 4
    }

    /// <summary>
    /// PT_TT_LINEITEMTYPE
    /// Type of Lines file
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LineItemType")]
    public enum LineItemType
    {
        /// <summary>
        /// Zero is what an absent line item type reads as.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LINE_ITEM_UNKNOWN", Value = 0)]
        LINE_ITEM_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"LINE_ITEM_WORD", Value = 1)]
        LINE_ITEM_WORD = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"LINE_ITEM_PRICE", Value = 2)]
        LINE_ITEM_PRICE = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"LINE_ITEM_DATE", Value = 3)]
        LINE_ITEM_DATE = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"LINE_ITEM_TIME", Value = 4)]
        LINE_ITEM_TIME = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"LINE_ITEM_NAME", Value = 5)]
        LINE_ITEM_NAME = 5
    }

    /// <summary>
    /// Data format type
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DataFormatType")]
    public enum DataFormatType
    {
        /// <summary>
        /// Zero is the unset default; POS and analytics start at 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DATA_FORMAT_UNKNOWN", Value = 0)]
        DATA_FORMAT_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"DATA_FORMAT_POS", Value = 1)]
        DATA_FORMAT_POS = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"DATA_FORMAT_ANALYTICS", Value = 2)]
        DATA_FORMAT_ANALYTICS = 2
    }

    /// <summary>
    /// PT_TT_STRINGSEARCH
    /// String search type
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SearchStringType")]
    public enum SearchStringType
    {


        /// <summary>
        /// NONE is at zero, so an unset search type reads as no pattern matching rather than as
        /// unknown.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"STRING_STRING_TYPE_NONE", Value = 0)]
        STRING_STRING_TYPE_NONE = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"STRING_STRING_TYPE_WILDCARD", Value = 1)]
        STRING_STRING_TYPE_WILDCARD = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"STRING_STRING_TYPE_REGEX", Value = 2)]
        STRING_STRING_TYPE_REGEX = 2
    }

    /// <summary>
    /// PT_TT_SOURCEPROVIDER
    /// Identify where the data source originates
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SourceProviderType")]
    public enum SourceProviderType
    {
        /// <summary>
        /// Zero means the source was not stated.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SOURCE_PROVIDER_UNKNOWN", Value = 0)]
        SOURCE_PROVIDER_UNKNOWN = 0,

        /// <summary>
        /// Source is a network device
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SOURCE_PROVIDER_DEVICE", Value = 1)]
        SOURCE_PROVIDER_DEVICE = 1,

        /// <summary>
        /// Source is on a PC serial port
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SOURCE_PROVIDER_SERIAL", Value = 2)]
        SOURCE_PROVIDER_SERIAL = 2
    }

    /// <summary>
    /// PT_TT_TEXTTYPE
    /// Type of the provided text
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TextType")]
    public enum TextType
    {
        /// <summary>
        /// Only one real text type exists; any other nonzero number names no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_TYPE_UNKNOWN", Value = 0)]
        TEXT_TYPE_UNKNOWN = 0,

        /// <summary>
        /// Provided text is from a transaction based POS
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_TYPE_TRANSACTION_POS", Value = 1)]
        TEXT_TYPE_TRANSACTION_POS = 1
    }

    /// <summary>
    /// PT_TT_FILTERTYPE
    /// Type of Text Filter
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FilterType")]
    public enum FilterType
    {       
        /// <summary>
        /// No filter applied
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FILTER_UNKNOWN", Value = 0)]
        FILTER_UNKNOWN = 0,
            
        /// <summary>
        /// Filter to remove lines from source text if they match *start_string*
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FILTER_IGNORE_TEXT", Value = 1)]
        FILTER_IGNORE_TEXT = 1,
            
        /// <summary>
        /// Filter to replace all occurrences of string *start_substring* with *replace_substring*
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FILTER_REPLACE_TEXT", Value = 2)]
        FILTER_REPLACE_TEXT = 2,
            
        /// <summary>
        /// Filter to set begining and end of a transaction using the *start_string* and *end_string*
        /// *separator_pattern* sets the Carridge return and Line Return characters with an optional 'do_not_break' keyword indicating not to break, optional comma seperator and number
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FILTER_LINE_BREAK", Value = 3)]
        FILTER_LINE_BREAK = 3,
            
        /// <summary>
        /// Filter to remove all empty lines
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FILTER_REMOVE_EMPTY_LINES", Value = 4)]
        FILTER_REMOVE_EMPTY_LINES = 4
    }

    /// <summary>
    /// PT_TT_WATCHITEMTYPE
    /// Watch Group watch item types
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WatchItemType")]
    public enum WatchItemType
    {       
        /// <summary>
        /// Zero is the unset default; a watch item must carry 1 or 2 to pick price range or string
        /// match.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"WATCH_ITEM_UNKNOWN", Value = 0)]
        WATCH_ITEM_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"WATCH_ITEM_PRICE_RANGE", Value = 1)]
        WATCH_ITEM_PRICE_RANGE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"WATCH_ITEM_STRING_MATCH", Value = 2)]
        WATCH_ITEM_STRING_MATCH = 2
    }

    /// <summary>
    /// PT_TT_TEXTSOURCESTATE
    /// State of Text Source
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TextSourceState")]
    public enum TextSourceState
    {

        /// <summary>
        /// Zero is the unset default; states 3 and 4 mark sources whose config or data no longer
        /// pair up, so they need handling beyond enabled or disabled.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_SOURCE_STATE_UNKNOWN", Value = 0)]
        TEXT_SOURCE_STATE_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_SOURCE_STATE_ENABLED", Value = 1)]
        TEXT_SOURCE_STATE_ENABLED = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_SOURCE_STATE_DISABLED", Value = 2)]
        TEXT_SOURCE_STATE_DISABLED = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_SOURCE_STATE_DELETED_WITH_DATA", Value = 3)]
        TEXT_SOURCE_STATE_DELETED_WITH_DATA = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"TEXT_SOURCE_STATE_DATA_WITHOUT_CONFIG", Value = 4)]
        TEXT_SOURCE_STATE_DATA_WITHOUT_CONFIG = 4
    }

    /// <summary>
    /// PT_TT_PARITYTYPE
    /// Parity parameters
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ParityType")]
    public enum ParityType
    {

        /// <summary>
        /// NONE is 1, apart from unknown at zero, so an unset parity is not read as no parity.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"PARITY_TYPE_UNKNOWN", Value = 0)]
        PARITY_TYPE_UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"PARITY_TYPE_NONE", Value = 1)]
        PARITY_TYPE_NONE = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"PARITY_TYPE_EVEN", Value = 2)]
        PARITY_TYPE_EVEN = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"PARITY_TYPE_ODD", Value = 3)]
        PARITY_TYPE_ODD = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"PARITY_TYPE_MARK", Value = 4)]
        PARITY_TYPE_MARK = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"PARITY_TYPE_SPACE", Value = 5)]
        PARITY_TYPE_SPACE = 5
    }

    /// <summary>
    /// PT_TT_DATABASETRANSACTTYPE
    /// Messages Between NVR and Watchtower
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DbTransactType")]
    public enum DbTransactType
    {
        /// <summary>
        /// These numbers start at 999 and 1000, apart from the small numbers of the other enums
        /// here; an unset field still reads as zero, which names no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DB_TRANSACT_TYPE_UNKNOWN", Value = 999)]
        DB_TRANSACT_TYPE_UNKNOWN = 999,

        // Configuration request/return
        [global::ProtoBuf.ProtoEnum(Name = @"DB_TRANSACT_TYPE_TEXT_SOURCE", Value = 1000)]
        DB_TRANSACT_TYPE_TEXT_SOURCE = 1000,

        /// <summary>
        /// The configuration types run on from 1000; append new ones after 1002.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DB_TRANSACT_TYPE_DATA_FORMAT", Value = 1001)]
        DB_TRANSACT_TYPE_DATA_FORMAT = 1001,

        [global::ProtoBuf.ProtoEnum(Name = @"DB_TRANSACT_TYPE_WATCH_GROUP", Value = 1002)]
        DB_TRANSACT_TYPE_WATCH_GROUP = 1002
    }
}
