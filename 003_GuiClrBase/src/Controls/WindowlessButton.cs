/*
 * Turns a label renderer into a push button that lives inside a parent control without a window of
 * its own. It is driven by the parent's mouse, paint and enabled-changed events, which the
 * constructor hooks and Destruct_ unhooks. Mouse moves over Bounds set the hot state and tooltip,
 * a press while hot sets the pushed state, and a release while hot raises Click. Each change
 * invalidates the parent. The paint pass raises BackgroundPaint, draws a themed frame when a
 * border applies, then has the base draw the text.
 */
using GuiClr.Base.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace GuiClr.Base.Controls
{
    public class WindowlessButton : LabelRenderer, IButtonControl
    {
        // Members
        private Control m_pParent;
        /// <summary>
        /// Set by mouse moves inside Bounds while the button is visible and enabled. It alone
        /// decides whether a release raises Click.
        /// </summary>
        private bool m_bHot;
        /// <summary>
        /// Only affects painting. A press while hot sets it, and any release over the parent clears
        /// it.
        /// </summary>
        private bool m_bPushed;
        private bool m_bDrawBorder;
        /// <summary>
        /// With this default of true and DrawBorder false, the frame shows only while hovering.
        /// </summary>
        private bool m_bDrawHotBorder;
        private bool m_bVisible;
        private string m_pToolTipText;
        private ToolTip m_pToolTip;
        private DialogResult m_dialogResult;



        // Constructor
        public WindowlessButton(Control pParent)
        {
            m_pParent = pParent;
            m_bHot = false;
            m_bPushed = false;
            m_bDrawBorder = false;
            m_bDrawHotBorder = true;
            m_bVisible = true;
            m_dialogResult = DialogResult.None;

            // If any hook-up or the Padding assignment throws, the finally block disposes the base
            // before the exception leaves the constructor.
            bool bSuccess = false;
            try
            {
                // Register events
                m_pParent.MouseLeave += new EventHandler(OnMouseLeave_);
                m_pParent.MouseDown += new MouseEventHandler(OnMouseDown_);
                m_pParent.MouseUp += new MouseEventHandler(OnMouseUp_);
                m_pParent.MouseMove += new MouseEventHandler(OnMouseMove_);
                m_pParent.Paint += new PaintEventHandler(OnPaint_);
                m_pParent.EnabledChanged += new EventHandler(OnParentEnabledChanged_);

                // Default padding
                Padding = new Padding(10, 0, 10, 0);

                // Success!
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }



        // Events
        public event VoidHandler Click;
        /// <summary>
        /// Raised at the start of every visible paint, before the frame and text, so subscribers
        /// can fill the area behind the button.
        /// </summary>
        public event PaintEventHandler BackgroundPaint;



        // Properties
        public bool DrawBorder
        {
            set
            {
                if (m_bDrawBorder != value)
                {
                    m_bDrawBorder = value;
                    m_pParent.Invalidate();
                }
            }
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bDrawBorder;
            }
        }

        public bool DrawHotBorder
        {
            set
            {
                if (m_bDrawHotBorder != value)
                {
                    m_bDrawHotBorder = value;
                    m_pParent.Invalidate();
                }
            }
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bDrawHotBorder;
            }
        }

        public bool Visible
        {
            set
            {
                if (value != m_bVisible)
                {
                    m_bVisible = value;

                    // Hiding resets hot and pushed, so the button neither paints pressed nor
                    // raises Click on a later release until the pointer moves over it again.
                    if (!value)
                    {
                        m_bHot = false;
                        m_bPushed = false;
                        gui_clr.kill(ref m_pToolTip);
                    }
                    m_pParent.Invalidate();
                }
            }
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bVisible;
            }
        }

        public bool Hot
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bHot;
            }
        }

        public bool Pressed
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bPushed;
            }
        }

        public string ToolTip
        {
            get
            {
                return m_pToolTipText;
            }
            set
            {
                m_pToolTipText = value;
            }
        }



        // IButtonControl methods
        public virtual DialogResult DialogResult
        {
            get
            {
                return m_dialogResult;
            }
            set
            {
                m_dialogResult = value;
            }
        }

        public virtual void NotifyDefault([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
        {
        }

        public virtual void PerformClick()
        {
            // Raises Click without the hot, visible or enabled checks of the mouse path.
            Click?.Invoke();
        }



        // Event handlers
        protected override void OnEnabledChanged_()
        {
            // Clearing hot while disabled also keeps a pending release from raising Click. Mouse
            // moves cannot set it again until Enabled is back on.
            if (!Enabled)
            {
                m_bHot = false;
                m_bPushed = false;
            }
            m_pParent.Invalidate();
        }

        private void OnMouseLeave_(object sender, EventArgs e)
        {
            if (m_bHot)
            {
                m_bHot = false;
                m_pParent.Invalidate();
                // Leaving the parent drops the tooltip as well as the hot state.
                gui_clr.kill(ref m_pToolTip);
            }
        }

        private void OnMouseDown_(object sender, MouseEventArgs e)
        {
            // A press outside the button, or while it is hidden, leaves the pushed state
            // untouched.
            if (m_bHot && m_bVisible)
            {
                m_bPushed = true;
                m_pParent.Invalidate();
            }
        }

        private void OnMouseUp_(object sender, MouseEventArgs e)
        {
            // The click decision uses the hot state at release. Pushed is cleared on every release
            // over the parent, wherever the press began.
            bool bClick = m_bHot;
            m_bPushed = false;
            m_pParent.Invalidate();

            // Execute Click
            if (bClick)
            {
                Click?.Invoke();
            }
        }

        private void OnMouseMove_(object sender, MouseEventArgs e)
        {
            if (m_bVisible && Enabled)
            {
                // Bounds comes from the base renderer. The hot state changes only when the pointer
                // crosses its edge, so the tooltip is rebuilt once per entry, not on every move.
                bool bIsHot = Bounds.Contains(e.Location);
                if (m_bHot != bIsHot)
                {
                    m_bHot = bIsHot;
                    m_pParent.Invalidate();

                    gui_clr.kill(ref m_pToolTip);
                    if (bIsHot && !string.IsNullOrEmpty(m_pToolTipText))
                    {
                        m_pToolTip = new ToolTip();
                        m_pToolTip.SetToolTip(m_pParent, m_pToolTipText);
                    }
                }
            }
        }

        private void OnPaint_(object sender, PaintEventArgs e)
        {
            PushButtonState eState;

            Graphics pGraphics = null;
            if (m_bVisible)
            {
                pGraphics = e.Graphics;

                // Draw background
                BackgroundPaint?.Invoke(this, e);
                if (!gui_clr.isnull(ref pGraphics))
                {
                    bool bHot = m_bHot;
                    // A frame is drawn when DrawBorder is set, or while hot when DrawHotBorder is
                    // set. Otherwise only the text is drawn.
                    if ((bHot && m_bDrawHotBorder) || m_bDrawBorder)
                    {
                        // Later assignments override earlier ones, so the precedence is Disabled,
                        // then Pressed, then Hot, then Normal. For example, hot and pushed while
                        // enabled gives Pressed, and any state while disabled gives Disabled.
                        eState = PushButtonState.Normal;
                        eState = bHot ? PushButtonState.Hot : eState;
                        eState = m_bPushed ? PushButtonState.Pressed : eState;
                        eState = Enabled ? eState : PushButtonState.Disabled;

                        ButtonRenderer.DrawButton(pGraphics, Bounds, eState);
                    }

                    // Draw text
                    Draw(pGraphics);
                }
            }
        }

        private void OnParentEnabledChanged_(object sender, EventArgs e)
        {
            // The comparison skips the assignment when the two values already agree.
            if (Enabled != m_pParent.Enabled)
            {
                // Copies the parent's Enabled into the base renderer's Enabled, which the paint
                // and mouse-move handlers read.
                Enabled = m_pParent.Enabled;
            }
        }



        // Privates
        private void Destruct_()
        {
            gui_clr.kill(ref m_pToolTip);

            // Unregister events
            m_pParent.MouseLeave -= new EventHandler(OnMouseLeave_);
            m_pParent.MouseDown -= new MouseEventHandler(OnMouseDown_);
            m_pParent.MouseUp -= new MouseEventHandler(OnMouseUp_);
            m_pParent.MouseMove -= new MouseEventHandler(OnMouseMove_);
            m_pParent.Paint -= new PaintEventHandler(OnPaint_);
            m_pParent.EnabledChanged -= new EventHandler(OnParentEnabledChanged_);
        }



        // IDisposable implementation
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            // Both branches run Destruct_ first. The finally block makes sure the base dispose,
            // with the matching flag, still runs if unhooking throws.
            if (bDisposing)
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
