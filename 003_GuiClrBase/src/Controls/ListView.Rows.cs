using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// Construction, row placement, hit testing and painting of the ListView.
    /// </summary>
    public partial class ListView<ItemT>
    {
        public ListView()
        {
            m_items = new List<ItemT>();
            m_groups = new SortedList<int, string>();
            m_header = new HeaderRenderer(this);
            m_scrollBar = new VScrollBar();
            m_autoScrollTimer = new Timer();
            m_columnSizes = new List<ColumnSize>();
            m_hilightPen = new Pen(SystemColors.Highlight);
            m_hilightBrush = new SolidBrush(Color.FromArgb(48, SystemColors.Highlight));
            m_pNativeImpl = new NativeInterop.NativeListViewHandle();
            m_hilightedGroup = -1;
            m_hotIndex = -1;
            m_selectedIndex = -1;
            m_mouseLocation = new Point(-1, -1);
            m_mouseDragPoint = new Point(-1, -1);
            Construct_();
        }

        /// <summary>
        /// Places the rows from index on one under the other and updates the content height. A
        /// negative index (nothing changed) does nothing.
        /// </summary>
        void RecalcPositions_(int index)
        {
            if (index < 0)
            {
                return;
            }
            int location = 0;
            if (index > 0 && index <= m_items.Count)
            {
                ItemT pPrevious = m_items[index - 1];
                location = pPrevious.Location + pPrevious.Height;
            }
            for (int i = Math.Min(index, m_items.Count); i < m_items.Count; ++i)
            {
                m_items[i].Location = location;
                location += m_items[i].Height;
            }
            m_contentHeight = location;
        }

        int IndexOf_(ItemT pItem)
        {
            return m_items.IndexOf(pItem);
        }

        /// <summary>
        /// Index of the row under a client point, or -1 outside the rows.
        /// </summary>
        int IndexAtPoint_(ref Point clientPoint)
        {
            if (!m_contentRect.Contains(clientPoint))
            {
                return -1;
            }
            int y = clientPoint.Y - m_contentRect.Top + m_scrollBar.Value;
            for (int i = 0; i < m_items.Count; ++i)
            {
                ItemT pItem = m_items[i];
                if (y >= pItem.Location && y < pItem.Location + pItem.Height)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The row under a client point, or null.
        /// </summary>
        public ItemT GetItemAtPoint(ref Point clientPoint)
        {
            int index = IndexAtPoint_(ref clientPoint);
            return index >= 0 ? m_items[index] : null;
        }

        /// <summary>
        /// Makes the row under the pointer the hot one (none while dragging).
        /// </summary>
        void UpdateHotItem_()
        {
            int index = m_bDragging ? m_hotIndex : IndexAtPoint_(ref m_mouseLocation);
            if (index != m_hotIndex)
            {
                m_hotIndex = index;
                Invalidate();
            }
        }

        /// <summary>
        /// Paints the border, the column headers and the visible rows; a highlighted list (a drop
        /// target) gets a highlight frame.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics pGraphics = e.Graphics;
            Rectangle clientRect = ClientBounds_;

            if (m_bDrawBorder)
            {
                pGraphics.DrawRectangle(SystemPens.ControlDark, clientRect.Left, clientRect.Top, clientRect.Width - 1, clientRect.Height - 1);
            }
            if (m_columnSizes.Count > 0)
            {
                m_header.Draw(pGraphics);
            }

            Region pOldClip = pGraphics.Clip;
            pGraphics.SetClip(m_contentRect, System.Drawing.Drawing2D.CombineMode.Intersect);
            int scroll = m_scrollBar.Value;
            for (int i = 0; i < m_items.Count; ++i)
            {
                ItemT pItem = m_items[i];
                int top = m_contentRect.Top + pItem.Location - scroll;
                if (top + pItem.Height < m_contentRect.Top)
                {
                    continue;
                }
                if (top > m_contentRect.Bottom)
                {
                    break;
                }
                Rectangle rect = new Rectangle(m_contentRect.Left, top, m_contentRect.Width, pItem.Height);
                DrawItem_(pGraphics, ref rect, i, pItem);
            }
            pGraphics.Clip = pOldClip;

            if (m_bHilightList)
            {
                pGraphics.DrawRectangle(m_hilightPen, clientRect.Left, clientRect.Top, clientRect.Width - 1, clientRect.Height - 1);
            }
        }
    }
}
