/*
 * Draws a row of column headers onto a parent control and turns mouse input on that parent into
 * hot-tracking and sort clicks. Columns are appended with AddColumn and laid out left to right
 * from Origin, each s_headerHeight tall. Draw and the mouse-move hit test walk the same widths, so
 * they agree on which column sits where. When built with a parent, the renderer subscribes to the
 * parent's MouseMove, MouseClick and MouseLeave, updates m_hotIndex and the sort state there, and
 * invalidates the parent, so the parent's paint code must call Draw for changes to appear. Dispose
 * removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;
using System.Security.Cryptography;
using GuiClr.Base.Controls;

namespace GuiClr.Base.Helpers
{
    public class HeaderRenderer : IDisposable
    {
        /// <summary>
        /// One header column; index equals its position in m_columns because columns are only ever
        /// appended, and DrawColumn_ compares it with m_sortingIndex.
        /// </summary>
        class ColumnInfo_t
        {
            public int index;
            public String pTitle;
            public int width;
            public bool bSortable;
        }

        List< ColumnInfo_t > m_columns = new List<ColumnInfo_t>();
        Control m_pParent;
        Point m_origin;
        /// <summary>
        /// Column under the pointer, or -1; only sortable columns ever become hot.
        /// </summary>
        int m_hotIndex;

        Brush m_pHotBrush;
        Brush m_pNormalBrush;

        /// <summary>
        /// Column showing the sort arrow, or -1 for none, with m_bSortingAscending giving its
        /// direction.
        /// </summary>
        int m_sortingIndex;
        bool m_bSortingAscending;

        /// <summary>
        /// Header height in pixels, 24 passed through Layout.ScaleY; being static, it is shared by
        /// every instance and used by both drawing and hit-testing.
        /// </summary>
        public static int s_headerHeight = (int)Layout.ScaleY(24);

        public HeaderRenderer( Control pParent )
        {
            Construct_(pParent);
        }

        public HeaderRenderer( )
        {
            Construct_(null);
        }


        public event ColumnSortHandler ColumnSort;

        public int AddColumn( String pTitle, int width )
        {
            return AddColumn(pTitle, width, false );
        }

        /// <summary>
        /// Returns the new column's index, which is the count before adding: the first call returns
        /// 0 and the second returns 1.
        /// </summary>
        public int AddColumn( String pTitle, int width, bool bSortable )
        {
            ColumnInfo_t info = new ColumnInfo_t();
            info.index = this.m_columns.Count;
            info.pTitle = pTitle;
            info.width = width;
            info.bSortable = bSortable;

            this.m_columns.Add(info);
            return info.index;
        }

        public void SetColumnWidth( int index, int width )
        {
            // Indices at or beyond the column count are ignored.
            if( this.m_columns.Count > index )
            {
                this.m_columns[index].width = width;
            }
        }

        public void SetSort( int index, bool bAscending )
        {
            if( index >= 0 && index < this.m_columns.Count )
            {
                // The parent is invalidated only when the column or the direction actually
                // changes; unlike a click, this never raises ColumnSort.
                if( index != this.m_sortingIndex || bAscending != this.m_bSortingAscending )
                {
                    this.m_sortingIndex = index;
                    this.m_bSortingAscending = bAscending;

                    if( this.m_pParent != null )
                    {
                        this.m_pParent.Invalidate();
                    }
                }
            }
        }

        public Point Origin
        {
            get { return this.m_origin; }
            set { this.m_origin = value; }
        }

        public void Draw( Graphics pGraphics )
        {
            // x advances by each width, so with Origin.X 10 and widths 100 and 80 the columns
            // start at 10 and 110.
            int x = this.m_origin.X;

            for( int i = 0; i < this.m_columns.Count; i++ )
            {
                bool bFirst = (i == 0);
                // With a single column, both bFirst and bLast are true and DrawColumn_ treats it
                // as the first.
                bool bLast = !(i + 1 < this.m_columns.Count);
                bool bisHot = (i == this.m_hotIndex );

                Rectangle rect = new Rectangle(x, this.m_origin.Y, this.m_columns[i].width, HeaderRenderer.s_headerHeight );
                x += this.m_columns[i].width;
                DrawColumn_( pGraphics, this.m_columns[i], ref rect, bFirst, bLast, bisHot );
               
            }
        }

        private void Construct_( Control pParent )
        {
            m_pParent = pParent;
            // -1 means no hot column and no sorted column until the mouse or SetSort sets one.
            m_hotIndex = -1;
            m_sortingIndex = -1;
            m_bSortingAscending = true;

            // Calculate hot colour.
            Color cHighlight = SystemColors.Highlight;
            Color cHighButtonShadow = SystemColors.ButtonShadow;
            Color cHotColor = cHighlight;

            // The brushes are built once from the system colours at construction and are used only
            // when no visual style element is available.
            cHotColor = ColourHelper.MixColours(ref cHighButtonShadow, ref cHighlight, 0.25);
            m_pHotBrush = new SolidBrush(cHotColor);

            // Calculate normal colour.
            Color cWindow = SystemColors.Window;
            Color cControlLight = SystemColors.ControlLightLight;
            Color cNormalColor = cWindow;

            cNormalColor = ColourHelper.MixColours(ref cControlLight, ref cWindow, 0.5);
            m_pNormalBrush = new SolidBrush(cNormalColor);

            if (this.m_pParent != null)
            {
                // Without a parent nothing is subscribed, so no column becomes hot and the sort
                // changes only through SetSort.
                this.m_pParent.MouseMove += OnMouseMove_;
                this.m_pParent.MouseClick += OnMouseClick_;
                this.m_pParent.MouseLeave += OnMouseLeave_;
            }
        }

        private void Destruct_()
        {
            // Removes the same three handlers added in Construct_; called from both Dispose paths.
            if (this.m_pParent != null)
            {
                this.m_pParent.MouseMove -= OnMouseMove_;
                this.m_pParent.MouseClick -= OnMouseClick_;
                this.m_pParent.MouseLeave -= OnMouseLeave_;
            }
        }

        void DrawColumn_( System.Drawing.Graphics pGraphics, ColumnInfo_t pColumn, ref Rectangle rect, bool bFirst, bool bLast, bool bHot )
        {
            // Base the painting on the current visual style if possible
            VisualStyleElement normalStyleElement = null;

            if(  VisualStyleRenderer.IsSupported )
            {
                // The first column tries the left-edge item and the last column tries the
                // right-edge item, taking the hot or normal variant according to bHot. If that
                // variant is not defined, or the column is in the middle, it falls back to the
                // plain item's hot state when hot and then to its normal state.
                if( bFirst )
                {
                    // Item on the left side
                    if( bHot )
                    {
                        if( VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.ItemLeft.Hot) )
                        {
                            normalStyleElement = VisualStyleElement.Header.ItemLeft.Hot;
                        }
                    }
                    else if( VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.ItemLeft.Normal) )
                    {
                        normalStyleElement = VisualStyleElement.Header.ItemLeft.Normal;
                    }
                }
                else if( bLast )
                {
                    // Item on the right side
                    if( bHot )
                    {
                        if( VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.ItemRight.Hot) )
                        {
                            normalStyleElement = VisualStyleElement.Header.ItemRight.Hot;
                        }
                    }
                    else if( VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.ItemRight.Normal) )
                    {
                        normalStyleElement = VisualStyleElement.Header.ItemRight.Normal;
                    }
                }

                if( normalStyleElement == null && bHot )
                {
                    if( VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.Item.Hot) )
                    {
                        normalStyleElement = VisualStyleElement.Header.Item.Hot;
                    }
                }

                if( normalStyleElement == null && VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.Item.Normal) )
                {
                    normalStyleElement = VisualStyleElement.Header.Item.Normal;
                }
            }

            // Without visual styles or any defined element, the column is filled with the hot or
            // normal brush and gets a bottom border. Unless it is the last column, it also gets a
            // separator one pixel inside its right edge.
            if (normalStyleElement != null)
            {
                VisualStyleRenderer styleRenderer = new VisualStyleRenderer(normalStyleElement);
                styleRenderer.DrawBackground(pGraphics, rect);
            }
            else
            {
                // Item background
                if (bHot)
                {
                    pGraphics.FillRectangle(m_pHotBrush, rect);
                }
                else
                {
                    pGraphics.FillRectangle(m_pNormalBrush, rect);
                }

                // border
                // Bottom
                pGraphics.DrawLine(SystemPens.ControlDark, new Point(rect.Left, rect.Bottom), new Point(rect.Right, rect.Bottom));

                // Right hand
                if (!bLast)
                {
                    pGraphics.DrawLine(SystemPens.GrayText, new Point(rect.Right - 1, rect.Top + 1), new Point(rect.Right - 1, rect.Bottom - 1));
                }
            }

            // Now paint the text, thanks to the use of text renderer this automatically respects the current theme
            int cx = int.MaxValue;
            int cy = int.MaxValue;
            Size proposedSize = new Size(cx, cy);
            Size columnSize = TextRenderer.MeasureText( pGraphics, pColumn.pTitle, ResourceCache.DialogFont, proposedSize, Module1.k_headerFormatFlags );
            int XOffset = (rect.Width - columnSize.Width) / 2;
            int YOffset = (rect.Height - columnSize.Height) / 2;

            Rectangle textBounds = new Rectangle(rect.Left + XOffset, rect.Top + YOffset, columnSize.Width, columnSize.Height);

            Color textColor = SystemColors.ControlText;
            TextRenderer.DrawText( pGraphics, pColumn.pTitle, ResourceCache.DialogFont, textBounds, textColor, Module1.k_headerFormatFlags );

            // Sorting arrow
            if (this.m_sortingIndex == pColumn.index )
            {
                // The variable is reused for the arrow element; the arrow sits five scaled units
                // right of the text and is centred vertically using the theme part's true size.
                normalStyleElement = null;

                if(VisualStyleRenderer.IsSupported)
                {
                    if (!this.m_bSortingAscending )
                    {
                        if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.SortArrow.SortedDown))
                        {
                            normalStyleElement = VisualStyleElement.Header.SortArrow.SortedDown;
                        }
                    }
                    else if( VisualStyleRenderer.IsElementDefined(VisualStyleElement.Header.SortArrow.SortedUp) )
                    {
                        normalStyleElement = VisualStyleElement.Header.SortArrow.SortedUp;
                    }
                }

                if (normalStyleElement != null)
                {
                    VisualStyleRenderer styleRenderer = new VisualStyleRenderer(normalStyleElement);
                    System.Drawing.Size arrowSize = styleRenderer.GetPartSize(pGraphics, ThemeSizeType.True );
                    int YArrowOffset = (rect.Height - arrowSize.Height) / 2;
                    Rectangle arrowRect = new Rectangle( textBounds.Right + (int)Layout.ScaleX(5), rect.Top + YArrowOffset, arrowSize.Width, arrowSize.Height);
                    styleRenderer.DrawBackground(pGraphics, arrowRect);
                }
                else
                {
                    // The fallback arrow is drawn from three lines seven, five and three pixels
                    // wide plus a two-pixel tip. With rect height 24, YArrowBase is 10, counted in
                    // rows below rect.Top. Ascending starts at row 13 and steps up through rows 12
                    // and 11 to a tip from 11 to 10, pointing up; descending starts at row 10 and
                    // steps down to a tip from 12 to 13.
                    Pen pen = SystemPens.ControlDark;

                    int XPos = textBounds.Right + (int)Layout.ScaleX(5);
                    int YPos = 0;
                    int YArrowBase = (rect.Height - 4) / 2;
                    if (this.m_bSortingAscending)
                    {
                        // Up pointing, from bottom
                        YPos = rect.Top + YArrowBase + 3;
                    }
                    else
                    {
                        // Down pointing, from top
                        YPos = rect.Top + YArrowBase;
                    }

                    int YDirectionFlip = -1;

                    if (!m_bSortingAscending)
                    {
                        YDirectionFlip = -YDirectionFlip;
                    }

                    // Widest line
                    pGraphics.DrawLine(pen, XPos, YPos, XPos + 6, YPos);

                    YPos += YDirectionFlip;
                    pGraphics.DrawLine(pen, XPos + 1, YPos, XPos + 5, YPos);

                    YPos += YDirectionFlip;
                    pGraphics.DrawLine(pen, XPos + 2, YPos, XPos + 4, YPos);

                    YPos += YDirectionFlip;
                    pGraphics.DrawLine(pen, XPos + 3, YPos - YDirectionFlip, XPos + 3, YPos);
                }
            } // if we have a sorting index
        }

        void OnMouseMove_(Object sender, MouseEventArgs e)
        {
            if( this.m_pParent != null )
            {
                // Walks the columns with the same accumulating X as Draw. Rectangle.Contains
                // excludes the right edge, so with Origin 0 and widths 100 and 80 a point at x 100
                // falls in column 1.
                int hotIndex = -1;
                int columnIndex = 0;

                Rectangle testrect = new Rectangle(this.m_origin, new Size(0, HeaderRenderer.s_headerHeight) );

                foreach (ColumnInfo_t columnInfo in this.m_columns)
                {
                    testrect.Width = columnInfo.width;

                    Point testPoint = e.Location;

                    if (testrect.Contains(testPoint))
                    {
                        // A point over a non-sortable column leaves no column hot, so that column
                        // is neither highlighted nor clickable.
                        if (columnInfo.bSortable == false)
                        {
                            hotIndex = -1;
                        }
                        else
                        {
                            hotIndex = columnIndex;
                        }
                    }

                    testrect.X += testrect.Width;

                    ++columnIndex;
                }

                // Invalidating only on change avoids a repaint on every mouse move.
                if (hotIndex != this.m_hotIndex)
                {
                    this.m_hotIndex = hotIndex;

                    this.m_pParent.Invalidate();
                }
            }
        }

        void OnMouseClick_(Object sender, MouseEventArgs e)
        {
            if (this.m_pParent != null)
            {
                // The click acts on the column that the last mouse move made hot rather than
                // hit-testing the click position; bSortable is checked again here after the range
                // check.
                if (this.m_hotIndex >= 0)
                {
                    if (this.m_hotIndex < this.m_columns.Count)
                    {
                        if (this.m_columns[this.m_hotIndex].bSortable)
                        {
                            int index = this.m_hotIndex;
                            // Clicking the sorted column flips its direction; clicking another
                            // column makes it the sorted one, starting ascending.
                            if (this.m_sortingIndex == index)
                            {
                                this.m_bSortingAscending = !this.m_bSortingAscending;
                            }
                            else
                            {
                                this.m_bSortingAscending = true;
                                this.m_sortingIndex = index;
                            }

                            ColumnSortHandler handler = this.ColumnSort;
                            if (handler != null)
                            {
                                // Handlers receive the new state before the parent is invalidated.
                                handler(index, m_bSortingAscending);
                            }

                            this.m_pParent.Invalidate();
                        }
                    }

                }
            }
        }

        void OnMouseLeave_(Object sender, EventArgs e)
        {
            if( this.m_pParent != null )
            {
                // Leaving the parent clears the hot column so no header stays highlighted.
                if (this.m_hotIndex >= 0 )
                {
                    this.m_hotIndex = -1;
                    this.m_pParent.Invalidate();
                }
            }
        }

        protected virtual void Dispose(bool bDisposing) {
            Destruct_();
        }
        public void Dispose() {
            this.Dispose(true);
            // Suppressing finalization stops the finalizer from running Destruct_ a second time
            // after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        ~HeaderRenderer() {
            this.Dispose(false);
        }
    }
}
