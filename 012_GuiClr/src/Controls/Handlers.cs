namespace GuiClr.Controls
{
    public delegate void BitHandler(Bit bit);
    /// <summary>
    /// Returns false to reject a change of the bit.
    /// </summary>
    public delegate bool ValidateBitHandler(Bit bit);
    public delegate void MappedValueObjectHandler(object value, bool? bIsChecked);
    public delegate void ObjectAndBoolHandler(object value, bool? bIsSelected);
    public delegate void RequestedCookieFoundHandler(System.Net.Cookie cookie);
}
