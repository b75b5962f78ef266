namespace GuiClr.App.Enums
{
    /// <summary>
    ///  returns the operating system type casted as these key-values:
    ///      1 ==    Linux
    ///      2 ==    Windows_10
    ///      3 ==    Windows_Server_2019
    ///      4 ==    Windows_8_point_1
    ///      5 ==    Windows_Server_2012_R2
    ///      6 ==    Windows_8
    ///      7 ==    Windows_Server_2012
    ///      8 ==    Windows_7
    ///      9 ==    Windows_Server_2008_R2
    ///      10 ==    Before_Win_7
    ///      11 ==    Windows_Server_Unknown
    ///      12 ==    Windows_Server_2016
    ///      13 ==    Windows_Server_2022
    /// </summary>
    /// <remarks>
    /// These values must stay in sync with Os::OsType from Developer/Os.h
    /// </remarks>
    public enum OsType
    {
        /// <summary>
        /// Error is -1 for a failed lookup and Unknown is 0; Enum_Max follows the newest value and
        /// must move when a value is added.
        /// </summary>
        Error = -1,
        Unknown = 0,
        Linux = 1,
        Windows_10 = 2,
        Windows_Server_2019 = 3,
        Windows_8_point_1 = 4,
        Windows_Server_2012_R2 = 5,
        Windows_8 = 6,
        Windows_Server_2012 = 7,
        Windows_7 = 8,
        Windows_Server_2008_R2 = 9,
        Before_Win_7 = 10,
        Windows_Server_Unknown = 11,
        Windows_Server_2016 = 12,
        Windows_Server_2022 = 13,
        /// <summary>
        /// Alias of Windows_Server_2022, so any loop up to Enum_Max must include it.
        /// </summary>
        Enum_Max = Windows_Server_2022
    }
}
