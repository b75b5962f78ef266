using System;
using System.Windows.Forms;

/// <summary>
/// Module helpers of the popup forms: reference checks and release, the caret blink time and the
/// InputPopupForm layout (its face is a 400 x 200 bitmap).
/// </summary>
internal static class gui_clr
{
    internal const int INPUT_POPUP_FORM_WIDTH = 400;
    internal const int INPUT_POPUP_FORM_HEIGHT = 200;
    internal const int INPUT_POPUP_WIDTH = 360;
    internal const int INPUT_POPUP_TITLE_TOP = 20;
    internal const int INPUT_POPUP_TITLE_HEIGHT = 50;
    internal const int INPUT_POPUP_IMAGE_SPACING = 10;
    internal const int INPUT_POPUP_INPUT_TOP = 75;
    internal const int INPUT_POPUP_INPUT_HEIGHT = 70;
    internal const int INPUT_POPUP_INPUT_MAX_WIDTH = 300;
    internal const int INPUT_POPUP_INPUT_MARGIN = 5;

    internal static bool isnull<T>(ref T pointee) where T : class { return pointee == null; }

    /// <summary>
    /// True when the string holds text.
    /// </summary>
    internal static bool chkstr(ref string pointee) { return !String.IsNullOrEmpty(pointee); }

    internal static void kill<T>(ref T pointee) where T : class, IDisposable
    {
        T @object = pointee;
        pointee = null;
        @object?.Dispose();
    }

    /// <summary>
    /// Caret blink interval in milliseconds; 0xFFFFFFFF when the caret does not blink.
    /// </summary>
    internal static uint GetCaretBlinkTime() { return unchecked((uint)SystemInformation.CaretBlinkTime); }
}
