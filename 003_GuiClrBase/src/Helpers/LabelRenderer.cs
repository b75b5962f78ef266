using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Helpers
{
    /// <summary>
    /// Lays out and draws a label's content inside Bounds: an optional bold title over the text,
    /// and an optional image placed beside, above or under it as TextImageRelation says. The whole
    /// block sits in the padded bounds as Alignment says and the text wraps at the width it has.
    /// Label draws itself with one; controls that paint several captions hold one each.
    /// </summary>
    public class LabelRenderer : IDisposable
    {
        private const int k_imageGap = 8;
        private const TextFormatFlags k_textFlags = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl;

        private string m_text = string.Empty;
        private string m_title;
        private Font m_font = Control.DefaultFont;
        private Font m_titleFont;
        private Color m_foreColor = SystemColors.ControlText;
        private Image m_image;
        private Size m_imageSize = Size.Empty;
        private ContentAlignment m_alignment = ContentAlignment.TopLeft;
        private TextImageRelation m_textImageRelation = TextImageRelation.ImageBeforeText;
        private Padding m_padding = Padding.Empty;
        private Rectangle m_bounds;
        private bool m_bEnabled = true;
        private double m_titleScale = 1.0;
        private StringAlignment m_textAlignment = StringAlignment.Near;

        public string Text { get => m_text; set => m_text = value ?? string.Empty; }

        /// <summary>
        /// Drawn in bold on its own line above the text; none when null or empty.
        /// </summary>
        public string Title { get => m_title; set => m_title = value; }

        public Font Font
        {
            get => m_font;
            set
            {
                m_font = value ?? Control.DefaultFont;
                m_titleFont?.Dispose();
                m_titleFont = null;
            }
        }

        /// <summary>
        /// The title's font size as a multiple of the text's.
        /// </summary>
        public double TitleScale
        {
            get => m_titleScale;
            set
            {
                m_titleScale = value;
                m_titleFont?.Dispose();
                m_titleFont = null;
            }
        }

        /// <summary>
        /// How the title and text lines sit across the text area (left, centred or right).
        /// </summary>
        public StringAlignment TextAlignment { get => m_textAlignment; set => m_textAlignment = value; }

        public Color ForeColor { get => m_foreColor; set => m_foreColor = value; }

        public Image Image { get => m_image; set => m_image = value; }

        /// <summary>
        /// Room kept for the image. When set (not empty) it replaces the image's own size and the
        /// image is not drawn: a control placed at ImageBounds shows in its place.
        /// </summary>
        public Size ImageSize { get => m_imageSize; set => m_imageSize = value; }

        public ContentAlignment Alignment { get => m_alignment; set => m_alignment = value; }

        public TextImageRelation TextImageRelation { get => m_textImageRelation; set => m_textImageRelation = value; }

        public Padding Padding { get => m_padding; set => m_padding = value; }

        public Rectangle Bounds { get => m_bounds; set => m_bounds = value; }

        public bool Enabled
        {
            get => m_bEnabled;
            set
            {
                if (m_bEnabled != value)
                {
                    m_bEnabled = value;
                    OnEnabledChanged_();
                }
            }
        }

        /// <summary>
        /// Where the image goes within the current Bounds; empty when there is none.
        /// </summary>
        public Rectangle ImageBounds
        {
            get
            {
                Layout_(out Rectangle imageRect, out _);
                return imageRect;
            }
        }

        /// <summary>
        /// The size the content needs, padding included, with the text wrapped at maxWidth (the
        /// whole width, padding included).
        /// </summary>
        public Size GetPreferredSize(int maxWidth)
        {
            Size image = ImageAreaSize_();
            bool bSideBySide = IsSideBySide_();
            int textMax = Math.Max(1, maxWidth - m_padding.Horizontal - (bSideBySide && !image.IsEmpty ? image.Width + k_imageGap : 0));
            Size text = MeasureText_(textMax);
            Size content = Combine_(image, text, bSideBySide);
            return new Size(content.Width + m_padding.Horizontal, content.Height + m_padding.Vertical);
        }

        public void Draw(Graphics pGraphics)
        {
            Layout_(out Rectangle imageRect, out Rectangle textRect);
            if (m_image != null && m_imageSize.IsEmpty && !imageRect.IsEmpty)
            {
                if (m_bEnabled)
                    pGraphics.DrawImage(m_image, imageRect);
                else
                    ControlPaint.DrawImageDisabled(pGraphics, m_image, imageRect.X, imageRect.Y, Color.Transparent);
            }

            Color colour = m_bEnabled ? m_foreColor : SystemColors.GrayText;
            TextFormatFlags flags = k_textFlags | (m_textAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                : m_textAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            if (!string.IsNullOrEmpty(m_title))
            {
                Size titleSize = TextRenderer.MeasureText(pGraphics, m_title, TitleFont_, new Size(textRect.Width, int.MaxValue), k_textFlags);
                TextRenderer.DrawText(pGraphics, m_title, TitleFont_, new Rectangle(textRect.X, textRect.Y, textRect.Width, titleSize.Height), colour, flags);
                textRect.Y += titleSize.Height;
                textRect.Height = Math.Max(0, textRect.Height - titleSize.Height);
            }
            if (m_text.Length > 0)
                TextRenderer.DrawText(pGraphics, m_text, m_font, textRect, colour, flags);
        }

        protected virtual void OnEnabledChanged_()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                m_titleFont?.Dispose();
                m_titleFont = null;
            }
        }

        private Font TitleFont_ => m_titleFont ?? (m_titleFont = new Font(m_font.FontFamily, (float)(m_font.Size * m_titleScale), FontStyle.Bold, m_font.Unit));

        private bool IsSideBySide_() => m_textImageRelation == TextImageRelation.ImageBeforeText || m_textImageRelation == TextImageRelation.TextBeforeImage;

        private Size ImageAreaSize_()
        {
            if (!m_imageSize.IsEmpty)
                return m_imageSize;
            return m_image?.Size ?? Size.Empty;
        }

        private Size MeasureText_(int maxWidth)
        {
            Size proposed = new Size(maxWidth, int.MaxValue);
            Size text = m_text.Length > 0 ? TextRenderer.MeasureText(m_text, m_font, proposed, k_textFlags) : Size.Empty;
            if (!string.IsNullOrEmpty(m_title))
            {
                Size title = TextRenderer.MeasureText(m_title, TitleFont_, proposed, k_textFlags);
                text = new Size(Math.Max(text.Width, title.Width), text.Height + title.Height);
            }
            return text;
        }

        private Size Combine_(Size image, Size text, bool bSideBySide)
        {
            if (image.IsEmpty)
                return text;
            if (text.IsEmpty)
                return image;
            if (m_textImageRelation == TextImageRelation.Overlay)
                return new Size(Math.Max(image.Width, text.Width), Math.Max(image.Height, text.Height));
            if (bSideBySide)
                return new Size(image.Width + k_imageGap + text.Width, Math.Max(image.Height, text.Height));
            return new Size(Math.Max(image.Width, text.Width), image.Height + k_imageGap + text.Height);
        }

        /// <summary>
        /// Places the content block in the padded bounds by Alignment, then splits it into the
        /// image and text rectangles.
        /// </summary>
        private void Layout_(out Rectangle imageRect, out Rectangle textRect)
        {
            Rectangle area = new Rectangle(m_bounds.X + m_padding.Left, m_bounds.Y + m_padding.Top,
                Math.Max(0, m_bounds.Width - m_padding.Horizontal), Math.Max(0, m_bounds.Height - m_padding.Vertical));
            Size image = ImageAreaSize_();
            bool bSideBySide = IsSideBySide_();
            bool bHasText = m_text.Length > 0 || !string.IsNullOrEmpty(m_title);
            int gap = !image.IsEmpty && bHasText && m_textImageRelation != TextImageRelation.Overlay ? k_imageGap : 0;
            int textMax = Math.Max(1, area.Width - (bSideBySide ? image.Width + gap : 0));
            Size text = bHasText ? MeasureText_(textMax) : Size.Empty;
            text.Width = Math.Min(text.Width, textMax);
            Size block = Combine_(image, text, bSideBySide);

            int x = area.X, y = area.Y;
            if ((m_alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x += (area.Width - block.Width) / 2;
            else if ((m_alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x += area.Width - block.Width;
            if ((m_alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y += (area.Height - block.Height) / 2;
            else if ((m_alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y += area.Height - block.Height;

            imageRect = Rectangle.Empty;
            textRect = new Rectangle(x, y, text.Width, Math.Max(text.Height, area.Bottom - y));
            if (image.IsEmpty)
                return;
            switch (m_textImageRelation)
            {
                case TextImageRelation.ImageBeforeText:
                    imageRect = new Rectangle(x, y + (block.Height - image.Height) / 2, image.Width, image.Height);
                    textRect.X = x + image.Width + gap;
                    break;
                case TextImageRelation.TextBeforeImage:
                    imageRect = new Rectangle(x + text.Width + gap, y + (block.Height - image.Height) / 2, image.Width, image.Height);
                    break;
                case TextImageRelation.ImageAboveText:
                    imageRect = new Rectangle(x + (block.Width - image.Width) / 2, y, image.Width, image.Height);
                    textRect.Y = y + image.Height + gap;
                    break;
                case TextImageRelation.TextAboveImage:
                    imageRect = new Rectangle(x + (block.Width - image.Width) / 2, y + text.Height + gap, image.Width, image.Height);
                    break;
                default:
                    imageRect = new Rectangle(x + (block.Width - image.Width) / 2, y + (block.Height - image.Height) / 2, image.Width, image.Height);
                    break;
            }
            textRect.Height = Math.Max(text.Height, area.Bottom - textRect.Y);
        }
    }
}
