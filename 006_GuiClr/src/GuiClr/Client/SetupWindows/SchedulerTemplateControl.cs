/*
 * Draws a schedule grid with one row per entry in m_rows and 48 columns, with row labels on its
 * left and hour labels and tick lines under it. A set/clear toggle pair sits above the grid, and a
 * reference-frame interval checkbox and picker sit below it. DoLayout_ derives every rectangle
 * from ClientSize and the row count and stores them in fields that OnPaint and the mouse handlers
 * read, so painting and hit-testing follow the last layout. Mouse movement updates the hot-cell,
 * whole-row and anchor fields, and DrawSelection_ turns them into a shaded rectangle whose color
 * depends on m_bSet. Row fills come from GetGridSet_ and are drawn only when the native
 * implementation holds a template. Teardown detaches two view-controller events before the owned
 * brushes, labels, controls and native handles are disposed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using GuiClr.Base.Helpers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// View of a scheduler template.
    /// </summary>
    public partial class SchedulerTemplateControl : System.Windows.Forms.Control
    {
        #region IDisposable

        /// <summary>
        /// On disposing, the three stages are chained through finally blocks, so a throw in one
        /// still lets the later ones run. Destruct_ runs first, while m_pVC is still alive to
        /// unsubscribe from, then the base control, then the owned fields. The finalizer path only
        /// calls the base and leaves the managed fields alone.
        /// </summary>
        unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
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
                        // Disposes the native handles first, then the GDI brushes and pen, the
                        // formatter, the control fields and the label renderers, in this order;
                        // DisposeAll_ decides how a failing item is handled.
                        DisposeAll_(new IDisposable[]
                        {
                            m_pNativeImpl,
                            m_pVC,
                            m_row5Brush,
                            m_row4Brush,
                            m_row3Brush,
                            m_row2Brush,
                            m_row1Brush,
                            m_row0Brush,
                            m_selectionClearBrush,
                            m_selectionSetBrush,
                            m_halfHourPen,
                            m_timeFormatter,
                            m_refFrameInterval,
                            m_refFrameIntervalCheckBox,
                            m_clearCheckBoxLabel,
                            m_clearCheckBox,
                            m_setCheckBoxLabel,
                            m_setCheckBox,
                            m_recordAllLabel,
                            m_lprLabel,
                            m_digitalInputLabel,
                            m_posLabel,
                            m_alarmLabel,
                            m_motionLabel,
                            m_eventLabel,
                            m_titleLabel
                        }, 0);
                    }
                }
                return;
            }
            base.Dispose(false);
        }

        /// <summary>
        /// Disposes items[index] onward by recursing inside finally, so an exception from one item
        /// still lets every later item be disposed before it propagates. Example: with three items
        /// where the second throws, the third is still disposed and the exception then surfaces
        /// from Dispose. Recursion depth equals the array length.
        /// </summary>
        private static void DisposeAll_(IDisposable[] items, int index)
        {
            if (index < items.Length)
            {
                try
                {
                    items[index].Dispose();
                }
                finally
                {
                    DisposeAll_(items, index + 1);
                }
            }
        }

        #endregion IDisposable

        #region Public Methods
        #endregion Public Methods

        #region Public Properties

        unsafe public void SetServer(Eagle.Uuid* serverId)
        {
            UpdateRows_(serverId);
        }

        #endregion Public Properties

        #region Control Overrides

        /// <summary>
        /// Every position and size is derived from ClientSize, so the whole layout is recomputed on
        /// each resize.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            DoLayout_();
        }

        /// <summary>
        /// Paints back to front: a control-colored background, then a window-colored band across
        /// the grid's rows, then each row's label and set-column fills. The selection shading goes
        /// over the fills, grid lines and time labels go over that, and the event and title labels
        /// are drawn last.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;

            Color controlColor = SystemColors.Control;
            graphics.Clear(controlColor);

            // The band starts at x = 0 rather than at the grid's left edge, so the row-label
            // column shares the grid's background.
            graphics.FillRectangle(SystemBrushes.Window, 0, m_gridBounds.Top, m_gridBounds.Right, m_gridBounds.Height);

            // The row index decides the vertical position and the fill brush, while the row's type
            // only picks which label is drawn, so the order of m_rows is the on-screen order.
            for (int row = 0; row < m_rows.Count; ++row)
            {
                switch (m_rows[row])
                {
                    case RowType_t.continuous:
                        m_recordAllLabel.Draw(graphics);
                        break;
                    case RowType_t.motion:
                        m_motionLabel.Draw(graphics);
                        break;
                    case RowType_t.digitalInputs:
                        m_digitalInputLabel.Draw(graphics);
                        break;
                    case RowType_t.alarms:
                        m_alarmLabel.Draw(graphics);
                        break;
                    case RowType_t.pos:
                        m_posLabel.Draw(graphics);
                        break;
                    case RowType_t.lpr:
                        m_lprLabel.Draw(graphics);
                        break;
                }

                DrawRow_(graphics, row);
            }

            DrawSelection_(graphics);

            DrawGridLines_(graphics);

            m_eventLabel.Draw(graphics);
            m_titleLabel.Draw(graphics);
        }

        /// <summary>
        /// Tracks two kinds of hover: a cell inside the grid (m_hotColumn, m_hotRow) and a whole
        /// row pointed at through the label area left of the grid (m_hotSetRow); -1 means none.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            int hotColumn = -1;
            int hotRow = -1;

            Point position = e.Location;
            if (m_gridBounds.Contains(position))
            {
                // Integer division maps the pixel to a cell. With Left = 100 and a column width of
                // 20, X = 157 gives column 2.
                hotColumn = (e.X - m_gridBounds.Left) / m_gridColumnWidth;
                hotRow = (e.Y - m_gridBounds.Top) / m_gridRowHeight;
            }

            if (hotColumn != m_hotColumn || hotRow != m_hotRow)
            {
                bool invalidate = true;
                // Leaving the grid while an anchor cell is set keeps the last hot cell, so the
                // selection rectangle stays at its last extent instead of vanishing.
                if (hotColumn < 0 || hotRow < 0)
                {
                    if (m_selectedColumn != -1 && m_selectedRow != -1)
                    {
                        invalidate = false;
                    }
                }

                if (invalidate)
                {
                    m_hotColumn = hotColumn;
                    m_hotRow = hotRow;

                    Invalidate();
                }
            }

            int hotSetRow = -1;

            // Whole-row hover applies only while no anchor is set. The bottom test is inclusive,
            // so Y equal to Bottom yields a row equal to m_rows.Count, and DrawSelection_
            // range-checks it before use.
            if (e.Y >= m_gridBounds.Top &&
                e.Y <= m_gridBounds.Bottom &&
                e.X < m_gridBounds.Left &&
                m_selectedColumn == -1 &&
                m_selectedRow == -1)
            {
                hotSetRow = (e.Y - m_gridBounds.Top) / m_gridRowHeight;
            }

            if (m_hotSetRow != hotSetRow)
            {
                m_hotSetRow = hotSetRow;

                Invalidate();
            }
        }

        /// <summary>
        /// Clears the anchor together with the hot cell, so a selection started in the grid does
        /// not survive the pointer leaving the control. It repaints only when something was
        /// actually cleared.
        /// </summary>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);

            bool invalidate = false;

            if (m_hotColumn >= 0 && m_hotRow >= 0)
            {
                m_hotColumn = -1;
                m_hotRow = -1;
                m_selectedColumn = -1;
                m_selectedRow = -1;

                invalidate = true;
            }

            if (m_hotSetRow >= 0)
            {
                m_hotSetRow = -1;

                invalidate = true;
            }

            if (invalidate)
            {
                Invalidate();
            }
        }

        #endregion Control Overrides

        #region Private Methods

        /// <summary>
        /// Must run while m_pVC is still undisposed. Removing the handlers works with fresh
        /// delegate instances because delegate equality compares target and method. The control
        /// fields detached by Controls.Clear are disposed by the list in Dispose.
        /// </summary>
        private void Destruct_()
        {
            Controls.Clear();
            m_pVC.op_MemberSelection().TemplatesChanged -= new VoidHandler(OnTemplatesChanged_);
            m_pVC.op_MemberSelection().SelectedTemplateChanged -= new VoidHandler(OnSelectedTemplateChanged_);
        }

        /// <summary>
        /// Lays out bottom-up. The reference-frame checkbox and picker row is centered horizontally
        /// and sits at the bottom of a vertically centered block, the time-label band ends just
        /// above it, and the grid ends m_labelHeight above that band. The row labels, the event and
        /// title labels and the set/clear buttons are then placed relative to the grid, and the
        /// method ends with a repaint.
        /// </summary>
        private void DoLayout_()
        {
            GuiClr.Layout.Stretch(m_refFrameInterval, m_refFrameIntervalContainerBuffer);
            GuiClr.Layout.PositionBeside(m_refFrameInterval, m_refFrameIntervalCheckBox);

            // Example of the centering: a checkbox 20 wide, a picker 80 wide, a buffer of 5 and a
            // client width of 605 give refFrameWidth 105 and refFrameLeft 250.
            int refFrameWidth = GuiClr.Layout.s_controlBuffer + m_refFrameIntervalCheckBox.Width + m_refFrameInterval.Width;
            int gridHeight = m_rows.Count * c_gridRowHeight;
            int refFrameHeight = m_refFrameInterval.Height + gridHeight;
            int containerHeight = GuiClr.Layout.s_controlBufferLarge + refFrameHeight + m_eventLabelHeight + m_titleLabelHeight;

            int refFrameLeft = (ClientSize.Width - refFrameWidth) / 2;
            // Half the leftover height centers the block, and adding containerHeight minus the
            // picker height puts the picker row at the bottom of that block.
            int refFrameTop = (ClientSize.Height - containerHeight)/2 + containerHeight - m_refFrameInterval.Height;

            int gridTop = refFrameTop - GuiClr.Layout.s_controlBuffer;
            m_timeBottom = gridTop;
            m_timeTop = gridTop - m_titleLabelHeight;

            GuiClr.Layout.Position(m_refFrameIntervalCheckBox, refFrameLeft, refFrameTop);
            GuiClr.Layout.PositionRightOf(m_refFrameInterval, m_refFrameIntervalCheckBox);

            // labelHeight is a y coordinate: the bottom edge of the grid, m_labelHeight pixels
            // above m_timeBottom.
            int labelHeight = m_timeBottom - m_labelHeight; // from here down is reserved for time labels

            m_gridRowHeight = c_gridRowHeight;
            m_gridBounds.Height = m_rows.Count*m_gridRowHeight;
            m_gridBounds.Y = labelHeight - m_gridBounds.Height;
            m_gridBounds.X = s_controlBufferLargePlus;
            int gridWidth = ClientSize.Width - m_gridBounds.X;
            // Example: a grid area 973 pixels wide gives columns of 973 / 48 = 20 pixels and a
            // grid 960 wide, so hit-testing against m_gridBounds never reaches the unused 13-pixel
            // strip.
            m_gridColumnWidth = gridWidth / c_columnCount; // control bounds are rounded down
            m_gridBounds.Width = m_gridColumnWidth * c_columnCount; // grid bounds are actual used bounds

            // Row labels fill the strip between the left margin and the grid, less a large buffer
            // on each side, and are one grid row tall; the loop steps the rectangle down one row
            // per m_rows entry.
            Rectangle labelBounds = new Rectangle(
                GuiClr.Layout.s_controlBufferLarge,
                m_gridBounds.Top,
                m_gridBounds.Left -
                    GuiClr.Layout.s_controlBufferLarge*2,
                m_gridRowHeight);

            foreach (RowType_t rowType in m_rows)
            {
                switch (rowType)
                {
                    case RowType_t.continuous:
                        m_recordAllLabel.Bounds = labelBounds;
                        break;
                    case RowType_t.motion:
                        m_motionLabel.Bounds = labelBounds;
                        break;
                    case RowType_t.digitalInputs:
                        m_digitalInputLabel.Bounds = labelBounds;
                        break;
                    case RowType_t.alarms:
                        m_alarmLabel.Bounds = labelBounds;
                        break;
                    case RowType_t.pos:
                        m_posLabel.Bounds = labelBounds;
                        break;
                    case RowType_t.lpr:
                        m_lprLabel.Bounds = labelBounds;
                        break;
                }

                labelBounds.Y += m_gridRowHeight;
            }

            // The event and title labels both get the same rectangle: the full client width above
            // the grid.
            Rectangle eventLabelBounds = new Rectangle(0, 0, ClientSize.Width, m_gridBounds.Top);
            m_eventLabel.Bounds = eventLabelBounds;
            // The set/clear buttons sit with their tops m_eventLabelHeight + 2 pixels above the
            // grid, right-aligned to the grid, with the set button immediately left of the clear
            // button.
            int checkBoxTop = m_gridBounds.Top + (-2 - m_eventLabelHeight);

            Rectangle titleLabelBounds = new Rectangle(0, 0, ClientSize.Width, m_gridBounds.Top);
            m_titleLabel.Bounds = titleLabelBounds;

            GuiClr.Layout.Position(m_clearCheckBox, m_gridBounds.Right - m_clearCheckBox.Width, checkBoxTop);
            GuiClr.Layout.Position(m_setCheckBox, m_clearCheckBox.Left - m_setCheckBox.Width, m_clearCheckBox.Top);

            Invalidate();
        }

        private void OnTemplatesChanged_()
        {
            UpdateRefFrameInterval_();
        }

        /// <summary>
        /// Both buttons are repainted because each one's look depends on m_bSet; the selection
        /// shade switches color on the next grid repaint.
        /// </summary>
        private void OnSetClick_(Object sender, System.EventArgs e)
        {
            m_bSet = true;
            m_setCheckBox.Invalidate();
            m_clearCheckBox.Invalidate();
        }

        /// <summary>
        /// Owner-draw callback for the set button. It looks active, with a window background and a
        /// dark border, while m_bSet is true; a hover replaces the background with a fixed color
        /// and always shows the border.
        /// </summary>
        private void OnSetCheckBoxPaint_(
            System.Drawing.Graphics pGraphics,
            ref System.Drawing.Size size,
            [MarshalAs(UnmanagedType.U1)] bool bHot,
            [MarshalAs(UnmanagedType.U1)] bool bPressed,
            ref System.Drawing.Color foreColor,
            ref System.Drawing.Color backColor)
        {
            Color backgroundColor = m_bSet ? SystemColors.Window : SystemColors.Control;
            if(bHot)
            {
                backgroundColor = Color.FromArgb(-1645);
            }
            pGraphics.Clear(backgroundColor);
            if(m_bSet || bHot)
            {
                pGraphics.DrawRectangle(SystemPens.ControlDark, 0, 0, size.Width - 1, size.Height - 1);
            }
            m_setCheckBoxLabel.Draw(pGraphics);
        }

        private void OnClearClick_(Object sender, System.EventArgs e)
        {
            m_bSet = false;
            m_setCheckBox.Invalidate();
            m_clearCheckBox.Invalidate();
        }

        /// <summary>
        /// Mirror of the set-button painter with the condition inverted, so outside of hover
        /// exactly one of the two buttons looks active.
        /// </summary>
        private void OnClearCheckBoxPaint_(
            System.Drawing.Graphics pGraphics,
            ref System.Drawing.Size size,
            [MarshalAs(UnmanagedType.U1)] bool bHot,
            [MarshalAs(UnmanagedType.U1)] bool bPressed,
            ref System.Drawing.Color foreColor,
            ref System.Drawing.Color backColor)
        {
            Color backgroundColor = m_bSet ? SystemColors.Control : SystemColors.Window;
            if(bHot)
            {
                backgroundColor = Color.FromArgb(-1645);
            }
            pGraphics.Clear(backgroundColor);
            if(!m_bSet || bHot)
            {
                pGraphics.DrawRectangle(SystemPens.ControlDark, 0, 0, size.Width - 1, size.Height - 1);
            }
            m_clearCheckBoxLabel.Draw(pGraphics);
        }

        /// <summary>
        /// Fills runs of consecutive set columns in one row as single rectangles. A run starts at
        /// the first set column after an unset one and is drawn when the next unset column is
        /// reached, so the loop's extra index c_columnCount gives a run ending at the last column a
        /// point to close. Example: columns 3 to 5 set and column 6 unset give one fill from the x
        /// of column 3 to the x of column 6, three columns wide.
        /// </summary>
        unsafe private void DrawRow_(System.Drawing.Graphics pGraphics, int row)
        {
            if (NativeImpl->m_pTemplate != null && row >= 0 && row < m_rows.Count)
            {
                // The brush follows the row index, not the row type; index 0 and any index above 5
                // use m_row0Brush.
                Brush brush = m_row0Brush;
                switch (row)
                {
                    case 1:
                        brush = m_row1Brush;
                        break;
                    case 2:
                        brush = m_row2Brush;
                        break;
                    case 3:
                        brush = m_row3Brush;
                        break;
                    case 4:
                        brush = m_row4Brush;
                        break;
                    case 5:
                        brush = m_row5Brush;
                        break;
                }

                int startColumn = 0;
                int endColumn;
                bool bWasSet = false;
                for (endColumn = 0; endColumn <= c_columnCount; ++endColumn)
                {
                    bool bIsSet = GetGridSet_(endColumn, row);

                    if (bIsSet == false)
                    {
                        if (bWasSet)
                        {
                            int startX = m_gridBounds.Left + m_gridColumnWidth * startColumn;
                            int endX = m_gridBounds.Left + m_gridColumnWidth * endColumn;

                            pGraphics.FillRectangle(
                                brush, 
                                startX, 
                                m_gridBounds.Top + m_gridRowHeight * row, 
                                endX - startX, 
                                m_gridRowHeight);
                        }
                    }
                    else
                    {
                        if (bWasSet == false)
                        {
                            startColumn = endColumn;
                        }
                    }

                    bWasSet = bIsSet;
                }
            }
        }

        /// <summary>
        /// Picks the shaded rectangle in priority order. A valid whole-row hover covers all 48
        /// columns of that row; otherwise, with an anchor set, the box spanning the anchor and the
        /// hot cell; otherwise the single hot cell. Example: hot cell column 5 row 1 and anchor
        /// column 2 row 3 shade columns 2 to 5 over rows 1 to 3.
        /// </summary>
        private void DrawSelection_(System.Drawing.Graphics pGraphics)
        {
            int leftColumn = m_hotColumn;
            int rightColumn = m_hotColumn;
            int topRow = m_hotRow;
            int bottomRow = m_hotRow;

            if ((m_hotColumn >= 0 && m_hotRow >= 0) || m_hotSetRow >= 0)
            {
                if (m_hotSetRow >= 0)
                {
                    int row = m_hotSetRow;
                    if (row < m_rows.Count)
                    {
                        leftColumn = 0;
                        rightColumn = c_columnCount - 1;
                        topRow = row;
                        bottomRow = row;
                    }
                }
                // An out-of-range row hover, such as m_rows.Count from the inclusive test in
                // OnMouseMove, falls through to the cell cases; without a hot cell those keep -1
                // and nothing is drawn.
                if (m_hotSetRow < 0 || m_hotSetRow >= m_rows.Count)
                {
                    if (m_selectedColumn >= 0 && m_selectedRow >= 0)
                    {
                        leftColumn = Math.Min(m_hotColumn, m_selectedColumn);
                        rightColumn = Math.Max(m_hotColumn, m_selectedColumn);
                        topRow = Math.Min(m_hotRow, m_selectedRow);
                        bottomRow = Math.Max(m_hotRow, m_selectedRow);
                    }
                }

                if (leftColumn >= 0 && rightColumn >= 0)
                {
                    if (topRow >= 0 && bottomRow >= 0)
                    {
                        int startX = m_gridBounds.Left + m_gridColumnWidth * leftColumn;
                        // Adding 1 to rightColumn and bottomRow makes the far edges include the
                        // last cell.
                        int endX = m_gridBounds.Left + m_gridColumnWidth * (rightColumn + 1);
                        int startY = m_gridBounds.Top + m_gridRowHeight * topRow;
                        int endY = m_gridBounds.Top + m_gridRowHeight * (bottomRow + 1);

                        SolidBrush brush = m_bSet ? m_selectionSetBrush : m_selectionClearBrush;
                        pGraphics.FillRectangle(brush, startX, startY, endX - startX, endY - startY);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the interior row separators, with the outer rectangle at the end supplying the top
        /// and bottom edges. It then draws one vertical line at each of the 49 column boundaries
        /// and an hour label under each even boundary.
        /// </summary>
        private void DrawGridLines_(System.Drawing.Graphics pGraphics)
        {
            for (int row = 0; row < m_rows.Count; ++row)
            {
                int y = m_gridBounds.Top + m_gridRowHeight * row;

                if (row >= 1)
                {
                    pGraphics.DrawLine(SystemPens.ControlDark, 1, y, m_gridBounds.Right - 1, y);
                }
            }

            DateTime today = DateTime.Today;

            // Odd boundaries use the half-hour pen and stop at the grid's bottom. Even boundaries
            // extend below the grid into the time band: those divisible by 4 end at m_timeTop +
            // c_halfHourTopDisplacement, the others at m_timeTop.
            for (int column = 0; column <= c_columnCount; ++column)
            {
                int x = m_gridBounds.Left + m_gridColumnWidth * column;
                bool bHalfHour = (column & 1) == 1;
                bool bHour = (column & 3) == 0;
                int top = m_gridBounds.Bottom;

                if (bHalfHour == false)
                {
                    top = m_timeTop + c_halfHourTopDisplacement;

                    if (bHour == false)
                    {
                        top = m_timeTop;
                    }

                    pGraphics.DrawLine(SystemPens.ControlDark, x, m_gridBounds.Top + 1, x, top);
                }
                else
                {
                    pGraphics.DrawLine(m_halfHourPen, x, m_gridBounds.Top + 1, x, top);
                }

                // Labels go at each even boundary, 25 in all, and today starts at midnight and
                // advances one hour per label, so they read consecutive hours from midnight
                // through the next midnight. Each label is centred on its line, m_labelWidthRight
                // wide, and starts where the line ends.
                if (bHalfHour == false)
                {
                    Rectangle labelBounds = new Rectangle(
                        x - m_labelWidthRight/2,
                        top,
                        m_labelWidthRight,
                        m_labelHeight);

                    String text = m_timeFormatter.Hour(ref today);
                    Color c = SystemColors.ControlText;
                    TextRenderer.DrawText(
                        pGraphics,
                        text, 
                        ResourceCache.SmallDialogFont, 
                        labelBounds, 
                        c, 
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix);

                    today = today.AddHours(1);
                }
            }

            // The outer frame starts at x = 0, so it encloses the row-label column as well as the
            // grid.
            pGraphics.DrawRectangle(SystemPens.ControlDarkDark, 0, m_gridBounds.Top, m_gridBounds.Right, m_gridBounds.Height);
        }

        #endregion Private Methods

        #region Private Properties
        #endregion Private Properties

        #region Private Members

        /// <summary>
        /// Pointer into the native state held by m_pNativeImpl; DrawRow_ checks the template
        /// through it.
        /// </summary>
        private unsafe SchedulerTemplateControlNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>
        /// Number of grid columns. DrawGridLines_ advances the hour label every two columns, so the
        /// grid spans 24 hour steps.
        /// </summary>
        private const int c_columnCount = 48;

        private readonly LabelRenderer m_titleLabel;
        private readonly LabelRenderer m_eventLabel;
        private readonly LabelRenderer m_motionLabel;
        private readonly LabelRenderer m_alarmLabel;
        private readonly LabelRenderer m_posLabel;
        private readonly LabelRenderer m_digitalInputLabel;
        private readonly LabelRenderer m_lprLabel;
        private readonly LabelRenderer m_recordAllLabel;
        private readonly GuiClr.Base.Controls.FlatButton m_setCheckBox;
        private readonly LabelRenderer m_setCheckBoxLabel;
        private readonly GuiClr.Base.Controls.FlatButton m_clearCheckBox;
        private readonly LabelRenderer m_clearCheckBoxLabel;
        private readonly CheckBox m_refFrameIntervalCheckBox;
        private readonly GuiClr.Base.Controls.MinuteAndSecondPicker m_refFrameInterval;
        private readonly DateTimeFormatter m_timeFormatter;

        private bool m_bIgnoreRefresh;

        /// <summary>
        /// Top of the time-label band below the grid; the even tick lines end at or relative to it.
        /// </summary>
        private int m_timeTop;
        /// <summary>
        /// Bottom of the time band, set by DoLayout_ just above the reference-frame row.
        /// </summary>
        private int m_timeBottom;
        /// <summary>
        /// Grid rectangle trimmed to a whole number of columns; hit-testing and every cell position
        /// are relative to it.
        /// </summary>
        private Rectangle m_gridBounds;
        private int m_gridRowHeight;
        private int m_gridColumnWidth;
        /// <summary>
        /// Cell under the pointer, or -1 when the pointer is outside the grid.
        /// </summary>
        private int m_hotRow;
        private int m_hotColumn;
        /// <summary>
        /// Anchor cell of a range selection. While both values are &gt;= 0 the selection spans from
        /// it to the hot cell and whole-row hover is off; -1 means no anchor.
        /// </summary>
        private int m_selectedRow;
        private int m_selectedColumn;
        /// <summary>
        /// Row whose label area is hovered, selecting that whole row; it can equal m_rows.Count, as
        /// noted in OnMouseMove.
        /// </summary>
        private int m_hotSetRow;

        /// <summary>
        /// true shades selections and marks the set button active; false does the same for the
        /// clear button.
        /// </summary>
        private bool m_bSet;

        /// <summary>
        /// Row types in display order; the count sets the grid height in DoLayout_.
        /// </summary>
        private readonly List<RowType_t> m_rows;

        private readonly Pen m_halfHourPen;

        private readonly SolidBrush m_selectionSetBrush;
        private readonly SolidBrush m_selectionClearBrush;

        private readonly SolidBrush m_row0Brush;
        private readonly SolidBrush m_row1Brush;
        private readonly SolidBrush m_row2Brush;
        private readonly SolidBrush m_row3Brush;
        private readonly SolidBrush m_row4Brush;
        private readonly SolidBrush m_row5Brush;

        private readonly NativeHandles.SchedulerVCReference m_pVC;
        private readonly NativeHandles.NativeSchedulerHandle m_pNativeImpl;

        /// <summary>
        /// Kinds of row; OnPaint and DoLayout_ map each value to one label renderer.
        /// </summary>
        enum RowType_t
        {
            continuous = 0,
            motion = 1,
            digitalInputs = 2,
            alarms = 3,
            pos = 4,
            lpr = 5
        }

        #endregion Private Members
    }

} // namespace GuiClr.Client.SetupWindows
