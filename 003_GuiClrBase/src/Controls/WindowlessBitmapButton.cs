/*
 * Draws a clickable image straight onto a parent control, with no window of its own for the
 * button. The constructor hooks the parent's mouse and paint events, and Destruct_ unhooks them.
 * Moving the mouse over the normal image's rectangle sets a hot flag, which makes the next parent
 * repaint use the hot image and attaches the tooltip text. A mouse press while hot raises Click.
 * Every state change invalidates the whole parent, and the paint handler draws from Location, the
 * hot flag and the two images.
 */
using GuiClr.Base.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    public class WindowlessBitmapButton : IButtonControl, IDisposable
    {
        // Members
        private Control m_pParent;
        private Point m_location;
        /// <summary>
        /// True while the pointer is inside the normal image's rectangle. Only mouse moves set it,
        /// and leaving or hiding clears it. It picks which image is painted and gates Click on
        /// mouse press.
        /// </summary>
        private bool m_bHot;
        private bool m_bVisible;
        private Image m_pNormal;
        private Image m_pHot;
        private string m_pToolTipText;
        /// <summary>
        /// Rebuilt on each change of hot state and passed to gui_clr.kill on such changes, on hide
        /// and in Destruct_.
        /// </summary>
        private ToolTip m_pToolTip;
        private DialogResult m_dialogResult;



        // Constructor
        public WindowlessBitmapButton(Control pParent)
        {
            m_pParent = pParent;
            m_bHot = false;
            m_bVisible = true;
            m_dialogResult = DialogResult.None;

            // Register events
            m_pParent.MouseLeave += new EventHandler(OnMouseLeave_);
            m_pParent.MouseDown += new MouseEventHandler(OnMouseDown_);
            m_pParent.MouseMove += new MouseEventHandler(OnMouseMove_);
            m_pParent.Paint += new PaintEventHandler(OnPaint_);
        }



        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }



        // Events
        public event VoidHandler Click;



        // Properties
        public Point Location
        {
            get
            {
                return m_location;
            }
            set
            {
                // Assigning the current value again does not invalidate the parent.
                if (m_location != value)
                {
                    m_location = value;
                    m_pParent.Invalidate();
                }
            }
        }

        public Image Normal
        {
            get
            {
                return m_pNormal;
            }
            set
            {
                m_pNormal = value;
                m_pParent.Invalidate();
            }
        }

        public Image Hot
        {
            get
            {
                return m_pHot;
            }
            set
            {
                m_pHot = value;
                m_pParent.Invalidate();
            }
        }

        public bool Visible
        {
            set
            {
                if (value != m_bVisible)
                {
                    m_bVisible = value;

                    // Hiding also drops the hot state and tooltip, so a press cannot raise Click
                    // until the pointer moves over the shown button again.
                    if (!value)
                    {
                        m_bHot = false;
                        gui_clr.kill(ref m_pToolTip);
                    }
                    m_pParent.Invalidate();
                }
            }
            get
            {
                return m_bVisible;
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
            // Raises Click directly, without the hot and visible checks that the mouse path
            // applies.
            Click?.Invoke();
        }



        // Event handlers
        private void OnMouseLeave_(object sender, EventArgs e)
        {
            if (m_bHot)
            {
                m_bHot = false;
                m_pParent.Invalidate();
            }
        }

        private void OnMouseDown_(object sender, MouseEventArgs e)
        {
            // Fires on the press itself, with any mouse button, and only when the last mouse move
            // left the button hot.
            if (m_bHot && m_bVisible)
            {
                Click?.Invoke();
            }
        }

        private void OnMouseMove_(object sender, MouseEventArgs e)
        {
            // Without a normal image there is no hit area, so the button never becomes hot.
            if (m_bVisible && !gui_clr.isnull(ref m_pNormal))
            {
                // The hit area always has the normal image's size, even when the hot image
                // differs. For Location (10,10) and a 32x32 image, x and y from 10 to 41 count,
                // because Contains excludes the right and bottom edges.
                Rectangle pBounds = new Rectangle(m_location, m_pNormal.Size);
                bool bIsHot = pBounds.Contains(e.Location);

                if (m_bHot != bIsHot)
                {
                    m_bHot = bIsHot;
                    m_pParent.Invalidate();

                    // The old tooltip is dropped on every transition. A new one is attached to the
                    // parent only when entering the hot state with non-empty text.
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
            Graphics pGraphics = null;
            Image pImage = null;

            if (m_bVisible)
            {
                pGraphics = e.Graphics;
                if (!gui_clr.isnull(ref pGraphics))
                {
                    // If the button is hot but Hot is null, nothing is drawn for it.
                    pImage = m_bHot ? m_pHot : m_pNormal;
                    if (!gui_clr.isnull(ref pImage))
                    {
                        // Source and destination share the image's size, so the image is drawn
                        // unscaled at Location.
                        Rectangle pSource = new Rectangle(0, 0, pImage.Width, pImage.Height);
                        Rectangle pDest = new Rectangle(m_location, pImage.Size);
                        pGraphics.DrawImage(pImage, pDest, pSource, GraphicsUnit.Pixel);
                    }
                }
            }
        }



        // Privates
        private void Destruct_()
        {
            gui_clr.kill(ref m_pToolTip);

            // Unregister events
            m_pParent.MouseLeave -= new EventHandler(OnMouseLeave_);
            // Each removal builds a new delegate. Delegate equality by target and method lets it
            // detach the handler added in the constructor.
            m_pParent.MouseDown -= new MouseEventHandler(OnMouseDown_);
            m_pParent.MouseMove -= new MouseEventHandler(OnMouseMove_);
            m_pParent.Paint -= new PaintEventHandler(OnPaint_);
        }



        // IDisposable implementation
        ~WindowlessBitmapButton()
        {
            Dispose(false);
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            // The explicit and finalizer paths run the same teardown, and bDisposing is not
            // consulted.
            Destruct_();
        }
    }
}
