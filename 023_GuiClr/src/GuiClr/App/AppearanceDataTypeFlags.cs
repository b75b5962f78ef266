using System;

namespace GuiClr.App
{
    /// <summary>
    /// Zero is unknown; the other values are single bits.
    /// </summary>
    [Flags]
    public enum AppearanceDataTypeFlags
    {
        Unknown = 0,
        Person = 1 << 0,
        Vehicle = 1 << 1,
        Facet = 1 << 2,
        FaceBiometricSignature = 1 << 3
    }
}
