/*
 * Draws a two-state toggle on top of the base label, using the themed check box or radio button
 * glyph chosen by Style, and tracks hot and pushed looks from mouse and Space key input. Mouse
 * enter and leave set the hot flag and a press sets the pushed flag. A release over the control,
 * or a release of Space, flips or sets the checked flag, after which OnCheckedChanged_ raises
 * CheckedChangedByUser and then CheckedChanged. Setting Checked from code raises only
 * CheckedChanged, and every state change calls Invalidate so DrawBackground_ maps the flags plus
 * Enabled to a renderer state.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using GuiClr.WpfBase;
using System.Windows.Automation.Peers;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// Parameterless callback type shared by CheckedChanged and CheckedChangedByUser; handlers read
    /// Checked to learn the new state.
    /// </summary>
    public delegate void VoidHandler();

    public class CheckBox
        : Label
    {
        // Construct_/Destruct_ -----------------------------------------------------------

        public CheckBox()
        {
            // If any setup step throws, the flag stays false and the finally block disposes the
            // base before the exception leaves the constructor.
            bool bCreatedSuccesfully = false;
            try
            {
                // StandardDoubleClick is turned off so two quick clicks are not reported as a
                // DoubleClick event.
                SetStyle(System.Windows.Forms.ControlStyles.StandardDoubleClick, false);
                // Double buffering with all painting in WM_PAINT lets DrawBackground_ repaint
                // glyph and focus rectangle on each Invalidate without drawing in stages.
                SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
                SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
                // Selectable lets the control take focus, which the Focus call in OnMouseDown and
                // the Space key handling rely on.
                SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
                // Left padding reserves a scaled strip for the glyph, which DrawBackground_ paints
                // at x 0.
                Padding = new System.Windows.Forms.Padding(GuiClr.Layout.ScaleX(19), 0, 0, 0);
                bCreatedSuccesfully = true;
            }
            finally
            {
                if (!bCreatedSuccesfully)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Destruct_()
        {
        }

        private void Finalize_()
        {
        }

        /// <summary>
        /// With disposing true the explicit dispose path runs; with false the finalizer path runs. The
        /// base is disposed in a finally so it is reached even if the local step throws.
        /// </summary>
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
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
                try
                {
                    Finalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }


        // --------------------------------------------------------------------------------
        // Properties ---------------------------------------------------------------------

        public bool Checked
        {
            get
            {
                return m_bChecked;
            }
            set
            {
                // Only a real change updates the flag, so assigning the current value raises
                // nothing; the change is passed as not user-initiated, so only CheckedChanged
                // fires.
                if (m_bChecked != value)
                {
                    m_bChecked = value;
                    OnCheckedChanged_(false);
                    Invalidate();
                }
            }
        }

        // --------------------------------------------------------------------------------
        // Events -------------------------------------------------------------------------

        public event VoidHandler? CheckedChanged;

        /// <summary>
        /// Copies the delegate to a local before invoking so a handler removed between the check
        /// and the call cannot cause a null dereference.
        /// </summary>
        protected void raise_CheckedChanged()
        {
            VoidHandler? temp = CheckedChanged;
            temp?.Invoke();
        }

        // -------------------------------------------------------------------
        
        public event VoidHandler? CheckedChangedByUser;

        /// <summary>
        /// Same local-copy pattern; within this class it is called only from OnCheckedChanged_ for
        /// changes made by mouse or keyboard.
        /// </summary>
        protected void raise_CheckedChangedByUser()
        {
            VoidHandler? temp = CheckedChangedByUser;
            temp?.Invoke();
        }

        // --------------------------------------------------------------------------------
        // Public -------------------------------------------------------------------------
        
        public CheckBoxStyle_t Style
        {
            set
            {
                // Switching Style repaints with the other glyph family and keeps the checked flag;
                // the style also decides toggle versus set-only behavior in OnMouseUp and OnKeyUp.
                if (m_style != value)
                {
                    m_style = value;
                    Invalidate();
                }
            }
            get
            {
                return m_style;
            }
        }

        // --------------------------------------------------------------------------------
        // Protected ----------------------------------------------------------------------

        protected virtual void OnCheckedChanged_(
            [MarshalAs(UnmanagedType.U1)] bool initiatedByUser)
        {
            // User-initiated changes raise CheckedChangedByUser first, then CheckedChanged fires
            // for every change, so a listener on CheckedChanged alone sees code and user changes.
            // Overrides should call the base to keep both events.
            if (initiatedByUser)
            {
                raise_CheckedChangedByUser();
            }
            raise_CheckedChanged();
        }

        protected override void DrawBackground_(
            Graphics pGraphics)
        {
            base.DrawBackground_(pGraphics);

            // The focus rectangle covers the whole client area, drawn after the base background
            // and before the glyph.
            if (Focused && ShowFocusCues)
            {
                Rectangle rClient = ClientRectangle;
                ControlPaint.DrawFocusRectangle(pGraphics, rClient);
            }

            bool bPushed;
            // Any style other than checkBox uses the radio button glyph.
            if (m_style == CheckBoxStyle_t.checkBox)
            {
                CheckBoxState eState;
                if (m_bChecked)
                {
                    if (!Enabled)
                    {
                        eState = CheckBoxState.CheckedDisabled;
                    }
                    else
                    {
                        // Pushed and hot together give Pressed, neither gives Normal, and exactly
                        // one gives Hot; pressing and dragging out of the control leaves pushed
                        // true and hot false, so the glyph shows Hot.
                        bPushed = m_bPushed;
                        if (bPushed && m_bHot)
                        {
                            eState = CheckBoxState.CheckedPressed;
                        }
                        else if (!bPushed && !m_bHot)
                        {
                            eState = CheckBoxState.CheckedNormal;
                        }
                        else
                        {
                            eState = CheckBoxState.CheckedHot;
                        }
                    }
                }
                else
                {
                    if (!Enabled)
                    {
                        eState = CheckBoxState.UncheckedDisabled;
                    }
                    else
                    {
                        bPushed = m_bPushed;
                        if (bPushed && m_bHot)
                        {
                            eState = CheckBoxState.UncheckedPressed;
                        }
                        else if (!bPushed && !m_bHot)
                        {
                            eState = CheckBoxState.UncheckedNormal;
                        }
                        else
                        {
                            eState = CheckBoxState.UncheckedHot;
                        }
                    }
                }
                // The glyph sits at x 0 and is centered vertically by integer division: a client
                // height of 24 with a 13-pixel glyph gives y = 5.
                Size glyphSize = CheckBoxRenderer.GetGlyphSize(pGraphics, eState);
                Size size = ClientSize;
                Point point = new Point(0, (size.Height - glyphSize.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(pGraphics, point, eState);
            }
            else
            {
                // Mirrors the check box branch with radio button states, using the same pushed and
                // hot mapping.
                RadioButtonState eState;
                if (m_bChecked)
                {
                    if (!Enabled)
                    {
                        eState = RadioButtonState.CheckedDisabled;
                    }
                    else
                    {
                        bPushed = m_bPushed;
                        if (bPushed && m_bHot)
                        {
                            eState = RadioButtonState.CheckedPressed;
                        }
                        else if (!bPushed && !m_bHot)
                        {
                            eState = RadioButtonState.CheckedNormal;
                        }
                        else
                        {
                            eState = RadioButtonState.CheckedHot;
                        }
                    }
                }
                else
                {
                    if (!Enabled)
                    {
                        eState = RadioButtonState.UncheckedDisabled;
                    }
                    else
                    {
                        bPushed = m_bPushed;
                        if (bPushed && m_bHot)
                        {
                            eState = RadioButtonState.UncheckedPressed;
                        }
                        else if (!bPushed && !m_bHot)
                        {
                            eState = RadioButtonState.UncheckedNormal;
                        }
                        else
                        {
                            eState = RadioButtonState.UncheckedHot;
                        }
                    }
                }
                Size glyphSize = RadioButtonRenderer.GetGlyphSize(pGraphics, eState);
                Size size = ClientSize;
                Point point = new Point(0, (size.Height - glyphSize.Height) / 2);
                RadioButtonRenderer.DrawRadioButton(pGraphics, point, eState);
            }
        }

        protected override void OnMouseEnter(
            EventArgs pArgs)
        {
            base.OnMouseEnter(pArgs);

            // Hot is set on entry even without a press, so the glyph shows its Hot look while
            // hovered.
            m_bHot = true;
            Invalidate();
        }

        protected override void OnMouseLeave(
            EventArgs pArgs)
        {
            base.OnMouseLeave(pArgs);
            if (m_bHot)
            {
                m_bHot = false;
                Invalidate();
            }
        }

        protected override void OnMouseMove(
            MouseEventArgs pArgs)
        {
            base.OnMouseMove(pArgs);

            // During a press, hot follows whether the pointer is inside the client rectangle,
            // which decides both the Pressed or Hot look and whether the release counts.
            if (m_bPushed)
            {
                Point p = pArgs.Location;
                Rectangle r = ClientRectangle;
                bool nw = r.Contains(p);
                if (nw != m_bHot)
                {
                    m_bHot = nw;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseDown(
            MouseEventArgs pArgs)
        {
            base.OnMouseDown(pArgs);
            // Focus is taken on press so the focus rectangle appears and later Space keys reach
            // this control; any mouse button sets pushed.
            Focus();

            m_bPushed = true;
            Invalidate();
        }

        protected override void OnMouseUp(
            MouseEventArgs pArgs)
        {
            base.OnMouseUp(pArgs);
            m_bPushed = false;

            bool changed = false;
            // The release counts only if the pointer is still hot. Check box style flips the flag;
            // radio style only sets it, so releasing on an already checked radio reports no
            // change.
            if (m_bHot)
            {
                if (m_style == CheckBoxStyle_t.checkBox)
                {
                    m_bChecked = !m_bChecked;
                    changed = true;
                }
                else
                {
                    changed = m_bChecked == false;
                    m_bChecked = true;
                }
            }
            // The flag is updated before OnCheckedChanged_ runs, so handlers reading Checked see
            // the new value.
            Invalidate();

            if (changed)
            {
                OnCheckedChanged_(true);
            }
        }

        protected override void OnEnabledChanged(EventArgs pArgs)
        {
            base.OnEnabledChanged(pArgs);
            // Repaints so the glyph switches between its Disabled and enabled states.
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs pArgs)
        {
            base.OnKeyDown(pArgs);

            // KeyData must equal Keys.Space exactly, so Shift+Space is ignored; the pushed guard
            // stops key auto-repeat from repainting again.
            if (pArgs.KeyData == Keys.Space && !m_bPushed)
            {
                m_bPushed = true;
                Invalidate();
            }
        }

        protected override void OnKeyUp(KeyEventArgs pArgs)
        {
            base.OnKeyUp(pArgs);

            // Completes only a press that set pushed, with the same toggle or set rules as
            // OnMouseUp but no hot check.
            if (pArgs.KeyData == Keys.Space && m_bPushed)
            {
                m_bPushed = false;
                bool changed;
                if (m_style == CheckBoxStyle_t.checkBox)
                {
                    m_bChecked = !m_bChecked;
                    changed = true;
                }
                else
                {
                    changed = m_bChecked == false;
                    m_bChecked = true;
                }
                Invalidate();
                if (changed)
                {
                    OnCheckedChanged_(true);
                }
            }
        }

        protected override void OnGotFocus(EventArgs pArgs)
        {
            base.OnGotFocus(pArgs);

            // Repaints so the focus rectangle is drawn or erased.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs pArgs)
        {
            base.OnLostFocus(pArgs);

            Invalidate();
        }


        // --------------------------------------------------------------------------------
        // Private ------------------------------------------------------------------------

        // ================================================================================
        private bool m_bChecked;
        /// <summary>
        /// True while the pointer counts as over the control: set on enter, cleared on leave,
        /// recomputed from position during a press.
        /// </summary>
        private bool m_bHot;
        /// <summary>
        /// True between a mouse press or Space key down and the matching release.
        /// </summary>
        private bool m_bPushed;

        // --------------------------------------------------------------------------------
        private CheckBoxStyle_t m_style;
    }
}
