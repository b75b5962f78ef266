/*
 * A width-by-height editor made of two text boxes, an "x" label and a drop-down button whose
 * context menu can hold ResolutionMenuItem entries. Typed values are parsed and clamped when a box
 * validates, and a chosen menu item is copied in directly. Either path updates the current width
 * and height and raises ValueChanged only when a value actually changes. OnResize lays the four
 * child controls out in a row, and the control starts disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{

    public partial class ResolutionControl : Control
    {
        /// <summary>
        /// Every size value starts at zero and the ratio starts at 1.
        /// </summary>
        public ResolutionControl()
        {
            m_ratio = 1.0;
            m_defaultWidth  = 0;
            m_defaultHeight = 0;
            m_currentWidth  = 0;
            m_currentHeight = 0;

            Construct_();
        }

        /// <summary>
        /// The current width, changed only by box validation or a menu selection.
        /// </summary>
        public uint WidthValue
        {
            get
            {
                return m_currentWidth;
            }
        }

        public uint HeightValue
        {
            get
            {
                return m_currentHeight;
            }
        }

        public uint DefaultWidthValue
        {
            get
            {
                return m_defaultWidth;
            }
        }

        public uint DefaultHeightValue
        {
            get
            {
                return m_defaultHeight;
            }
        }

        /// <summary>
        /// Forces aspect ratio maintenance of the supplied width/height values.
        /// </summary>
        public unsafe void SetAspectRatio(uint* width, uint* height)
        {
            double x, y, z;
            x = *width;
            z =  *height;
            // y holds width over height, and x is then reused for the target ratio. Whichever side
            // makes the shape too wide or too tall is shrunk. Example with ratio 1: 800 by 600
            // gives y 1.33, which is above 1, so width becomes 600. A zero height makes y infinite
            // and sets width to 0. Zero by zero gives NaN, both comparisons fail and nothing
            // changes.
            y = x / z;
            x = m_ratio;

            // The cast to uint truncates the result.
            if (y < x)
            {
                *height = (uint)(*width / x);
            }
            else if (y > x)
            {
                *width  = (uint)(x * *height);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // The drop button takes a fixed 15-pixel strip on the right. The rest is split into
            // 45% width box, 10% label and 45% height box, each truncated. Example: a 100-wide
            // control leaves 85, giving boxes of 38 and a label of 8, with one pixel unused at the
            // right.
            Size parentSize = ClientSize;

            Point location  = new Point(parentSize.Width - 15, 0);
            m_pDropButton.Location = location;

            Size size      = new Size(15, parentSize.Height);
            m_pDropButton.Size     = size;

            parentSize.Width -= 15;

            int xBoxWidth = (int)(parentSize.Width * 0.45);
            int xLabelWidth = (int)(parentSize.Width * 0.1);

            location       = new Point(0, 0);
            m_pWidthBox.Location = location;

            size          = new Size(xBoxWidth, parentSize.Height);
            m_pWidthBox.Size     = size;

            // Each control is placed at the previous one's right edge, so the row follows the
            // truncated widths.
            Rectangle rect = m_pWidthBox.Bounds;

            location       = new Point(rect.Right, 0);
            m_pXLabel.Location = location;

            size          = new Size(xLabelWidth, parentSize.Height);
            m_pXLabel.Size     = size;

            rect          = m_pXLabel.Bounds;

            location       = new Point(rect.Right, 0);
            m_pHeightBox.Location = location;

            size          = new Size(xBoxWidth, parentSize.Height);
            m_pHeightBox.Size     = size;
        }

        public event EventHandler   ValueChanged;

        // Construct_
        void Construct_()
        {
            m_pWidthBox  = new TextBox();
            m_pHeightBox = new TextBox();
            m_pXLabel    = new Label();
            m_pXLabel.Text = "x";
            m_pXLabel.TextAlign = ContentAlignment.BottomCenter;

            m_pDropButton      = new DropDownButton();
            m_pMenuStrip       = new ContextMenuStrip();

            // The menu is attached to the drop button as its context menu, and its item clicks are
            // handled by OnMenuItemClicked_.
            m_pDropButton.ContextMenuStrip = m_pMenuStrip;

            m_pMenuStrip.ItemClicked  +=            OnMenuItemClicked_;

            // Values are committed when a box validates, typically when focus leaves it.
            m_pWidthBox.Validating    +=            OnWidthValidating_;
            m_pHeightBox.Validating   +=            OnHeightValidating_;

            Controls.Add(m_pWidthBox);
            Controls.Add(m_pXLabel);
            Controls.Add(m_pHeightBox);
            Controls.Add(m_pDropButton);

            // Setting Size raises a resize, so all child controls must already exist for OnResize
            // to use them. The height follows the text box's default height.
            Size            = new Size(100, m_pWidthBox.Height);

            Enabled         = false;
        }

        // Destruct_
        void Destruct_()
        {
            // Each child is null-checked and set to null after disposal, so a second call does
            // nothing.
            if (m_pWidthBox != null)
            {
                m_pWidthBox.Dispose();
                m_pWidthBox = null;
            }
            if (m_pHeightBox != null)
            {
                m_pHeightBox.Dispose();
                m_pHeightBox = null;
            }
            if (m_pXLabel != null)
            {
                m_pXLabel.Dispose();
                m_pXLabel = null;
            }
            if (m_pDropButton != null)
            {
                m_pDropButton.Dispose();
                m_pDropButton = null;
            }
            if (m_pMenuStrip != null)
            {
                m_pMenuStrip.Dispose();
                m_pMenuStrip = null;
            }
        }

        // ValidateWidthBounds_
        unsafe void ValidateWidthBounds_(uint* width)
        {
            // Clamps to the range from 320 to an upper bound, which is the default width when
            // nonzero and 8192 otherwise. With no default, 100 becomes 320 and 10000 becomes 8192.
            // Min is applied last, so a default below 320 wins over the minimum.
            uint maxDimension  = m_defaultWidth != 0 ? m_defaultWidth : 8192;
            uint minDimension  = 320;
            uint w             = (uint)Math.Max(*width, minDimension);
            *width             = w;
            *width             = (uint)Math.Min(w, maxDimension);
        }

        // ValidateHeightBounds_
        unsafe void ValidateHeightBounds_(uint* height)
        {
            // Works like the width clamp, with a minimum of 120 and the default height as the
            // upper bound.
            uint maxDimension  = m_defaultHeight != 0 ? m_defaultHeight : 8192;
            uint minDimension  = 120;
            uint h             = (uint)Math.Max(*height, minDimension);
            *height            = h;
            *height            = (uint)Math.Min(h, maxDimension);
        }

        // ValidateWidth_
        /// <summary>
        /// Reads the width box: text that is no number is put back to the current width, a number
        /// is brought within bounds and written back. True when the width changed (ValueChanged
        /// is raised then).
        /// </summary>
        unsafe bool ValidateWidth_()
        {
            uint width;
            // TryParse fails for empty text, signs, fractions and numbers above uint.MaxValue. All
            // of these restore the current width.
            if (!uint.TryParse(m_pWidthBox.Text, out width))
            {
                m_pWidthBox.Text = m_currentWidth.ToString();
                return false;
            }
            ValidateWidthBounds_(&width);
            // The clamped value is written back so the box shows what was accepted.
            m_pWidthBox.Text = width.ToString();
            // No event is raised when the clamped value equals the current one.
            if (width == m_currentWidth)
            {
                return false;
            }
            m_currentWidth = width;
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
            return true;
        }

        // ValidateHeight_
        unsafe bool ValidateHeight_()
        {
            uint height;
            // Works like ValidateWidth_, for the height box and the height bounds.
            if (!uint.TryParse(m_pHeightBox.Text, out height))
            {
                m_pHeightBox.Text = m_currentHeight.ToString();
                return false;
            }
            ValidateHeightBounds_(&height);
            m_pHeightBox.Text = height.ToString();
            if (height == m_currentHeight)
            {
                return false;
            }
            m_currentHeight = height;
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
            return true;
        }

        // OnWidthValidating_
        void OnWidthValidating_(object sender, CancelEventArgs e)
        {
            // When the width changes, the height box is validated too, which can raise
            // ValueChanged a second time. An unchanged width leaves the height box alone. e.Cancel
            // is never set, so focus is never held in the box.
            if (ValidateWidth_())
            {
                ValidateHeight_();
            }
        }

        // OnHeightValidating_
        void OnHeightValidating_(object sender, CancelEventArgs e)
        {
            // The same pairing in reverse: a changed height also validates the width box.
            if (ValidateHeight_())
            {
                ValidateWidth_();
            }
        }

        // OnMenuItemClicked_
        void OnMenuItemClicked_(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items that are not ResolutionMenuItem are ignored.
            ResolutionMenuItem pItem = e.ClickedItem as ResolutionMenuItem;
            if (pItem != null)
            {
                // Menu values are taken as the item holds them, without the bounds clamp. The
                // event fires only if either dimension differs.
                if (m_currentWidth != pItem.WidthValue || m_currentHeight != pItem.HeightValue)
                {
                    m_currentWidth = pItem.WidthValue;
                    m_currentHeight = pItem.HeightValue;
                    m_pWidthBox.Text = pItem.WidthValue.ToString();
                    m_pHeightBox.Text = pItem.HeightValue.ToString();

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, null);
                    }
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Destruct_ runs on both paths before base disposal, releasing the child controls and the
        /// menu.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                Destruct_();
                base.Dispose(true);
            }
            else
            {
                Destruct_();
                base.Dispose(false);
            }
        }

        #endregion

        TextBox             m_pWidthBox;
        TextBox             m_pHeightBox;
        Label               m_pXLabel;
        DropDownButton      m_pDropButton;
        ContextMenuStrip    m_pMenuStrip;
        /// <summary>
        /// The target width-to-height ratio for SetAspectRatio, set to 1 by the constructor.
        /// </summary>
        double              m_ratio;
        /// <summary>
        /// Upper bounds for the clamps, where zero selects the 8192 fallback.
        /// </summary>
        uint                m_defaultWidth;
        uint                m_defaultHeight;
        uint                m_currentWidth;
        uint                m_currentHeight;

    }

    /// <summary>
    /// Provides a <see cref="ToolStripMenuItem"/> containing an overridden
    /// resolution display format, and the wrapped width and height.
    /// </summary>
    class ResolutionMenuItem : ToolStripMenuItem, IComparable<ResolutionMenuItem>
	{
        protected uint m_width;
        protected uint m_height;

        /// <summary>
        /// Constructs the object with the supplied width and height values.
        /// </summary>
        public ResolutionMenuItem(uint width, uint height)
		{
            m_width  = width;
            m_height = height;

            // The menu text is the two values joined by "x", for example 1024x768.
            Text     = width.ToString() + 'x' + height.ToString();
		}

        /// <summary>
        /// The wrapped width.
        /// </summary>
        public uint WidthValue
        {
            get
            {
                return m_width;
            }
        }

        /// <summary>
        /// The wrapped height.
        /// </summary>
        public uint HeightValue
        {
            get
            {
                return m_height;
            }
        }

        /// <summary>
        /// Simple comparison of the wrapped width.
        /// </summary>
        public virtual int CompareTo(ResolutionMenuItem pOther)
        {
            // Equal widths compare as equal whatever the heights. A smaller width returns 1 and a
            // larger one -1, so sorting puts wider resolutions first.
            if (m_width == pOther.WidthValue)
            {
                return 0;
            }

            int polarity = -1;
            if(m_width <= pOther.WidthValue)
            {
                polarity *= -1;
            }
            return polarity;
        }
	}

}
