/*
 * Declares shared delegate signatures for callbacks and events, each named after its parameter
 * types; all return void except IsValidHandler, which returns bool.
 */
namespace GuiClr
{
    public delegate void ActionWithArgsHandler(object args);
    /// <summary>
    /// The ref parameter lets a handler change the caller's bool in place.
    /// </summary>
    public delegate void BooleanUpdatableHandler(ref bool value);
    public delegate void BoolHandler(bool value);
    public delegate void BoolUInt32Handler(bool bValue, uint value);
    public delegate void BoolErrorHandler(bool value, int error);

    public delegate void DoubleHandler(double value);
    public delegate void DateTimeHandler(System.DateTime dateTime);
    public delegate void DateTimeDoubleHandler(System.DateTime dateTime, double dbl);
    public delegate void ErrorHandler(int error);
    public delegate void FloatFloatHandler(float aValue, float bValue);
    public delegate void FloatHandler(float value);
    public delegate void Int32Handler(int value);
    public delegate bool IsValidHandler(object args);
    public delegate void SizeHandler(System.Drawing.Size size);
    public delegate void SysStringHandler(string value);
    public delegate void TwoDateTimeHandler(System.DateTime first, System.DateTime second);
    public delegate void UInt32Handler(uint value);
    public delegate void UInt8Handler(byte value);
    /// <summary>
    /// Parameterless; IItemsProvider's ItemsChanged event uses this signature.
    /// </summary>
    public delegate void VoidHandler();
}
