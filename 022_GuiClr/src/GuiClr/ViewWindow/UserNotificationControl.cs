/*
 * A clickable label that shows one UserNotification: its error message as text, with an icon
 * picked from its level. Hovering swaps to the system highlight colours and leaving restores the
 * normal ones; a click calls the notification's DoAction. The control owns the notification and
 * disposes it when the control is disposed or finalized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

namespace GuiClr.ViewWindow
{
    internal class UserNotificationControl : GuiClr.Base.Controls.Label
    {
        private UserNotification m_pNotification;
        /// <summary>
        /// pNotification must not be null, since Construct_ reads its message and level at once.
        /// </summary>
        public UserNotificationControl(UserNotification pNotification)
        {
            m_pNotification = pNotification;
            // If Construct_ throws, the base control is disposed before the exception propagates.
            bool pSuccess = false;
            try
            {
                Construct_();
                pSuccess = true;
            }
            finally
            {
                if (!pSuccess)
                {
                    base.Dispose(true);
                }
            }
        }
        private void OnDispose()
        {
            Destruct_();
        }
        private void OnFinalize()
        {
            Destruct_();
        }
        public UserNotification Notification
        {
            get
            {
                return m_pNotification;
            }
        }

        /// <summary>
        /// Each colour change is followed by Invalidate so the control repaints with the new
        /// colours.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ForeColor = SystemColors.HighlightText;
            BackColor = SystemColors.Highlight;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ForeColor = SystemColors.ControlText;
            BackColor = SystemColors.Window;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_pNotification.DoAction();
        }

        private void Construct_()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            Text = m_pNotification.ErrorMessage;
            Cursor = Cursors.Hand;
            ForeColor = SystemColors.ControlText;
            BackColor = SystemColors.Window;
            ImageAlignment = StringAlignment.Near;
            // Critical and Error show the "Error" bitmap, Warning shows "Warning", and every other
            // level shows "Info"; the return there ends the method just as a break would.
            switch (m_pNotification.Level)
            {
                case UserNotificationLevel.userNotificationLevelCritical:
                case UserNotificationLevel.userNotificationLevelError:
                    Image = ResourceLoader.GetBitmap("Error");
                    break;
                default:
                    if (m_pNotification.Level != UserNotificationLevel.userNotificationLevelWarning)
                    {
                        Image = ResourceLoader.GetBitmap("Info");
                        return;
                    }
                    Image = ResourceLoader.GetBitmap("Warning");
                    break;
            }
        }

        /// <summary>
        /// Runs from both the dispose and finalize paths; nulling the field keeps a second call
        /// from disposing the notification again.
        /// </summary>
        private void Destruct_()
        {
            if (m_pNotification != null)
            {
                m_pNotification.Dispose();
            }
            m_pNotification = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
