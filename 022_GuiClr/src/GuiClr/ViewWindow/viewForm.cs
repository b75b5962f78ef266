/*
 * A top-level form that hosts one ViewWindow filling its client area. It copies the window's text
 * into its caption and passes shown and activated notifications on to the window. It lets the
 * window refuse a user-initiated close and calls Shutdown on it when a close goes ahead. The
 * window's CloseWindow event closes the form.
 */
using System;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.ViewWindow
{
    public class ViewForm : Form
    {
        private ViewWindow m_pWindow;

        public ViewForm(ViewWindow pWindow)
        {
            m_pWindow = pWindow;

            // If setup throws, the finally disposes the half-built form, which also detaches any
            // handlers already added.
            bool bDisposeInTry = false;
            try
            {
                Text = m_pWindow.Text;
                Icon = ResourceCache.ApplicationIcon;
                MinimumSize = new System.Drawing.Size(390, 300);
                Padding = new Padding(0);

                m_pWindow.TextChanged += OnWindowTextChanged_;
                m_pWindow.CloseWindow += OnWindowClose_;

                // The form opens wherever its Location is set, not at a position Windows chooses.
                StartPosition = FormStartPosition.Manual;

                m_pWindow.Dock = DockStyle.Fill;
                Controls.Add(m_pWindow);

                bDisposeInTry = true;
            }
            finally
            {
                if(!bDisposeInTry)
                {
                    Dispose(true);
                }
            }
        }
        /// <summary>
        /// Removes the handlers so the hosted window no longer calls into this form after disposal.
        /// </summary>
        private void Destruct_()
        {
            m_pWindow.TextChanged -= OnWindowTextChanged_;
            m_pWindow.CloseWindow -= OnWindowClose_;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Nothing happens if the base or another handler has already cancelled the close.
            if (false == e.Cancel)
            {
                // Closes started by the system or by an application exit skip the CanShutdown
                // check. Any other close asks the window and is cancelled if the window refuses.
                if (e.CloseReason == CloseReason.TaskManagerClosing ||
                    e.CloseReason == CloseReason.WindowsShutDown ||
                    e.CloseReason == CloseReason.ApplicationExitCall)
                {
                }
                else
                {
                    if (false == m_pWindow.CanShutdown())
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // Every close that goes ahead shuts the hosted window down.
                m_pWindow.Shutdown();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            m_pWindow.OnShown();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            m_pWindow.OnActivated();
        }

        /// <summary>
        /// Keeps the caption in step with the window's text after construction.
        /// </summary>
        private void OnWindowTextChanged_(Object sender, EventArgs e)
        {
            Text = m_pWindow.Text;
        }

        private void OnWindowClose_()
        {
            Close();
        }
    }
}
