/*
 * Shows a top-most popup that collects a string of decimal digits. After every change it renders
 * the whole popup into an offscreen bitmap and hands it to the base form through SetBitmap. Digits
 * come from key presses or from ProcessInput actions. Return, a commit action, or reaching
 * MaxDigits through ProcessInput offers the input to InputResult, whose boolean reply decides
 * between fading out and staying open. Escape, a cancel action or losing focus report a
 * cancellation and fade out. One timer blinks the caret, and another clears an error message after
 * five seconds.
 */
using GuiClr.Base.Helpers;
using GuiClr.Res;
using ResourceLoader = GuiClr.Base.Helpers.ResourceLoader;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Base.Forms
{
    public class InputPopupForm : AlphaForm, IInputActionHandler
    {
        // Members
        private string m_pTitle;
        /// <summary>
        /// Optional icon drawn left of the title. When set, the title moves right by its width plus
        /// the image spacing.
        /// </summary>
        private Bitmap m_pImage;
        private readonly StringFormat m_stringFormat;
        private readonly Font m_titleFont;
        private readonly Font m_inputFont;

        /// <summary>
        /// Digits entered so far. Construct_ and Reset set it to an empty string, and edits only
        /// append, remove or clear it.
        /// </summary>
        private string m_pInput;
        private string m_pError;
        /// <summary>
        /// Icon drawn beside any error text. It is loaded once in Construct_ and is not disposed by
        /// this form.
        /// </summary>
        private Bitmap m_pErrorBmp;
        private readonly Font m_errorFont;
        private readonly Timer m_caretTimer;
        private readonly Timer m_errorTimer;
        /// <summary>
        /// Length limit checked before every append. The parameterless constructor passes
        /// int.MaxValue.
        /// </summary>
        private int m_maxDigits;

        private bool m_bCaretVisible;
        /// <summary>
        /// True until the popup commits or cancels. OnLostFocus checks it, so a focus loss after a
        /// result does not report a second cancellation.
        /// </summary>
        private bool m_bActive;

        private readonly SolidBrush m_backgroundBrush;



        // Construction
        /// <summary>
        /// A popup taking at most maxDigits digits; it commits by itself when that many are entered.
        /// </summary>
        public InputPopupForm(int maxDigits)
        {
            // The drawing resources and timers are created before Construct_, because Construct_
            // and the Redraw_ call at its end use them.
            m_stringFormat = new StringFormat();
            m_titleFont = new Font(SystemFonts.DialogFont.FontFamily, 16f, FontStyle.Bold);
            m_inputFont = new Font(SystemFonts.DialogFont.FontFamily, 32f, FontStyle.Bold);
            m_errorFont = new Font(SystemFonts.DialogFont.FontFamily, 10f, FontStyle.Bold);
            m_caretTimer = new Timer();
            m_errorTimer = new Timer();
            m_backgroundBrush = new SolidBrush(Color.FromArgb(48, 48, 48));
            m_maxDigits = maxDigits;
            m_bActive = true;
            Construct_();
        }

        /// <summary>
        /// A popup with no digit limit: only Return commits.
        /// </summary>
        public InputPopupForm() : this(int.MaxValue)
        {
        }



        // Events
        public event InputResultHandler InputResult;



        // Properties
        public string Title
        {
            get
            {
                return m_pTitle;
            }
            set
            {
                m_pTitle = value;
                Redraw_();
            }
        }

        public Bitmap Image
        {
            get
            {
                return m_pImage;
            }
            set
            {
                m_pImage = value;
                Redraw_();
            }
        }

        public string Error
        {
            get
            {
                return m_pError;
            }
            set
            {
                m_pError = value;
                Redraw_();
                // Stop then Start restarts the countdown, so the message lasts five seconds from
                // the most recent assignment.
                m_errorTimer.Stop();
                m_errorTimer.Start();
            }
        }

        public int MaxDigits
        {
            get
            {
                return m_maxDigits;
            }
            set
            {
                // Changing the limit does not trim input already entered.
                m_maxDigits = value;
            }
        }



        // Methods
        public void Reset()
        {
            Point pLocation;
            Screen pScreen = null;

            m_pInput = "";
            m_pError = null;

            // Position popup window
            pScreen = Screen.FromPoint(Control.MousePosition);
            // The screen under the mouse is only a fallback. The active form's screen, if there is
            // one, takes precedence.
            var pActiveForm = Form.ActiveForm;
            if (!gui_clr.isnull(ref pActiveForm))
            {
                pScreen = Screen.FromControl(pActiveForm);
            }
            if (!gui_clr.isnull(ref pScreen))
            {
                Rectangle rc = pScreen.WorkingArea;
                // Centers the popup within the working area. For an area at (0,0) sized 1920x1040
                // and a 400x200 popup, x is 760 and y is 420.
                int y = (rc.Height - Height) / 2;
                int x = (rc.Width - Width) / 2;
                pLocation = new Point(rc.Left + x, rc.Top + y);

                Location = pLocation;
            }
            Redraw_();
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ProcessInput(InputAction_t action)
        {
            switch (action)
            {
                case InputAction_t.digit9:
                case InputAction_t.digit8:
                case InputAction_t.digit7:
                case InputAction_t.digit6:
                case InputAction_t.digit5:
                case InputAction_t.digit4:
                case InputAction_t.digit3:
                case InputAction_t.digit2:
                case InputAction_t.digit1:
                case InputAction_t.digit0:
                    {
                        if (m_pInput.Length < m_maxDigits)
                        {
                            // Appends the action's offset from digit0 as decimal text.
                            int nDigit = action - InputAction_t.digit0;
                            m_pInput += nDigit;
                        }
                        // Any digit action clears a shown error, even one ignored at the limit.
                        m_pError = null;
                        // Reaching the limit commits at once, and a rejected commit clears the
                        // input. With MaxDigits 4 and input "123", digit5 makes "1235" and
                        // triggers the accept. With a limit of 0, any digit commits an empty
                        // string.
                        if (m_pInput.Length >= m_maxDigits)
                        {
                            OnAccept_(true);
                        }
                        else
                        {
                            Redraw_();
                        }

                        return true;
                    }

                case InputAction_t.commit:
                    {
                        OnAccept_(true);
                        return true;
                    }

                case InputAction_t.cancel:
                    {
                        // Cancellation reports null input and marks the popup inactive before the
                        // fade.
                        InputResult?.Invoke(this, InputResult_t.cancelled, null);
                        m_bActive = false;
                        FadeOut(true);

                        return true;
                    }
            }

            // Any other action is reported as not handled.
            return false;
        }



        // Override methods
        protected override void OnLostFocus(EventArgs e)
        {
            // m_bShowing comes from the base form. A focus loss counts as a cancel only when that
            // flag is false and no result has been reported yet.
            if (!m_bShowing && m_bActive)
            {
                InputResult?.Invoke(this, InputResult_t.cancelled, null);
                m_bActive = false;
                FadeOut(true);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    {
                        // Typed digits stop at the limit but never commit on their own. Past the
                        // limit, the key press is left unhandled and Return is needed.
                        if (m_pInput.Length < m_maxDigits)
                        {
                            m_pInput += e.KeyChar;

                            e.Handled = true;

                            m_pError = null;

                            Redraw_();
                        }
                        break;
                    }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData includes modifier bits, so these cases match only keys pressed without
            // Shift, Ctrl or Alt.
            switch (e.KeyData)
            {
                case Keys.Back:
                    {
                        // Backspace does nothing on empty input and leaves any error message
                        // shown.
                        if (m_pInput.Length > 0)
                        {
                            m_pInput = m_pInput.Remove(m_pInput.Length - 1, 1);
                            Redraw_();
                        }
                        break;
                    }

                case Keys.Return:
                    {
                        // A rejected Return keeps the typed digits so they can be corrected with
                        // Backspace.
                        OnAccept_(false);
                        e.Handled = true;
                        break;
                    }

                case Keys.Escape:
                    {
                        InputResult?.Invoke(this, InputResult_t.cancelled, null);
                        m_bActive = false;
                        FadeOut(true);

                        e.Handled = true;
                        break;
                    }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible)
            {
                uint nTime = gui_clr.GetCaretBlinkTime();
                // When the reported blink time is the all-ones value, the timer is not started and
                // the caret stays drawn without blinking.
                if (nTime != 0xffffffff)
                {
                    m_caretTimer.Interval = (int)nTime;
                    m_caretTimer.Start();
                }
                // Each showing starts with the caret drawn.
                m_bCaretVisible = true;
                Redraw_();
            }
            else
            {
                m_caretTimer.Stop();
            }
        }



        // Privates
        private void Construct_()
        {
            // Form settings
            var pSize = new Size(gui_clr.INPUT_POPUP_FORM_WIDTH, gui_clr.INPUT_POPUP_FORM_HEIGHT);
            // Uses the same size constants as the bitmap that Redraw_ renders.
            Size = pSize;
            ShowInTaskbar = false;
            TopMost = true;
            // Reset places the popup itself, replacing this position whenever it is called.
            StartPosition = FormStartPosition.CenterScreen;

            // Enable input events
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();

            // Default string format
            m_stringFormat.Alignment = StringAlignment.Near;
            // Text is left-aligned and vertically centered in each rectangle that DrawString_
            // receives.
            m_stringFormat.LineAlignment = StringAlignment.Center;

            m_pInput = "";

            m_pErrorBmp = ResourceLoader.GetBitmap("Warning");

            m_bCaretVisible = true;
            m_caretTimer.Tick += new EventHandler(OnCaretTimerTick_);
            // The error timer fires once per arming: its tick handler stops it, and the Error
            // setter restarts it.
            m_errorTimer.Interval = 5000;
            m_errorTimer.Tick += new EventHandler(OnErrorTimerTick_);

            Redraw_();
        }

        private void Destruct_()
        {
        }



        private void Redraw_()
        {
            Graphics pDrawBitmapGraphics = null;
            // The whole popup is re-rendered into a new bitmap on every change, including each
            // caret blink. The bitmap is disposed when the using block ends after SetBitmap.
            using (var pDrawBitmap = new Bitmap(gui_clr.INPUT_POPUP_FORM_WIDTH, gui_clr.INPUT_POPUP_FORM_HEIGHT))
            {
                // Get graphics instance
                pDrawBitmapGraphics = Graphics.FromImage(pDrawBitmap);
                pDrawBitmapGraphics.PageUnit = GraphicsUnit.Pixel;
                pDrawBitmapGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                pDrawBitmapGraphics.TextRenderingHint = TextRenderingHint.AntiAlias;

                // Draw background
                Rectangle rectSource = new Rectangle(0, 0, gui_clr.INPUT_POPUP_FORM_WIDTH, gui_clr.INPUT_POPUP_FORM_HEIGHT);
                // The background fills a rounded path over the full bitmap, so the corners outside
                // the path stay unpainted.
                GraphicsPath pPath = DrawHelper.CreateRoundedRectangle(rectSource, 15);
                pDrawBitmapGraphics.FillPath(m_backgroundBrush, pPath);

                // Draw image and title
                int nOffsetX = (gui_clr.INPUT_POPUP_FORM_WIDTH - gui_clr.INPUT_POPUP_WIDTH) / 2;
                if (!gui_clr.isnull(ref m_pImage))
                {
                    // Draw image
                    var pImageDest = new Rectangle((gui_clr.INPUT_POPUP_FORM_WIDTH - gui_clr.INPUT_POPUP_WIDTH) / 2, (gui_clr.INPUT_POPUP_TITLE_HEIGHT - m_pImage.Height) / 2 + gui_clr.INPUT_POPUP_TITLE_TOP, m_pImage.Width, m_pImage.Height);
                    pDrawBitmapGraphics.DrawImage(m_pImage, pImageDest);

                    // Modify draw bounds
                    nOffsetX += m_pImage.Width + gui_clr.INPUT_POPUP_IMAGE_SPACING;
                }
                // The title rectangle runs from nOffsetX to the same right margin the image keeps
                // on the left. With an image, its width shrinks by the image width plus the
                // spacing.
                if (gui_clr.chkstr(ref m_pTitle))
                {
                    // Draw title
                    RectangleF rectTitle = new RectangleF(nOffsetX, gui_clr.INPUT_POPUP_TITLE_TOP, gui_clr.INPUT_POPUP_FORM_WIDTH - (gui_clr.INPUT_POPUP_FORM_WIDTH - gui_clr.INPUT_POPUP_WIDTH) / 2 - nOffsetX, gui_clr.INPUT_POPUP_TITLE_HEIGHT);
                    DrawString_(pDrawBitmapGraphics,
                                m_pTitle,
                                m_titleFont,
                                ref rectTitle);
                }

                // Draw input
                if (gui_clr.chkstr(ref m_pInput) &&
                    m_maxDigits > 0)
                {
                    // The caret is appended only to the copy being drawn, so it never reaches the
                    // reported input.
                    string pInput = m_pInput;
                    if (m_bCaretVisible)
                    {
                        pInput += '|';
                    }
                    // The input box is centered on its maximum width, not on the width of the text
                    // it holds.
                    RectangleF rectDest = new RectangleF((gui_clr.INPUT_POPUP_FORM_WIDTH - gui_clr.INPUT_POPUP_INPUT_MAX_WIDTH) / 2, gui_clr.INPUT_POPUP_INPUT_TOP, gui_clr.INPUT_POPUP_INPUT_MAX_WIDTH, gui_clr.INPUT_POPUP_INPUT_HEIGHT);
                    DrawString_(pDrawBitmapGraphics, pInput, m_inputFont, ref rectDest);
                }

                // Draw error
                if (gui_clr.chkstr(ref m_pError))
                {
                    // Compute error top and bottom
                    int nErrorTop = gui_clr.INPUT_POPUP_INPUT_TOP + gui_clr.INPUT_POPUP_INPUT_HEIGHT;
                    // This holds the height of the band from below the input to the bottom of the
                    // form, not a coordinate. The icon is centered vertically in that band, and
                    // the text rectangle spans it.
                    int nErrorBottom = gui_clr.INPUT_POPUP_FORM_HEIGHT - nErrorTop;

                    // Draw error image
                    var pDest = new Rectangle((gui_clr.INPUT_POPUP_FORM_WIDTH - gui_clr.INPUT_POPUP_WIDTH) / 2, (nErrorBottom - m_pErrorBmp.Height) / 2 + nErrorTop, m_pErrorBmp.Width, m_pErrorBmp.Height);
                    pDrawBitmapGraphics.DrawImage(m_pErrorBmp, pDest);

                    // Draw error text
                    RectangleF rectDest = new RectangleF(m_pErrorBmp.Width + pDest.Left + gui_clr.INPUT_POPUP_INPUT_MARGIN, nErrorTop, gui_clr.INPUT_POPUP_WIDTH - gui_clr.INPUT_POPUP_INPUT_MARGIN - pDest.Left, nErrorBottom);
                    // Error text starts one margin to the right of the icon.
                    DrawString_(pDrawBitmapGraphics, m_pError, m_errorFont, ref rectDest);
                }

                gui_clr.kill(ref pDrawBitmapGraphics);

                // The finished bitmap goes to the base form through SetBitmap after its graphics
                // object has been released.
                SetBitmap(pDrawBitmap);
            }
        }

        /// <summary>
        /// Draws a one-pixel black outline by stamping the text at four diagonal offsets before the
        /// white text. rect moves to (-1,-1), (+1,-1), (+1,+1) and (-1,+1) from its start, then
        /// back, so the caller's rectangle ends unchanged.
        /// </summary>
        private void DrawString_(Graphics pGraphics, string pString, Font pFont, ref RectangleF rect)
        {
            // Draw shadow
            rect.X -= 1;
            rect.Y -= 1;
            pGraphics.DrawString(pString, pFont, Brushes.Black, rect, m_stringFormat);
            rect.X += 2;
            pGraphics.DrawString(pString, pFont, Brushes.Black, rect, m_stringFormat);
            rect.Y += 2;
            pGraphics.DrawString(pString, pFont, Brushes.Black, rect, m_stringFormat);
            rect.X -= 2;
            pGraphics.DrawString(pString, pFont, Brushes.Black, rect, m_stringFormat);
            rect.X += 1;
            rect.Y -= 1;

            // Draw text
            pGraphics.DrawString(pString, pFont, Brushes.White, rect, m_stringFormat);
        }

        private void OnAccept_([MarshalAs(UnmanagedType.U1)] bool bClearOnFailure)
        {
            // With no subscriber, the input counts as rejected. With several subscribers, the last
            // one's return value decides, as usual for multicast delegates.
            if (InputResult != null && InputResult(this, InputResult_t.accepted, m_pInput))
            {
                m_pError = null;
                m_bActive = false;
                FadeOut(true);
            }
            else if (bClearOnFailure)
            {
                // Clearing applies to digit-limit and commit-action accepts. Return passes false
                // and keeps the digits.
                m_pInput = "";
                Redraw_();
            }
        }

        private void OnCaretTimerTick_(object sender, EventArgs e)
        {
            // Each tick flips the caret and re-renders the whole bitmap.
            m_bCaretVisible = !m_bCaretVisible;
            Redraw_();
        }

        private void OnErrorTimerTick_(object sender, EventArgs e)
        {
            if (gui_clr.chkstr(ref m_pError))
            {
                m_pError = null;
                Redraw_();
            }
            m_errorTimer.Stop();
        }



        // IDisposable implementation
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // Each resource is disposed in its own finally block, so an exception from one dispose
            // still lets every later one run. The finalizer path runs only Destruct_ and the base
            // dispose.
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_backgroundBrush.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_errorTimer.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_caretTimer.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_errorFont.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_inputFont.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_titleFont.Dispose();
                                            }
                                            finally
                                            {
                                                m_stringFormat.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
