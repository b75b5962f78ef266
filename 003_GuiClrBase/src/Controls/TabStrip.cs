/*
 * Draws a strip of tabs for a TabControl and lays them out itself, scrolling horizontally so the
 * selected tab stays in view and hiding tabs that don't fit. The nested TabStripLayoutEngine is
 * returned lazily through LayoutEngine. It keeps a scroll offset between layouts, asks the
 * TabControl for its selected item and places the items with overlapping edges. Painting adds a
 * 16-pixel tab-list button at the right edge, and a mouse press while that button is marked hot
 * opens a context menu listing every tab, whose entries call each tab's OnSelect. Tool tips are
 * created and replaced through ToolTipString.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls {
	public class TabStrip : ClickThroughToolStrip {
        public TabStrip(TabControl tabControl)
        {
            m_pTabControl = tabControl;
            m_bTabListHot = false;
            m_bShowTabList = true;

            try {
                // These styles make the strip paint everything itself, into an off-screen buffer,
                // within the paint message.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);

                // Normal and hot images for the tab-list button; OnPaint picks one from
                // m_bTabListHot.
                m_pTabListBmp = ResourceLoader.GetBitmap("DropArrow");
                m_pTabListHotBmp = ResourceLoader.GetBitmap("DropArrowHot");

                this.AllowItemReorder = false;
                this.ClickThrough = true;
                this.ShowItemToolTips = false;

                // The renderer receives the same TabControl that the layout engine queries for the
                // selected item.
                this.Renderer = new TabStripRenderer(tabControl);
            } catch {
                // On any failure the partly built strip is disposed and the exception rethrown.
                Dispose(true);

                throw;
            }
        }
		#region Properties

public override System.Windows.Forms.Layout.LayoutEngine LayoutEngine {
    get {
        // Created on first access and reused, so the scroll offset kept inside the engine survives
        // from one layout to the next.
        if (m_pTabStripLayout == null) {
            m_pTabStripLayout = new TabStripLayoutEngine(this);
        }

        return m_pTabStripLayout;
    }
}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the largest width and the largest height over all items, each including that
		/// item's own padding, plus the strip's padding; items are offered the proposed size with
		/// the strip's padding removed. Example: strip padding totalling 6x8 and items of 50x20
		/// with padding 10x0 and 40x24 give 60x24, returned as 66x32. With no items, only the
		/// padding size is returned.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			Size size = Size.Empty;

            IEnumerator enumerator = Items.GetEnumerator();

			Padding padding = this.Padding;
			Size borderSize = padding.Size;

            proposedSize = proposedSize - borderSize;

            try {
                while (enumerator.MoveNext()) {
				    ToolStripItem item = (ToolStripItem)enumerator.Current;

					object itemPadding = item.Padding;

					Size totalItemSize = item.GetPreferredSize(proposedSize) + ((Padding)itemPadding).Size;
					Size newSize = new Size(Math.Max(size.Width, totalItemSize.Width), Math.Max(size.Height, totalItemSize.Height));

					size = newSize;
				}
            } finally {
                (enumerator as IDisposable)?.Dispose();
            }

            return size + padding.Size;
		}

        /// <summary>
        /// Disposes any previous tool tip before creating a new one; null or empty removes the tip
        /// without a replacement.
        /// </summary>
        public string ToolTipString {
            set {
                if (m_pToolTip != null) {
                    ((IDisposable)(m_pToolTip))?.Dispose();
                    m_pToolTip = null;
                }

                if (!string.IsNullOrEmpty(value)) {
                    m_pToolTip = new ToolTip();
                    m_pToolTip.SetToolTip(this, value);
                }
            }
        }
        #endregion

        #region Private Data Members

        LayoutEngine m_pTabStripLayout;

        TabControl m_pTabControl;

        /// <summary>
        /// Whether the tab-list button is drawn hot; a mouse press while it is set opens the tab
        /// list.
        /// </summary>
        bool m_bTabListHot;
		bool m_bShowTabList;

		Bitmap m_pTabListBmp;
		Bitmap m_pTabListHotBmp;

        ToolTip m_pToolTip;

        #endregion

		/// <summary>
		/// Setting this repaints the strip so the tab-list button appears or disappears; layout is
		/// not affected.
		/// </summary>
		public bool ShowTabListButton {
            get { return m_bShowTabList; }

			set {
                m_bShowTabList = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Extra vertical padding is added to the base top and bottom, while the right side is
        /// replaced outright rather than added to.
        /// </summary>
        protected override Padding DefaultPadding {
            get {
				Padding padding = base.DefaultPadding;

                padding.Top += TabControl.kTabStripVPadding;
                padding.Bottom += TabControl.kTabStripVPadding;
				padding.Right = TabControl.kTabStripXAfter;

				return padding;
            }
        }

        /// <summary>
        /// After the base fills DisplayedItems, the selected item, if found there, is added once
        /// more at the end of the list; if it isn't found, the list stays as the base built it.
        /// </summary>
        protected override void SetDisplayedItems() {
            base.SetDisplayedItems();

            ToolStripItem selectedItem = m_pTabControl.SelectedItem;

            int i;
            for (i = 0; i < DisplayedItems.Count; ++i) {
                if (DisplayedItems[i] == selectedItem) {
                    break;
                }
            }

            if (i < DisplayedItems.Count) {
                DisplayedItems.Add(selectedItem);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Drawn after the base paint, so the button sits on top of any tab beneath it; the
            // whole bitmap is scaled into the 16x16 rectangle.
            if (m_bShowTabList) {
                Bitmap tabListButton;

                if (m_bTabListHot) {
                    tabListButton = m_pTabListHotBmp;
                } else {
                    tabListButton = m_pTabListBmp;
                }

				Rectangle srcRect = new Rectangle(0, 0, tabListButton.Width, tabListButton.Height);
                Rectangle dstRect = TabListRect_;

                e.Graphics.DrawImage(tabListButton, dstRect, srcRect, GraphicsUnit.Pixel);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);

			// The hot state is cleared and a repaint requested before the menu opens, so the
			// button returns to its normal image.
			if (m_bTabListHot) {
                m_bTabListHot = false;
                Invalidate();
                ShowContextMenu_();
            }
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);

			if (m_bTabListHot) {
                m_bTabListHot = false;
                // Setting null disposes the current tool tip.
                ToolTipString = null;
                Invalidate();
            }
        }

        /// <summary>
        /// A 16x16 square kTabListXPad pixels in from the right edge and centred vertically: a
        /// client area of 200x24 with a pad of 4 gives (180, 4, 16, 16).
        /// </summary>
        private Rectangle TabListRect_ {
			get { return new Rectangle(ClientSize.Width - 16 - TabControl.kTabListXPad,
                                       (ClientSize.Height - 16) / 2,
                                       16,
                                       16); }
        }

        /// <summary>
        /// A new menu is built on every call from the current items; each must be a TabStripTab or
        /// the foreach cast throws. The checked tab is shown in bold, and clicking an entry calls
        /// that tab's OnSelect, which raises its Select event.
        /// </summary>
        private void ShowContextMenu_() {
            ContextMenuStrip menuStrip = new ContextMenuStrip();
            foreach (TabStripTab tab in Items) {
                ToolStripMenuItem item = new ToolStripMenuItem(tab.Text, tab.Image);
                if (tab.Checked) {
                    item.Font = new Font(SystemFonts.MenuFont, FontStyle.Bold);
                }

				item.Click += new EventHandler(tab.OnSelect);

				menuStrip.Items.Add(item);
			}

            Rectangle tabListRect = TabListRect_;
            // The menu is anchored at the button's bottom-right corner, converted to screen
            // coordinates, and opens below and to the left of that point.
            Point pt = new Point(tabListRect.Right, tabListRect.Bottom);
            Point screenPt = PointToScreen(pt);

            menuStrip.Show(screenPt, ToolStripDropDownDirection.BelowLeft);
        }

        #region Helpers

        /// <summary>
        /// Holds the scroll offset, in pixels, between layouts: how far the run of tabs is shifted
        /// left of the display rectangle's left edge. It is clamped to zero or more at the end of
        /// every layout.
        /// </summary>
        class TabStripLayoutEngine : LayoutEngine {
            public TabStripLayoutEngine(TabStrip tabStrip)
            {
                m_tabStrip = tabStrip;
                m_layoutOffset = 0;
            }

			public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
            {
                Rectangle rect = m_tabStrip.DisplayRectangle;
                ToolStripItem selectedItem = m_tabStrip.m_pTabControl.SelectedItem;

                // First pass: tabs are laid left to right from the display rectangle, shifted by
                // the current offset. Each starts kTabStripXOverlap pixels before the previous one
                // ends and takes the full strip height.
                int totalItemOffset = rect.Left;
                int totalItemVertOffset = rect.Top;

                totalItemOffset -= m_layoutOffset;

                Rectangle[] itemRects = new Rectangle[m_tabStrip.Items.Count];
                Rectangle selectedItemRect = new Rectangle();
                for (int i = 0; i < m_tabStrip.Items.Count; ++i)
                {
                    ToolStripItem item = m_tabStrip.Items[i];
                    Size size = item.GetPreferredSize(rect.Size);

                    Rectangle itemRect = new Rectangle(totalItemOffset,
                        totalItemVertOffset, size.Width, rect.Height);

                    itemRects[i] = itemRect;
                    if (selectedItem == item) {
                        selectedItemRect = itemRects[i];
                    }

                    totalItemOffset = itemRects[i].Right - TabControl.kTabStripXOverlap;
                }

                if (selectedItem != null) {
                    // If the selected tab starts left of the visible area, the offset changes so
                    // its left edge lands on rect.Left; if it ends past the right, so its right
                    // edge lands on rect.Width. With rect.Left 2 and offset 30, a selected tab at
                    // Left -10 gives offset -10 + 30 - 2 = 18, moving it right by 12 to x = 2.
                    if (selectedItemRect.Left < rect.Left) {
                        int rightmostLegalOffset = m_layoutOffset - rect.Left;
                        m_layoutOffset = selectedItemRect.Left + rightmostLegalOffset;
                    } else {
                        if (selectedItemRect.Right > rect.Right) {
                            int leftmostLegalOffset = m_layoutOffset - rect.Width;
                            m_layoutOffset = selectedItemRect.Right + leftmostLegalOffset;
                        }
                    }
                }

                //At this point we may have an offset that is extremely large, such that it's moved too far past
                // the end of the tab control.  This might occur if the tabs on the tabcontrol have been closed
                // and as a result we need to find the far right tab and determine the appropriate scroll
                // offset for it.  If we can, we scroll it into view.
                if (m_layoutOffset > 0 && m_tabStrip.Items.Count > 0) {
                    // Example: with offset 100 and a 300-pixel-wide area starting at 0, a last tab
                    // ending at 200 gives 200 - 300 + 100 = 0, so the run scrolls fully back.
                    int itemIdx = m_tabStrip.Items.Count - 1;
                    int itemMostRight = itemRects[itemIdx].Right;

                    if (itemMostRight < rect.Right) {
                        m_layoutOffset = (itemMostRight - rect.Width) + m_layoutOffset;
                    }
                }

                // Whatever the adjustments above produce, the offset never stays negative.
                m_layoutOffset = Math.Max(m_layoutOffset, 0);

                // Second pass: positions are recomputed from the final offset. Only tabs whose
                // right edge lies between 0 and rect.Right are made available and given a location
                // and size; the rest are hidden with zero size. So a tab cut off on the left can
                // still show, while one cut off on the right cannot.
                int totalItemHorzOffset = rect.Left - m_layoutOffset;
                for (int i = 0; i < m_tabStrip.Items.Count; ++i)
                {
                    itemRects[i].X = totalItemHorzOffset;
                    totalItemHorzOffset += itemRects[i].Width - TabControl.kTabStripXOverlap;

                    ToolStripItem item = m_tabStrip.Items[i];
                    if ((itemRects[i].Right <= rect.Right) && (itemRects[i].Right >= 0)) {
                        item.Available = true;

                        Point newLoc = new Point(itemRects[i].X, itemRects[i].Y);
                        m_tabStrip.SetItemLocation(item, newLoc);

                        Size newSize = itemRects[i].Size;
                        item.Size = newSize;
                    } else {
                        item.Available = false;

                        Size newSize = new Size(0, 0);
                        item.Size = newSize;
                    }
                }

                // Under the LayoutEngine contract, the return value tells the parent whether to
                // lay out again; here it follows the strip's AutoSize setting.
                return ((ToolStrip)m_tabStrip).AutoSize;
            }

            protected TabStrip m_tabStrip;
            protected int m_layoutOffset;
        }

        #endregion
    }
}
