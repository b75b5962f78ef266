using System;

namespace GuiClr.App
{
    /// <summary>
    /// Bit flags, so Manual and OnClose can be combined; None is the zero value.
    /// </summary>
    [Flags]
    public enum ArmedPanelAlertAcknowledgeMode
    {
        None     = 0,
        Manual   = 1 << 0,
        OnClose  = 1 << 1
    }
}
