using System;
using System.Drawing;
using Rect = System.Windows.Rect;

namespace GuiClr.App.Helpers
{
    /// <summary>
    /// Converts between device pixels (WinForms screens) and WPF's logical units of 1/96 inch.
    /// </summary>
    public static class DpiHelper
    {
        public static Rect DeviceRectToLogical(Rect deviceRect)
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                double scaleX = 96.0 / graphics.DpiX;
                double scaleY = 96.0 / graphics.DpiY;
                return new Rect(deviceRect.X * scaleX, deviceRect.Y * scaleY, deviceRect.Width * scaleX, deviceRect.Height * scaleY);
            }
        }
    }
}
