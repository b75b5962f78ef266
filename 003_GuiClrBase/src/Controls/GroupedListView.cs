/*
 * Draws a list view as a rounded, filled panel with a small rounded title tab that shows the
 * control's Text across its top edge. DoLayout_ works out the tab rectangle, the body rectangle
 * and their two rounded paths from ClientSize, Text and Font, and runs again whenever the size or
 * text changes. OnPaint fills the body, lets the base list paint clipped to the body path, then
 * outlines the body and draws the tab over it. The body rectangle also feeds the ClientBounds_ and
 * ScrollBarBounds_ overrides.
 */
using GuiClr.Base.Helpers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    public class GroupedListView<ItemT> : ListView<ItemT>
        where ItemT : ListViewItem
    {
        #region Members

        /// <summary>
        /// Tab area in client pixels, set by DoLayout_ and used both to build the tab path and as
        /// the box the title text is drawn in.
        /// </summary>
        private Rectangle m_textRect;
        /// <summary>
        /// Body rectangle inset one pixel on each side from the rounded body path; ClientBounds_
        /// reports it and the scroll bar bounds are measured from it.
        /// </summary>
        private Rectangle m_bodyRect;
        /// <summary>
        /// Paths owned by this control: DoLayout_ disposes the old ones before replacing them, and
        /// Destruct_ releases them.
        /// </summary>
        private GraphicsPath m_pTextPath;
        private GraphicsPath m_pBodyPath;
        private readonly Pen m_pOutlinePen;
        private readonly SolidBrush m_pBackgroundBrush;
        private Color m_pTextColor;
        private readonly SolidBrush m_pTextBackgroundBrush;

        #endregion
        #region Properties

        /// <summary>
        /// Reports the inset body rectangle in place of the full client area.
        /// </summary>
        protected override Rectangle ClientBounds_
        {
            get { return m_bodyRect; }
        }

        protected override Rectangle ScrollBarBounds_
        {
            get
            {
                // Puts the vertical bar 2 pixels in from the body's right edge, starting below the
                // header row. Example: a body of (1, 15, 197, 131), a 17-pixel bar and a 20-pixel
                // header give x 179, y 35, width 17, height 108.
                Rectangle scrollBarBounds = new Rectangle(
                    m_bodyRect.Right - 2 - SystemInformation.VerticalScrollBarWidth,
                    m_bodyRect.Top + HeaderRenderer.s_headerHeight,
                    SystemInformation.VerticalScrollBarWidth,
                    m_bodyRect.Height - 3 - HeaderRenderer.s_headerHeight
                );
                return scrollBarBounds;
            }
        }

        #endregion
        #region Event Processing

        /// <summary>
        /// Layout is rebuilt before the base raises SizeChanged, so handlers already see the new
        /// body and scroll bar bounds.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            DoLayout_();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics pGraphics = e.Graphics;

            pGraphics.Clear(BackColor);

            // The clip keeps the base list's painting inside the rounded body. It is removed
            // before the outline is drawn, so the frame line and the tab, which sits partly above
            // the body, are not cut off.
            pGraphics.FillPath(m_pBackgroundBrush, m_pBodyPath);

            Region pClipRegion = new Region(m_pBodyPath);
            pGraphics.Clip = pClipRegion;

            base.OnPaint(e);

            pGraphics.ResetClip();

            // Anti-aliasing applies only to the outline and the tab, and it is switched off again
            // at the end.
            pGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            pGraphics.PageUnit = GraphicsUnit.Pixel;

            pGraphics.DrawPath(m_pOutlinePen, m_pBodyPath);

            // The tab is drawn after the body outline, so it covers the outline where they
            // overlap: a tab at y 2 to 21 hides the body's top edge at y 14.
            pGraphics.FillPath(m_pTextBackgroundBrush, m_pTextPath);
            pGraphics.DrawPath(m_pOutlinePen, m_pTextPath);

            TextRenderer.DrawText
            (
                pGraphics,
                Text,
                Font,
                m_textRect,
                m_pTextColor,

                TextFormatFlags.EndEllipsis
                | TextFormatFlags.HorizontalCenter
                | TextFormatFlags.NoClipping
                | TextFormatFlags.NoPrefix
                | TextFormatFlags.VerticalCenter
            );

            pGraphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// New text changes the tab width, so the paths are rebuilt and the control is repainted.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            DoLayout_();
            Invalidate();
        }

        #endregion
        #region Auxiliaries

        private void Construct_()
        {
            DoLayout_();
        }

        private void Destruct_()
        {
            if(m_pTextPath != null) { m_pTextPath.Dispose(); m_pTextPath = null; }
            if (m_pBodyPath != null) { m_pBodyPath.Dispose(); m_pBodyPath = null; }
        }

        /// <summary>
        /// The title is measured against the client width less 14, then padded and offset into the
        /// tab. Example: a 200 by 150 client and text measuring 60 by 15 give a tab of (5, 2, 64,
        /// 19), a body of (0, 14, 199, 133) and m_bodyRect (1, 15, 197, 131).
        /// </summary>
        private void DoLayout_()
        {
            // Text Rectangle

            Size textSize = ClientSize;
            textSize.Width -= 14;

            textSize = TextRenderer.MeasureText(
                Text, Font, textSize,
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix
            );

            m_textRect = new Rectangle(2, 2, textSize.Width, textSize.Height);
            m_textRect.Inflate(2, 2);
            m_textRect.X += 5;
            m_textRect.Y += 2;

            // Body Rectangle

            RectangleF bodyRect = new RectangleF(0F, 14F, ClientSize.Width - 1F, ClientSize.Height - 14F - 2F - 1F);
            bodyRect.Y = (float)Math.Round(bodyRect.Y);
            bodyRect.Height = (float)Math.Round(bodyRect.Height);

            m_bodyRect = new Rectangle((int)(bodyRect.Left + 1), (int)(bodyRect.Top + 1), (int)(bodyRect.Width - 2), (int)(bodyRect.Height - 2));

            // Paths

            if (m_pTextPath != null) { m_pTextPath.Dispose(); m_pTextPath = null; }
            if (m_pBodyPath != null) { m_pBodyPath.Dispose(); m_pBodyPath = null; }

            RectangleF textRect = new RectangleF(m_textRect.Left, m_textRect.Top, m_textRect.Width, m_textRect.Height);

            // Tab corners use radius 8 and body corners radius 15, both built on float rectangles.
            m_pTextPath = DrawHelper.CreateRoundedRectangle(textRect, 8F);
            m_pBodyPath = DrawHelper.CreateRoundedRectangle(bodyRect, 15F);
        }

        #endregion
        #region Dispose

        /// <summary>
        /// Each release sits in its own finally, so a throw in one step still lets the base
        /// disposal, the brushes and the pen be released. With false, only the paths and the base
        /// are handled.
        /// </summary>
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
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            if(m_pTextBackgroundBrush != null) { m_pTextBackgroundBrush.Dispose(); }
                        }
                        finally
                        {
                            try
                            {
                                if(m_pBackgroundBrush != null) { m_pBackgroundBrush.Dispose(); }
                            }
                            finally
                            {
                                if(m_pOutlinePen != null) { m_pOutlinePen.Dispose(); }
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

        #endregion
    }
}
