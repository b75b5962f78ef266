using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A label that wraps its text, can show a bold title above it and an image (or a control such
    /// as a Spinner, in the image's place) beside it, and can size itself to its content. Button
    /// and CheckBox draw their face in DrawBackground_ and the text over it.
    /// </summary>
    public class Label : Control
    {
        private readonly LabelRenderer m_renderer = new LabelRenderer();
        private Control m_imageControl;

        public Label()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            m_renderer.Font = Font;
            m_renderer.ForeColor = ForeColor;
        }

        public string Title
        {
            get => m_renderer.Title;
            set
            {
                m_renderer.Title = value;
                ContentChanged_();
            }
        }

        public double TitleScale
        {
            get => m_renderer.TitleScale;
            set
            {
                m_renderer.TitleScale = value;
                ContentChanged_();
            }
        }

        public StringAlignment TextAlignment
        {
            get => m_renderer.TextAlignment;
            set
            {
                m_renderer.TextAlignment = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get => m_renderer.Image;
            set
            {
                m_renderer.Image = value;
                ContentChanged_();
            }
        }

        /// <summary>
        /// A child control shown where the image goes (its size is the room kept for it).
        /// </summary>
        public Control ImageControl
        {
            get => m_imageControl;
            set
            {
                if (m_imageControl != null)
                    Controls.Remove(m_imageControl);
                m_imageControl = value;
                m_renderer.ImageSize = value?.Size ?? Size.Empty;
                if (value != null)
                    Controls.Add(value);
                ContentChanged_();
            }
        }

        public ContentAlignment Alignment
        {
            get => m_renderer.Alignment;
            set
            {
                m_renderer.Alignment = value;
                ContentChanged_();
            }
        }

        /// <summary>
        /// The same setting as Alignment, under the name WinForms labels use.
        /// </summary>
        public ContentAlignment TextAlign
        {
            get => Alignment;
            set => Alignment = value;
        }

        public TextImageRelation TextImageRelation
        {
            get => m_renderer.TextImageRelation;
            set
            {
                m_renderer.TextImageRelation = value;
                ContentChanged_();
            }
        }

        /// <summary>
        /// Keeps the width and takes the height the wrapped content needs at that width.
        /// </summary>
        public void ResizeToWidth(int width)
        {
            Size = new Size(width, m_renderer.GetPreferredSize(width).Height);
        }

        /// <summary>
        /// Shrinks or grows to the content, wrapping at the current width.
        /// </summary>
        public void ResizeToMaxWidth()
        {
            ResizeToMaxWidth(Width);
        }

        /// <summary>
        /// Takes the content's size, wrapping the text at maxWidth.
        /// </summary>
        public void ResizeToMaxWidth(int maxWidth)
        {
            Size preferred = m_renderer.GetPreferredSize(maxWidth);
            Size = new Size(Math.Min(preferred.Width, maxWidth), preferred.Height);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return m_renderer.GetPreferredSize(proposedSize.Width > 0 ? proposedSize.Width : int.MaxValue);
        }

        /// <summary>
        /// The background itself is painted by OnPaintBackground; subclasses draw over it here,
        /// under the text.
        /// </summary>
        protected virtual void DrawBackground_(Graphics pGraphics)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawBackground_(e.Graphics);
            m_renderer.Draw(e.Graphics);
            base.OnPaint(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            m_renderer.Text = Text;
            ContentChanged_();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            m_renderer.Font = Font;
            ContentChanged_();
            base.OnFontChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            m_renderer.ForeColor = ForeColor;
            Invalidate();
            base.OnForeColorChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            ContentChanged_();
            base.OnPaddingChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            m_renderer.Enabled = Enabled;
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnResize(EventArgs e)
        {
            ContentChanged_();
            base.OnResize(e);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
                m_renderer.Dispose();
            base.Dispose(bDisposing);
        }

        private void ContentChanged_()
        {
            m_renderer.Padding = Padding;
            m_renderer.Bounds = ClientRectangle;
            if (m_imageControl != null)
                m_imageControl.Location = m_renderer.ImageBounds.Location;
            Invalidate();
        }
    }
}
