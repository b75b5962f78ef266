/*
 * Holds one alarm's display state and paints it as a row of four columns: status text and icon,
 * priority icon, last change time and name. Per-alarm fields hold the values drawn, while the
 * static bitmaps, strings and date formatter are shared by every item. Toggling the assigned-to-me
 * flag calls UpdateFromInfo_ to refresh the item. Acknowledged alarms are drawn in the system grey
 * text colour, and disposing the item releases its native implementation.
 */
using NativeHandles;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using GuiClr.ViewWindow;


namespace GuiClr.Alarms
{
    ///<summary>Item to display in an alarm list.</summary>
    internal partial class AlarmListItem : Base.Controls.ListViewItem, IDisposable
    {
        #region Member variables
        string m_pName;
        UInt32 m_priority;
        Bitmap m_pPriorityBmp;
        DateTime m_lastChangeTime;
        /// <summary>
        /// Local-time copy of the change time; this, not m_lastChangeTime, is the value formatted
        /// in the time column.
        /// </summary>
        DateTime m_lastChangeTimeLocal;
        string m_pAssignedUser;
        string m_pAckUser;
        AlarmStatus_t m_status;
        string m_pStatus;
        Bitmap m_pStatusBmp;
        bool m_bAssignedToMe;

        private readonly AlarmItemNative m_pNativeImpl;

        private static Bitmap ms_pActiveBmp;
        private static Bitmap ms_pAssignedBmp;
        private static Bitmap ms_pAssignedToMeBmp;
        private static Bitmap ms_pAcknowledgedBmp;
        private static Bitmap ms_pPriority1Bmp;
        private static Bitmap ms_pPriority2Bmp;
        private static Bitmap ms_pPriority3Bmp;
        private static Bitmap ms_pPriority4Bmp;
        private static Bitmap ms_pPriority5Bmp;
        private static string ms_pActiveString;
        private static string ms_pAssignedToMeString;
        private static string ms_pAcknowledgedString;
        private static string ms_pAutoAcknowledgedString;
        private static Base.Helpers.DateTimeFormatter ms_pDateTimeFormatter;
        #endregion // Member variables

        #region Properties

        /// <summary>The name of the alarm.</summary>
        public string Name
        {
            get { return m_pName; }
        }

        /// <summary>The alarm status.</summary>
        public AlarmStatus_t Status
        {
            get { return m_status; }
        }

        /// <summary>The alarm priority.</summary>
        public UInt32 Priority
        {
            get { return m_priority; }
        }

        /// <summary>The time of the last alarm info change.</summary>
        public DateTime LastChangeTime
        {
            get { return m_lastChangeTime; }
        }

        /// <summary>Get/Set whether the alarm is assigned to this user.</summary>
        public bool AssignedToMe
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bAssignedToMe; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Refreshes only on a real change, so setting the same value twice does no work.
                if (m_bAssignedToMe != value)
                {
                    m_bAssignedToMe = value;
                    UpdateFromInfo_();
                }
            }
        }
        #endregion // Properties

        #region GuiClr.Base.Controls.ListViewItem overrides

        /// <summary>Redraw the item.</summary>
        public override void Draw(Graphics pGraphics, ref Rectangle bounds, List<Base.Controls.ColumnSize> pColumnSizes)
        {
            // Active and assigned-to-me alarms are flagged primary; the flag goes to the three
            // text columns, while the priority column is drawn from its bitmap alone.
            Boolean isPrimary
              = m_status == AlarmStatus_t.active
              || m_status == AlarmStatus_t.assignedToMe;

            // Columns are drawn in order 0 to 3 with the same bounds passed by reference, so
            // pColumnSizes needs at least four entries or indexing it throws.
            DrawColumn_(pGraphics, m_pStatus, m_pStatusBmp, ref bounds, pColumnSizes[0], isPrimary);
            DrawColumn_(pGraphics, m_pPriorityBmp, ref bounds, pColumnSizes[1]);
            DrawColumn_(pGraphics, ms_pDateTimeFormatter.DayAndTimeShort(ref m_lastChangeTimeLocal), ref bounds, pColumnSizes[2], isPrimary);
            DrawColumn_(pGraphics, m_pName, ref bounds, pColumnSizes[3], isPrimary);
        }
        #endregion // GuiClr.Base.Controls.ListViewItem overrides

        #region GuiClr.Base.Controls.ListViewItem protected methods

        /// <summary>Colour the text.</summary>
        protected override Color TextColour_
        {
            get
            {
                // Acknowledged alarms fade to the system grey text colour; every other status
                // keeps the base colour.
                if (m_status == AlarmStatus_t.acknowledged)
                    return SystemColors.GrayText;
                else
                    return base.TextColour_;
            }
        }
        #endregion // GuiClr.Base.Controls.ListViewItem protected methods

        #region IDisposable
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // Only an explicit dispose releases the native implementation; with disposing false
            // nothing is freed here.
            if (disposing)
            {
                m_pNativeImpl.Dispose();
            }
        }
        public sealed override void Dispose()
        {
            // Sealed so every caller goes through Dispose(true) followed by finalizer suppression.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion // IDisposable

    }

}
