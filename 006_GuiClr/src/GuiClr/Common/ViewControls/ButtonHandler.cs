#region Using Directives

using System.Runtime.InteropServices;

#endregion

namespace GuiClr.Common.ViewControls
{
    /// <summary>
    /// A delegate for send and release button events.
    /// </summary>
    /// <param name="buttonIdx">zero is the first button.</param>
    /// <param name="bPressed">
    /// true if the event is a press, and false if the event is a release.
    /// </param>
    internal delegate void ButtonHandler(byte buttonIdx, [MarshalAs(UnmanagedType.U1)] bool bPressed);
}
