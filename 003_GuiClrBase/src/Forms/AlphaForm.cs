/*
 * A borderless window that shows a bitmap and fades in or out by stepping Opacity. FadeIn shows
 * the form at alpha 0, while FadeOut starts from 255. Both then rely on m_fadeTimer, whose ticks
 * move m_fadeAmount by 20 toward the end. At the end the timer stops and the form is focused,
 * hidden or closed.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace GuiClr.Base.Forms
{
    public partial class AlphaForm : Form
    {
        /// <summary>
        /// A borderless form whose face is a bitmap (SetBitmap), faded by the timer.
        /// </summary>
        public AlphaForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            // With 20 ms ticks and steps of 20, a fade from 0 to 255 takes 13 ticks, about a
            // quarter of a second.
            m_fadeTimer = new System.Windows.Forms.Timer();
            m_fadeTimer.Interval = 20;
            m_fadeTimer.Tick += new EventHandler(OnFadeTimerTick_);
        }
        /// <summary>
        /// Sets the whole window's transparency, 0 (invisible) to 255 (opaque).
        /// </summary>
        public void SetAlpha(byte alpha)
        {
            // Example: alpha 128 gives an Opacity of about 0.502.
            Opacity = alpha / 255.0;
        }
        /// <summary>
        /// Shows the bitmap as the window's face; the form keeps its own copy.
        /// </summary>
        public void SetBitmap(System.Drawing.Bitmap pBitmap)
        {
            var old = BackgroundImage;
            // The old image is disposed only after the new one is in place, so the form is not
            // left pointing at a disposed image.
            BackgroundImage = new System.Drawing.Bitmap(pBitmap);
            old?.Dispose();
        }
        public void FadeIn()
        {
            m_bFadeIn = true;
            m_fadeAmount = default(int);
            // m_bShowing is set only for the duration of the base Show call.
            m_bShowing = true;
            // Alpha goes to 0 before Show so the window does not first appear at full opacity.
            SetAlpha(0);
            base.Show();
            m_fadeTimer.Start();
            m_bShowing = false;
        }
        public void FadeOut([MarshalAs(UnmanagedType.U1)] bool bClose)
        {
            m_bFadeIn = false;
            // A fade-out always starts from 255, whatever the current alpha.
            m_fadeAmount = 255;
            m_bCloseOnFadeOut = bClose;
            m_fadeTimer.Start();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds extended style 0x80000 (WS_EX_LAYERED) when the window is created;
                // per-window alpha relies on this layered style.
                cp.ExStyle |= 0x80000;
                return cp;
            }
        }
        protected void OnFadeTimerTick_(object sender, EventArgs e)
        {
            bool bClose = false;
            if (m_bFadeIn)
            {
                m_fadeAmount = m_fadeAmount + 20;
                if (m_fadeAmount >= 255)
                {
                    m_fadeAmount = 255;
                    m_fadeTimer.Stop();
                    // Once fully opaque, the form takes focus.
                    this.Focus();
                }
            }
            else
            {
                m_fadeAmount = m_fadeAmount - 20;
                if (m_fadeAmount <= 0)
                {
                    m_fadeAmount = 0;
                    m_fadeTimer.Stop();
                    // Without bClose the form is only hidden and can be faded in again. The close
                    // itself waits until after the final SetAlpha.
                    if (m_bCloseOnFadeOut)
                        bClose = true;
                    else
                        this.Hide();
                }
            }
            SetAlpha((byte)m_fadeAmount);
            if (bClose)
                Close();
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the timer is stopped, then the base form is disposed, then the timer
            // itself, with each step in a finally so later steps still run if one throws. From the
            // finalizer only the base is disposed.
            if (disposing)
            {
                try
                {
                    m_fadeTimer.Stop();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_fadeTimer.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        protected bool m_bShowing;
        protected readonly System.Windows.Forms.Timer m_fadeTimer;
        protected bool m_bFadeIn;
        protected int m_fadeAmount;
        protected bool m_bCloseOnFadeOut;
    }
}
