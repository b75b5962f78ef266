namespace EagleClr
{
    /// <summary>
    /// Tests on result codes: Success and the positive completion codes succeed, every negative code
    /// (Pending included) is a failure.
    /// </summary>
    public static class ErrorUtil
    {
        public static bool IsFailure(this Error error) => error < Error.Success;

        public static bool IsSuccess(this Error error) => error >= Error.Success;

        /// <summary>
        /// A raw code from native or wire data, as the managed enum.
        /// </summary>
        public static Error ToManaged(int error) => (Error)error;
    }
}
