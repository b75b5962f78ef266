/*
 * Lists alarms in grouped rows and keeps the last column filling the remaining width whenever the
 * control is resized.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Client;
using GuiClr.ViewWindow;


namespace GuiClr.Alarms
{
    /// <summary>A list of alarms.</summary>
    internal class AlarmList : Base.Controls.GroupedListView<AlarmListItem>
    {
        #region GuiClr.Base.Controls.ListView overrides
        /// <summary>Called on size change to stretch the last column.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Column 3 gets the client width minus 175 (60+35+80), floored at 0: a 500-pixel
            // client gives 325, and a 150-pixel one gives 0 rather than a negative width.
            var client = ClientSize;
            var columnWidth = client.Width - 60 - 35 - 80;
            columnWidth = Math.Max(columnWidth, 0);
            SetColumnWidth(3, columnWidth);
        }
        #endregion // GuiClr.Base.Controls.ListView overrides

        #region IDisposable
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            base.Dispose(disposing);
        }
        #endregion // IDisposable
    }

}
