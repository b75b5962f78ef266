/*
 * Wraps one child control in a frame with a gradient caption bar that shows the child's text, a
 * thin border and an optional close button. The constructor hooks the panel's own size, focus and
 * mouse events and the child's text and size-limit events, and Destruct_ removes the child hooks
 * during disposal. Layout_ keeps the child inset 3 pixels from each edge below the caption.
 * RecalcMinMaxSize_ copies the child's size limits onto the panel with the same padding. Focus
 * changes switch the caption between the focused and passive system selection colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A grouping control that looks similar to Visual Studio's floating tool windows.
    /// </summary>
    public class DockablePanel : MinMaxSizeNotifyControl
    {
        /// <summary>
        /// Raised with no arguments when the close button is clicked, just before the panel hides
        /// itself.
        /// </summary>
        public event VoidHandler Close;

        /// <summary>
        /// The child is stored before Construct_ runs because construction reads its text and size
        /// limits and adds it to Controls.
        /// </summary>
        public DockablePanel(Control childControl)
        {
            m_pChildControl = childControl;
            m_bCanHide      = false;
            m_bHasFocus     = false;

            Construct_();
        }

        /// <summary>
        /// Write-only. Turning it on creates a close button in the caption wired to
        /// OnCloseClicked_, and turning it off disposes that button. It starts false, so there is
        /// no close button until it is set.
        /// </summary>
        public bool CanHide
        {
            set
            {
                // Setting the same value returns early, so an existing button is not recreated.
                if (value == m_bCanHide)
                {
                    return;
                }

                m_bCanHide = value;

                // Any old button is disposed before a new one can be made, so at most one exists.
                if (m_pCloseButton != null)
                {
                    m_pCloseButton.Dispose();
                    m_pCloseButton = null;
                }

                if (value)
                {
                    m_pCloseButton          = new CaptionButton(this, CaptionButtonType.Close, Globals.s_knCaptionSize, 0);
                    m_pCloseButton.Clicked += OnCloseClicked_;
                }

                // Repaints so the caption shows the added or removed button.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle textRect;
            LinearGradientBrush pBrush = null;

            // The gradient runs vertically from the selection background colour at the top to the
            // selection border colour at caption height. Each colour is chosen by whether the
            // panel currently holds focus.
            SystemColour_t gradientEndColourId   = m_bHasFocus ? SystemColour_t.SelectionBorderFocus :
                                                                 SystemColour_t.SelectionBorderPassive;
            Color gradientEndColour              = ColourHelper.GetSystemColour(gradientEndColourId);
            SystemColour_t gradientBeginColourId = m_bHasFocus ? SystemColour_t.SelectionBackgroundFocus :
                                                                 SystemColour_t.SelectionBackgroundPassive;
            Color gradientBeginColour            = ColourHelper.GetSystemColour(gradientBeginColourId);

            try
            {
                Point gradientBegin = new Point(0, 0);
                Point gradientEnd   = new Point(0, Globals.s_knCaptionSize);
                pBrush              = new LinearGradientBrush(gradientBegin, gradientEnd, gradientBeginColour, gradientEndColour);

                Size size           = ClientSize;
                // One less than the client size because DrawLine includes both endpoints. With a
                // 200x150 client the border lines run to x 199 and y 149, the last visible pixels.
                Rectangle bounds    = new Rectangle(0, 0, size.Width - 1, size.Height - 1);

                Rectangle captionRect = new Rectangle(0, 0, size.Width, Globals.s_knCaptionSize);
                textRect              = captionRect;
                // Keeps the text 3 pixels from both ends of the caption.
                textRect.Inflate(-3, 0);

                e.Graphics.FillRectangle(pBrush, captionRect);

                SystemColour_t systemColId = m_bHasFocus ? SystemColour_t.SelectionTextFocus : SystemColour_t.SelectionTextPassive;
                Color foreColor            = ColourHelper.GetSystemColour(systemColId);

                // Draws on a single line, vertically centred, with ampersands shown literally and
                // an ellipsis when the text is too long.
                TextRenderer.DrawText(e.Graphics, Text, Font, textRect, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);

                // Dark top and left edges with light right and bottom edges give the frame an
                // inset look.
                e.Graphics.DrawLine(SystemPens.ControlDark,  bounds.Left,  bounds.Top,    bounds.Right, bounds.Top);
                e.Graphics.DrawLine(SystemPens.ControlDark,  bounds.Left,  bounds.Top,    bounds.Left,  bounds.Bottom);
                e.Graphics.DrawLine(SystemPens.ControlLight, bounds.Right, bounds.Top,    bounds.Right, bounds.Bottom);
                e.Graphics.DrawLine(SystemPens.ControlLight, bounds.Left,  bounds.Bottom, bounds.Right, bounds.Bottom);

                // Called after the custom drawing, so Paint handlers draw on top of it.
                base.OnPaint(e);
            }
            finally
            {
                // The brush is disposed even if drawing throws.
                if (pBrush != null)
                {
                    pBrush.Dispose();
                    pBrush = null;
                }
            }
        }

        protected override void Dispose(bool bDisposing)
        {
            // Base disposal sits in finally, so it still runs if releasing the child hooks or the
            // close button throws.
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }

        // Construct_
        void Construct_()
        {
            // Double buffering, with all painting done in WM_PAINT, avoids flicker when the
            // gradient caption is redrawn on every resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            Text      = m_pChildControl.Text;
            Cursor    = Cursors.Arrow;

            SizeChanged += OnSizeChanged_;
            Enter       += OnEnter_;
            Leave       += OnLeave_;
            MouseDown   += OnMouseDown_;

            // Size limits are set before the child is added and laid out, so the panel starts no
            // smaller than the child's minimum plus the frame.
            RecalcMinMaxSize_();

            Controls.Add(m_pChildControl);

            m_pChildControl.TextChanged += OnControlTextChanged_;

            // Only children that report size-limit changes are tracked. For any other child the
            // limits are read once, here.
            if (m_pChildControl is MinMaxSizeNotifyControl)
            {
                MinMaxSizeNotifyControl pControl  = (MinMaxSizeNotifyControl)m_pChildControl;
                pControl.MinimumSizeChanged      += OnControlMinMaxSizeChanged_;
                pControl.MaximumSizeChanged      += OnControlMinMaxSizeChanged_;
            }

            // Positions the child for the current size. Later size changes go through
            // OnSizeChanged_.
            Layout_();
        }

        // Destruct_
        void Destruct_()
        {
            // Detaches the panel's handlers from the child so the child no longer calls back into
            // the panel being disposed.
            m_pChildControl.TextChanged -= OnControlTextChanged_;

            if (m_pChildControl is MinMaxSizeNotifyControl)
            {
                MinMaxSizeNotifyControl pControl  = (MinMaxSizeNotifyControl)m_pChildControl;
                pControl.MinimumSizeChanged      -= OnControlMinMaxSizeChanged_;
                pControl.MaximumSizeChanged      -= OnControlMinMaxSizeChanged_;
            }

            if (m_pCloseButton != null)
            {
                m_pCloseButton.Dispose();
                m_pCloseButton = null;
            }
        }

        // OnSizeChanged_
        void OnSizeChanged_(object sender, EventArgs e)
        {
            Layout_();
        }

        // OnEnter_
        void OnEnter_(object sender, EventArgs e)
        {
            // Only the first Enter after a Leave repaints, which avoids redundant invalidations.
            if (m_bHasFocus == false)
            {
                m_bHasFocus = true;
                Invalidate();
            }
        }

        // OnLeave_
        void OnLeave_(object sender, EventArgs e)
        {
            if (m_bHasFocus)
            {
                m_bHasFocus = false;
                Invalidate();
            }
        }

        // OnMouseDown_
        void OnMouseDown_(object sender, MouseEventArgs e)
        {
            // A click on the panel, such as on its caption, gives it focus. That raises Enter and
            // switches the caption to the focused colours.
            Focus();
        }

        // OnCloseClicked_
        void OnCloseClicked_(object sender, EventArgs e)
        {
            // Subscribers are told first, and the panel then hides itself whether or not anyone
            // listened.
            if (Close != null)
            {
                Close();
            }

            Visible = false;
        }

        // OnControlMinMaxSizeChanged_
        void OnControlMinMaxSizeChanged_(object sender, EventArgs e)
        {
            RecalcMinMaxSize_();
        }

        // OnControlTextChanged_
        void OnControlTextChanged_(object sender, EventArgs e)
        {
            // Keeps the panel caption in step with the child's text.
            Text = m_pChildControl.Text;
            Invalidate();
        }

        // Layout_
        void Layout_()
        {
            Size size;

            // Example with a caption size of 20: a 200x150 client gives the child 194x124 at
            // (3,23). That leaves 3 pixels on every side and below the caption.
            size      = ClientSize;
            size.Height -= Globals.s_knCaptionSize + 6;
            size.Width  -= 6;
            m_pChildControl.Size = size;

            Point location;
            location = new Point(3, Globals.s_knCaptionSize + 3);
            m_pChildControl.Location = location;

            // Refresh repaints at once instead of waiting for the next paint message.
            Refresh();
        }

        // RecalcMinMaxSize_
        void RecalcMinMaxSize_()
        {
            // The minimum is always padded, so a child minimum of 0x0 gives a panel minimum 6 wide
            // and the caption size plus 6 high.
            Size size = m_pChildControl.MinimumSize;
            {
                size.Height += Globals.s_knCaptionSize + 6;
                size.Width  +=                          6;
                MinimumSize  = size;
            }

            size = m_pChildControl.MaximumSize;
            // A zero dimension means no limit in Windows Forms, so only positive dimensions are
            // padded. When both are zero the panel's maximum is left as it is.
            if (size.Height > 0 || size.Width > 0)
            {
                if (size.Height > 0)
                {
                    size.Height += Globals.s_knCaptionSize + 6;
                }
                if (size.Width > 0)
                {
                    size.Width  +=                          6;
                }

                MaximumSize  = size;
            }
        }

        /// <summary>
        /// Held in Controls, so base disposal disposes it along with the other children.
        /// </summary>
        Control         m_pChildControl;
        bool            m_bCanHide;
        /// <summary>
        /// Set by Enter and Leave, and used to choose the caption colours.
        /// </summary>
        bool            m_bHasFocus;
        CaptionButton   m_pCloseButton;

    }

}
