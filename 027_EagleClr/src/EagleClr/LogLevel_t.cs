namespace EagleClr
{
    /// <summary>
    /// Logging levels from the most to the least severe; a logger set to a level writes that level
    /// and every more severe one.
    /// </summary>
    public enum LogLevel_t
    {
        fatal,
        error,
        warning,
        info,
        debug,
    }
}
