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
        OnClose  = 1 << 1,
        /// <summary>
        /// The names the panels and alerts use: an alarm (Normal) waits for the user's
        /// acknowledgement in its panel; an open-live alert (Clear) goes when its panel closes.
        /// </summary>
        ManualAck               = Manual,
        RequirePanelAcknowledge = Manual,
        Normal                  = Manual,
        AutoAcknowledgeOnClose  = OnClose,
        Clear                   = OnClose
    }
}
