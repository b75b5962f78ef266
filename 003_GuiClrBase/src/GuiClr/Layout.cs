/*
 * Lays out Windows Forms controls in pixels that follow the screen DPI, and centres a form on
 * another native window. The static constructor reads the screen DPI once and turns 96-dpi design
 * values into the shared spacing fields, so every helper here depends on it having run first. The
 * Position, Below, Beside, Align and Center helpers derive coordinates from a reference control's
 * current bounds, so the reference must already be placed. The GridLayout overloads measure each
 * label and control with GetPreferredSize, choose a dividing column, then place rows through
 * GridLayoutPair, which moves a shared running y downwards. WrapLayout and WrapLayoutHeight flow
 * controls into rows, and the centering methods read native window placement through user32.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace GuiClr
{
    public partial class Layout
    {
        /// <summary>
        /// Spacing values in device pixels. The static constructor fills them from 96-dpi design
        /// values, so they stay fixed for the life of the process.
        /// </summary>
        public static int s_commandControlOuterBuffer;
        public static int s_controlBuffer;
        public static int s_controlBufferLarge;
        public static int s_groupBoxBufferSide;
        public static int s_groupBoxBufferTop;
        public static int s_groupBoxBufferBottom;
        public static int s_groupBoxBufferSideSmall;
        public static int s_groupBoxBufferTopSmall;
        public static int s_groupBoxBufferBottomSmall;
        public static int s_tabPageHeaderHeight;
        // Where a child panel draws its title (020's map view): inset from the left, height of the
        // band above the bottom edge.
        public static int s_titlePadding;
        public static int s_titleHeight;
        public static int s_formBuffer;
        public static int s_formBufferLarge;
        /// <summary>
        /// Starts as an empty size and becomes 75x23 scaled to the screen DPI once the static
        /// constructor has run.
        /// </summary>
        public static System.Drawing.Size s_defaultButtonSize;

        /// <summary>
        /// A fixed pixel value that is not DPI-scaled, unlike the buffers above.
        /// </summary>
        public const int s_maxWindowSize = 50000;

        /// <summary>
        /// Screen DPI used by ScaleX and ScaleY. It stays at 96, so scaling changes nothing, if the
        /// static constructor cannot get a screen device context.
        /// </summary>
        private static int ms_dpiX = 96;
        private static int ms_dpiY = 96;
        // Position

        public static void Position(Control control, int left, int top)
        {
            control.Left = left;
            control.Top = top;
        }

        /// <summary>
        /// Changes only the horizontal position and leaves Top as it is.
        /// </summary>
        public static void Position(Control control, int left)
        {
            control.Left = left;
        }

        // Stretch

        public static void Stretch(Control control, int width, int height)
        {
            System.Drawing.Size size = new System.Drawing.Size(width, height);
            control.Size = size;
        }

        /// <summary>
        /// Changes only the width and keeps the current height.
        /// </summary>
        public static void Stretch(Control control, int width)
        {
            control.Width = width;
        }

        // Below

        public static void PositionBelow(Control thisControl, Control refControl, int dist)
        {
            // The control gets the reference's Left edge and starts dist pixels below its Bottom.
            Position(thisControl, refControl.Left, Below(refControl, dist));
        }

        public static void PositionBelow(Control thisControl, Control refControl)
        {
            Position(thisControl, refControl.Left, Below(refControl));
        }

        public static void PositionBelowLarge(Control thisControl, Control refControl)
        {
            Position(thisControl, refControl.Left, BelowLarge(refControl));
        }

        /// <summary>
        /// Control.Bottom is Top + Height, so with Top 20, Height 23 and dist 4 this returns 47.
        /// </summary>
        public static int Below(Control control, int dist)
        {
            return control.Bottom + dist;
        }

        public static int Below(Control control)
        {
            return control.Bottom + s_controlBuffer;
        }

        public static int BelowLarge(Control control)
        {
            return control.Bottom + s_controlBufferLarge;
        }

        // In

        public static void PositionIn(Control control, Control unused)
        {
            // The second argument is not read; the control always goes to (s_formBuffer,
            // s_formBuffer) in its parent's client coordinates.
            Position(control, s_formBuffer, s_formBuffer);
        }

        public static void PositionIn(Control control, GroupBox groupBox)
        {
            // Both values are added to the group box's own Left and Top, so the control must share
            // the group box's parent rather than be a child of it.
            Position(control, groupBox.Left + s_groupBoxBufferSide, groupBox.Top + s_groupBoxBufferTop);
        }

        // Beside

        public static void PositionBeside(Control thisControl, Control refControl, int dist)
        {
            // Top-aligns with the reference and starts dist pixels to the right of its Right edge.
            Position(thisControl, Beside(refControl, dist), refControl.Top);
        }

        public static void PositionBeside(Control thisControl, Control refControl)
        {
            Position(thisControl, Beside(refControl), refControl.Top);
        }

        public static void PositionLeftOf(Control thisControl, Control refControl)
        {
            // Uses thisControl's current Width to end it one s_controlBuffer before the reference,
            // and centres it vertically on the reference's height.
            Position(thisControl, LeftOf(thisControl, refControl), VCenter(thisControl, refControl));
        }

        public static void PositionRightOf(Control thisControl, Control refControl)
        {
            // Like PositionBeside, but vertically centred on the reference instead of top-aligned,
            // which suits a short label next to a taller control.
            Position(thisControl, Beside(refControl), VCenter(thisControl, refControl));
        }

        public static void PositionAtBottomRight(Control thisControl, Control refControl)
        {
            // Uses the reference's client area, so the result is relative to the inside of
            // refControl, which is normally the control's parent form.
            System.Drawing.Size clientSize = refControl.ClientSize;
            // With a 400x300 client, a 75x23 control and a 10-pixel buffer, the control goes to
            // (315, 267).
            Position(thisControl, RightAlign(thisControl, refControl, s_formBuffer), clientSize.Height - thisControl.Height - s_formBuffer);
        }

        public static int Beside(Control control, int dist)
        {
            return control.Right + dist;
        }

        public static int Beside(Control control)
        {
            return control.Right + s_controlBuffer;
        }

        public static int LeftOf(Control thisControl, Control refControl)
        {
            // With the reference at Left 200, this control 60 wide and a 4-pixel buffer, this
            // returns 136.
            return refControl.Left - thisControl.Width - s_controlBuffer;
        }

        // Align

        public static int HAlign(Control control, int dist)
        {
            return control.Left + dist;
        }

        public static int HAlign(Control control)
        {
            return control.Left;
        }

        /// <summary>
        /// Returns the Left that puts the control's right edge buffer pixels inside refControl's
        /// client width, e.g. client 400, buffer 10, width 75 gives 315.
        /// </summary>
        public static int RightAlign(Control control, Control refControl, int buffer)
        {
            System.Drawing.Size clientSize = refControl.ClientSize;

            return clientSize.Width - buffer - control.Width;
        }

        public static int RightAlign(Control control, Control refControl)
        {
            return RightAlign(control, refControl, 0);
        }

        public static int VAlign(Control control, int dist)
        {
            return control.Top + dist;
        }

        public static int VAlign(Control control)
        {
            return control.Top;
        }

        // Center

        public static int HCenter(Control thisControl, Control refControl)
        {
            // Integer division, so an odd size difference rounds towards zero: a 100-wide
            // reference and a 75-wide control give an offset of 12.
            int offset = (refControl.Width - thisControl.Width) / 2;

            return refControl.Left + offset;
        }

        public static int VCenter(Control thisControl, Control refControl)
        {
            // The offset goes negative when thisControl is taller than the reference, which places
            // it above the reference's Top.
            int offset = (refControl.Height - thisControl.Height) / 2;

            return refControl.Top + offset;
        }

        public static int GridLayout(int leftBorder,
                                     int rightBorder,
                                     int minControlWidth,
                                     int topBorder,
                                     params LayoutGroup_t[] controls)
        {
            // GridLayoutParams_t is built from the borders; only minControlWidth is set here
            // before the shared ref overload runs.
            GridLayoutParams_t parameters = new GridLayoutParams_t(leftBorder, rightBorder, topBorder);

            parameters.minControlWidth = minControlWidth;

            return GridLayout(ref parameters, controls);
        }

        public static int GridLayout(int leftBorder,
                                     int rightBorder,
                                     int topBorder,
                                     params LayoutGroup_t[] controls)
        {
            GridLayoutParams_t parameters = new GridLayoutParams_t(leftBorder, rightBorder, topBorder);

            return GridLayout(ref parameters, controls);
        }

        /// <summary>
        /// Two passes. The first measures every group to find the widest label and post label. The
        /// second sets visibility and places each visible group through GridLayoutPair. It returns
        /// the y below the last placed row.
        /// </summary>
        public static int GridLayout(ref GridLayoutParams_t parameters,
                                     params LayoutGroup_t[] controls)
        {
            int index;
            int rightColumnWidth = 0;
            int labelWidth = 0;
            int offset = 0;
            // maxRight may be widened below, but never beyond what a full-length group needs.
            int maxRight = parameters.rightBorder;
            int wraparoundLeft = parameters.leftBorder;
            int controlWidth = parameters.minControlWidth;

            for (index = 0; index < controls.Length; index++)
            {
                int thisPairWidth = 0;

                // The label's width counts towards thisPairWidth even when the label is also the
                // control. Only labels distinct from their control count towards the label column
                // width.
                if (controls[index].pLabel != null)
                {
                    System.Drawing.Size preferred = controls[index].pLabel.GetPreferredSize(new System.Drawing.Size(int.MaxValue, int.MaxValue));
                    int width = preferred.Width;

                    thisPairWidth = width;

                    if (controls[index].pLabel != controls[index].pControl)
                        labelWidth = System.Math.Max(labelWidth, width);
                }

                Control localControl = controls[index].pControl;

                // A group whose label and control are the same object is a single spanning
                // control, so its width is not added a second time.
                if (localControl != null && localControl != controls[index].pLabel)
                {
                    System.Drawing.Size preferredSize = controls[index].pControl.GetPreferredSize(new System.Drawing.Size(int.MaxValue, int.MaxValue));
                    int controlWidth2 = preferredSize.Width;
                    // The control's width in this measurement is at least
                    // parameters.minControlWidth.
                    controlWidth2 = System.Math.Max(controlWidth2, controlWidth);
                    thisPairWidth = thisPairWidth + (s_controlBuffer + controlWidth2);
                }

                // Only groups flagged labelUseFullLength push offset, which can widen the area to
                // fit the whole label plus control.
                if ((controls[index].layoutFlags & LayoutFlags_t.labelUseFullLength) != 0)
                {
                    offset = System.Math.Max(offset, thisPairWidth);
                }

                if (controls[index].pPostLabel != null)
                {
                    System.Drawing.Size preferredSize = controls[index].pPostLabel.GetPreferredSize(new System.Drawing.Size(int.MaxValue, int.MaxValue));
                    int width = preferredSize.Width;
                    rightColumnWidth = System.Math.Max(rightColumnWidth, width);
                }
            }

            // Example: leftBorder 10, rightBorder 410, offset 300 leaves maxRight at 410, while
            // offset 450 raises it to 460.
            maxRight = System.Math.Max(maxRight, wraparoundLeft + offset);
            int effectiveMaxRight = maxRight;
            if (rightColumnWidth > 0)
            {
                // Keeps room for the post labels: with maxRight 410, a 50-wide post label and a
                // 4-pixel buffer, the control column ends at 356.
                effectiveMaxRight = maxRight - rightColumnWidth - s_controlBuffer;
            }
            if (controlWidth == 0)
            {
                // With no minimum given, the control column defaults to half the available width,
                // e.g. (356 - 10) / 2 = 173.
                controlWidth = (effectiveMaxRight - wraparoundLeft) / 2;
            }
            // The control column takes whatever the widest label leaves, but never less than
            // controlWidth. Example: 410 - 10 - 80 - 4 = 316 against 200 gives 316, so middle =
            // 410 - 316 = 94.
            int label2RightColumnWidth = System.Math.Max(effectiveMaxRight - wraparoundLeft - labelWidth - s_controlBuffer, controlWidth);
            int middle = effectiveMaxRight - label2RightColumnWidth;
            int y = parameters.topBorder;

            for (index = 0; index < controls.Length; index++)
            {
                LayoutGroup_t controlGroup = controls[index];

                Control pLabel = controlGroup.pLabel;
                if (pLabel != null)
                {
                    // Visibility is applied to all three parts before placement, whether or not
                    // the group is visible.
                    pLabel.Visible = controlGroup.bVisible;
                }
                Control pControl = controlGroup.pControl;
                if (pControl != null)
                {
                    pControl.Visible = controlGroup.bVisible;
                }
                Control pPostLabel = controlGroup.pPostLabel;
                if (pPostLabel != null)
                {
                    pPostLabel.Visible = controlGroup.bVisible;
                }

                int rightBorder = effectiveMaxRight;
                if ((controlGroup.layoutFlags & LayoutFlags_t.controlPostAreaOverlap) != 0)
                {
                    // A group flagged controlPostAreaOverlap may extend its control into the
                    // post-label column up to maxRight.
                    rightBorder = maxRight;
                }
                if (controlGroup.bVisible)
                {
                    // Hidden groups are not placed and do not advance y, so later rows move up to
                    // close the gap.
                    GridLayoutPair(pLabel, pControl, wraparoundLeft, middle, rightBorder, parameters.verticalSpace,
                                   false, parameters.labelAlignment, ref y);
                }
                if (pPostLabel != null && pControl != null)
                {
                    // The post label is placed after GridLayoutPair so it uses the control's new
                    // bounds, vertically centred on it.
                    PositionRightOf(pPostLabel, pControl);
                }
            }

            if (parameters.verticalSpace == 0)
            {
                // With no vertical spacing there is no trailing gap to remove. Otherwise
                // s_controlBuffer is subtracted from the y left after the last visible row,
                // whatever verticalSpace is.
                return y;
            }
            else
            {
                return y - s_controlBuffer;
            }
        }

        /// <summary>
        /// Takes the controls as label, control pairs: even indices are labels and odd indices are
        /// their controls. With an odd count the last entry is ignored.
        /// </summary>
        public static int GridLayout(int leftBorder,
                                     int rightBorder,
                                     int topBorder,
                                     params Control[] controls)
        {
            int index;
            int maxWidth = 0;

            for (index = 0; index < controls.Length - 1; index += 2)
            {
                Control pControl = controls[index];
                // A pair whose label and control are the same object is a spanning control and
                // does not affect the label column width.
                if (pControl != null && pControl != controls[index + 1])
                {
                    System.Drawing.Size preferred = controls[index].GetPreferredSize(new System.Drawing.Size(int.MaxValue, int.MaxValue));
                    maxWidth = System.Math.Max(maxWidth, preferred.Width);
                }
            }
            float frameWidth = rightBorder - leftBorder;
            // The label column takes the widest label's share of the frame, clamped to between 30%
            // and 60%. With frame 400 and a widest label of 100, 0.25 is raised to 0.3.
            float middlePercent = System.Math.Max(System.Math.Min(maxWidth / frameWidth, 0.6f), 0.3f);
            // Continuing the example with leftBorder 10 and a 4-pixel buffer: 4 + 120 + 10 + 2
            // gives a middle of 136.
            int middle = s_controlBuffer + (int)((double)frameWidth * middlePercent) + leftBorder + 2;
            int y = topBorder;

            for (index = 1; index < controls.Length; index += 2)
            {
                GridLayoutPair(controls[index - 1], controls[index], leftBorder, middle, rightBorder, ref y);
            }
            // Each row added s_controlBuffer below itself through the short GridLayoutPair
            // overload, so the last gap is removed from the result.
            return y - s_controlBuffer;
        }

        public static void GridLayout(int width,
                                      params Control[] controls)
        {
            // Lays out from x 0 to width, starting s_formBuffer from the top. The resulting height
            // is not returned.
            GridLayout(0, width, s_formBuffer, controls);
        }

        public static void GridLayout(GroupBox groupBox,
                                      params Control[] controls)
        {
            // Converts the returned bottom y into a height relative to the group box's Top,
            // because the controls are placed in the group box's parent coordinates.
            int height = GridLayout(groupBox.Left + s_groupBoxBufferSide,
                                    groupBox.Right - s_groupBoxBufferSide,
                                    groupBox.Top + s_groupBoxBufferTop,
                                    controls) - groupBox.Top;
            // Adds the bottom buffer, e.g. content ending 170 pixels below the box's Top at 96 dpi
            // gives a height of 190.
            groupBox.Height = s_groupBoxBufferBottom + height;
        }

        public static void GridLayoutSmall(GroupBox groupBox,
                                           params Control[] controls)
        {
            int height = GridLayout(groupBox.Left + s_groupBoxBufferSideSmall,
                                    groupBox.Right - s_groupBoxBufferSideSmall,
                                    groupBox.Top + s_groupBoxBufferTopSmall,
                                    controls) - groupBox.Top;
            groupBox.Height = s_groupBoxBufferBottomSmall + height;
        }

        public static void GridLayoutPair(Control pLabel,
                                          Control pControl,
                                          int leftBorder,
                                          int middle,
                                          int rightBorder,
                                          int bottomPadding,
                                          bool verticalCenter,
                                          LabelAlignment_t labelAlignment,
                                          ref int y)
        {
            // Both arguments being the same object marks a row with a single control that spans
            // both columns. Both being null marks an empty spacer row.
            if (pLabel == pControl)
            {
                // Single control spanning both columns.
                if (pLabel == null)
                {
                    // A spacer row only moves y down by the large buffer.
                    y = y + s_controlBufferLarge;
                }
                else
                {
                    // Centred between leftBorder and rightBorder using the control's current
                    // width, which is not changed.
                    Position(pControl, (rightBorder - leftBorder - pControl.Width) / 2 + leftBorder, y);
                    y = pControl.Bottom + bottomPadding;
                }
            }
            else
            {
                System.Drawing.Size labelSize = new System.Drawing.Size();
                System.Drawing.Size controlSize = new System.Drawing.Size();
                if (pLabel != null)
                {
                    // The label is measured against the width left of middle, so a long label can
                    // wrap onto more lines and get taller.
                    labelSize = pLabel.GetPreferredSize(new System.Drawing.Size(middle - leftBorder - s_controlBuffer, int.MaxValue));
                }
                if (pControl != null)
                {
                    int width = rightBorder - middle;
                    System.Drawing.Size minControlSize = new System.Drawing.Size(width, 0);
                    // A MinimumSize as wide as the column makes GetPreferredSize report a size
                    // that fills the column. Afterwards MinimumSize is set to (0, 0), not back to
                    // any earlier value, so the final width comes only from the bounds below.
                    pControl.MinimumSize = minControlSize;
                    System.Drawing.Size maxControlSize = new System.Drawing.Size(width, int.MaxValue);
                    controlSize = pControl.GetPreferredSize(maxControlSize);
                    // Capped at the column width in case the preferred size came back wider.
                    controlSize.Width = System.Math.Min(controlSize.Width, width);
                    System.Drawing.Size originalControlSize = new System.Drawing.Size(0, 0);
                    pControl.MinimumSize = originalControlSize;
                }
                // The row is as tall as the taller of the two parts. A missing part keeps an empty
                // size and adds no height.
                int height = System.Math.Max(labelSize.Height, controlSize.Height);
                if (pLabel != null)
                {
                    int labelY;
                    if (verticalCenter)
                    {
                        // With verticalCenter, a 15-high label in a 23-high row is placed 4 pixels
                        // below y.
                        labelY = (height - labelSize.Height) / 2 + y;
                    }
                    else
                    {
                        labelY = y;
                    }

                    int labelX = leftBorder;
                    if (labelAlignment == LabelAlignment_t.right)
                    {
                        // Right alignment ends the label one s_controlBuffer before middle, next
                        // to its control.
                        labelX = middle - labelSize.Width - s_controlBuffer;
                    }

                    System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(labelX, labelY, labelSize.Width, labelSize.Height);

                    pLabel.Bounds = bounds;
                }

                if (pControl != null)
                {
                    int controlY;
                    if (verticalCenter)
                    {
                        controlY = (height - controlSize.Height) / 2 + y;
                    }
                    else
                    {
                        controlY = y;
                    }

                    System.Drawing.Rectangle rect3 = new System.Drawing.Rectangle(middle, controlY, controlSize.Width, controlSize.Height);

                    pControl.Bounds = rect3;
                }

                // The caller's y moves below this row plus bottomPadding, ready for the next
                // GridLayoutPair call.
                y = y + (height + bottomPadding);
            }
        }

        public static void GridLayoutPair(Control pLabel,
                                          Control pControl,
                                          int leftBorder,
                                          int middle,
                                          int rightBorder,
                                          ref int y)
        {
            // Uses s_controlBuffer as the row gap, centres the label and control vertically, and
            // keeps labels left-aligned.
            GridLayoutPair(pLabel, pControl, leftBorder, middle, rightBorder, s_controlBuffer, true, LabelAlignment_t.left, ref y);
        }

        /// <summary>
        /// Flows controls left to right using their current sizes and starts a new row whenever the
        /// next control would go past right. Each row is as tall as its tallest control plus
        /// s_controlBuffer.
        /// </summary>
        public static void WrapLayout(int left,
                                      int right,
                                      int top,
                                      params Control[] pControls)
        {
            int x = left;
            int y = top;
            int rowMaxHeight = 0;
            int index;

            for (index = 0; index < pControls.Length; index++)
            {
                Control pControl = pControls[index];
                // The wrap check uses the control's current x, not x plus any gap, so a control
                // may end exactly at right.
                if (pControl.Width + x > right)
                {
                    y = y + (s_controlBuffer + rowMaxHeight);
                    x = left;
                    rowMaxHeight = 0;
                }
                System.Drawing.Point point = new System.Drawing.Point(x, y);
                pControl.Location = point;
                x = x + (pControl.Width + s_controlBuffer);
                // Each row's height resets when a new row starts, so a tall control only pushes
                // down the rows after its own.
                rowMaxHeight = System.Math.Max(rowMaxHeight, pControl.Height);
            }
        }

        /// <summary>
        /// Estimates the height WrapLayout would need for the given width, without moving anything.
        /// An empty array returns 0.
        /// </summary>
        public static int WrapLayoutHeight(int width,
                                           params Control[] pControls)
        {
            int maxHeight = 0;
            int totalHeight = 0;
            int totalWidth = 0;
            int index;

            for (index = 0; index < pControls.Length; index++)
            {
                Control localControl = pControls[index];
                // Each control's width is counted together with its trailing buffer. Example:
                // width 100 and 40x20 controls with a 4-pixel buffer fit two per row (88), the
                // third wraps (132), and a 4-pixel buffer gives 24 + 20 = 44 for three controls.
                totalWidth = totalWidth + (localControl.Width + s_controlBuffer);
                if (totalWidth > width)
                {
                    totalHeight = totalHeight + (s_controlBuffer + maxHeight);
                    totalWidth = localControl.Width + s_controlBuffer;
                    maxHeight = 0;
                }
                maxHeight = System.Math.Max(maxHeight, localControl.Height);
            }

            // The last row's height is added here because the loop only adds a row's height when
            // the next row starts.
            return maxHeight + totalHeight;
        }

        public static void FillGroupBox(Control pControl,
                                        GroupBox pGroupBox)
        {
            // The control fills the group box's inside area, inset by the side, top and bottom
            // buffers. At 96 dpi a 200-high box gives a 150-high control, 30 pixels below the
            // box's Top.
            int height = pGroupBox.Height - s_groupBoxBufferTop;
            // Coordinates are taken from the group box's own bounds, so the control must be a
            // sibling of the group box, not its child.
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(pGroupBox.Left + s_groupBoxBufferSide,
                                                                          pGroupBox.Top + s_groupBoxBufferTop,
                                                                          pGroupBox.Width - (s_groupBoxBufferSide * 2),
                                                                          height - s_groupBoxBufferBottom);

            pControl.Bounds = bounds;
        }

        public static void FillGroupBoxSmall(Control pControl,
                                             GroupBox pGroupBox)
        {
            // The same as FillGroupBox, but with the smaller buffers, e.g. a 200-high box gives
            // 200 - 15 - 7 = 178 at 96 dpi.
            int height = pGroupBox.Height - s_groupBoxBufferTopSmall;
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(pGroupBox.Left + s_groupBoxBufferSideSmall,
                                                                          pGroupBox.Top + s_groupBoxBufferTopSmall,
                                                                          pGroupBox.Width - (s_groupBoxBufferSideSmall * 2),
                                                                          height - s_groupBoxBufferBottomSmall);

            pControl.Bounds = bounds;
        }

        public static unsafe void CenterFormOnOwner(Form pForm)
        {
            // Reading Form.Handle creates the native window if it does not exist yet; GetWindow
            // below needs a real handle.
            if (pForm.IsHandleCreated == false)
            {
                // Force creation
                IntPtr createdHandle = pForm.Handle;
            }

            // Attach by owner fails when the parent window is closed, which can happen in
            // Clarion when the main application window closes. Application.Run() doesn't
            // exit until all windows are closed (if it had connected to Application.Exit()
            // we would be fine).
            global::HWND__* hWindow = global::Module1.GetWindow((global::HWND__*)pForm.Handle.ToPointer(), 4u);

            // When GetWindow finds no window, the form's position is left unchanged.
            if (hWindow != null)
            {
                CenterFormOnWindow(pForm, new IntPtr((void*)hWindow));
            }
        }

        /// <summary>
        /// Centres pForm within another native window's screen rectangle and sets the form to
        /// manual start position so Windows Forms keeps the location.
        /// </summary>
        public static void CenterFormOnWindow(Form pForm,
                                              IntPtr pOtherForm)
        {
            WindowState otherWindowState = WindowState.Normal;
            Rect rectOther = new Rect();
            Rect rectOtherRestoreBounds = new Rect();
            GetWindowState(pOtherForm, out otherWindowState, out rectOther, out rectOtherRestoreBounds);

            pForm.StartPosition = FormStartPosition.Manual;

            // A minimized window's rectangle would put the form near the taskbar, so the restore
            // bounds are used instead, and the form itself starts minimized.
            if (otherWindowState == WindowState.Minimized)
            {
                // Don't give the form the bounds of the minimized window.
                rectOther = rectOtherRestoreBounds;
                pForm.WindowState = FormWindowState.Minimized;
            }

            // Centres on the other window: with that window at (100, 50) and 800x600, a 400x300
            // form goes to (300, 200). A form larger than the window gets negative offsets and
            // overhangs it equally on both sides.
            double top = (rectOther.Height - pForm.Height) * 0.5;
            double left = (rectOther.Width - pForm.Width) * 0.5;

            System.Drawing.Point location = new System.Drawing.Point((int)(rectOther.Left+left), (int)(rectOther.Top+top));
            pForm.Location = location;
        }

        /// <summary>
        /// Reads a window's state, its bounds and its restore bounds (Win32 window placement).
        /// </summary>
        private static void GetWindowState(IntPtr hWnd, out WindowState state, out Rect bounds, out Rect restoreBounds)
        {
            var placement = new WINDOWPLACEMENT_();
            // Win32 requires length to hold the structure size before GetWindowPlacement is
            // called.
            placement.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(WINDOWPLACEMENT_));
            var rect = new RECT_();
            // The return values of both calls are not checked; on failure the structures keep
            // their zeroed contents.
            GetWindowPlacement_(hWnd, ref placement);
            GetWindowRect_(hWnd, out rect);
            // SW_SHOWMINIMIZED 2, SW_SHOWMAXIMIZED 3.
            state = placement.showCmd == 2 ? WindowState.Minimized : placement.showCmd == 3 ? WindowState.Maximized : WindowState.Normal;
            // GetWindowRect gives the window's current screen rectangle as edges, turned into
            // position and size here.
            bounds = new Rect(rect.left, rect.top, rect.right - rect.left, rect.bottom - rect.top);
            RECT_ normal = placement.rcNormalPosition;
            // rcNormalPosition holds the window's restored (normal) rectangle, used by
            // CenterFormOnWindow when the window is minimized.
            restoreBounds = new Rect(normal.left, normal.top, normal.right - normal.left, normal.bottom - normal.top);
        }

        /// <summary>
        /// The field order matches the Win32 RECT layout of four 32-bit edges, which marshalling
        /// depends on.
        /// </summary>
        private struct RECT_ { public int left, top, right, bottom; }

        /// <summary>
        /// The field order and types follow the Win32 WINDOWPLACEMENT layout. Marshal.SizeOf of
        /// this struct is the value written to length.
        /// </summary>
        private struct WINDOWPLACEMENT_
        {
            public int length, flags, showCmd;
            public System.Drawing.Point ptMinPosition, ptMaxPosition;
            public RECT_ rcNormalPosition;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
        private static extern bool GetWindowPlacement_(IntPtr hWnd, ref WINDOWPLACEMENT_ placement);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRect_(IntPtr hWnd, out RECT_ rect);

        // Scaling - required to meet users selected display DPI.
        public static System.Drawing.Rectangle Scale(System.Drawing.Rectangle rect)
        {
            // Position and size are both scaled, X and Width by horizontal DPI, Y and Height by
            // vertical DPI.
            return new System.Drawing.Rectangle(ScaleX(rect.X), ScaleY(rect.Y), ScaleX(rect.Width), ScaleY(rect.Height));
        }

        public static System.Drawing.Size Scale(System.Drawing.Size size)
        {
            return new System.Drawing.Size(ScaleX(size.Width), ScaleY(size.Height));
        }

        public static System.Drawing.Point Scale(System.Drawing.Point point)
        {
            return new System.Drawing.Point(ScaleX(point.X), ScaleY(point.Y));
        }

        public static int ScaleX(int x)
        {
            // Multiplies by the DPI and divides by 96 in one call, e.g. 4 at 144 dpi becomes 6,
            // and 75 at 120 dpi becomes 93.75, rounded to a whole pixel by MulDiv.
            return global::Module1.MulDiv(x, ms_dpiX, 96);
        }

        public static int ScaleY(int y)
        {
            return global::Module1.MulDiv(y, ms_dpiY, 96);
        }

        /// <summary>
        /// Runs before any static member of Layout is first used, so the DPI is read and the
        /// buffers are filled before any layout call.
        /// </summary>
        static unsafe Layout()
        {
            s_defaultButtonSize = new System.Drawing.Size();

            // calculate dpi scaling from original 96 dpi development setting
            {
                // The screen device context is released right after both DPI values are read.
                var hScreen = global::Module1.GetDC(0L);

                if (hScreen != null)
                {
                    // LOGPIXELSX
                    ms_dpiX = global::Module1.GetDeviceCaps(hScreen, 88);

                    // LOGPIXELSY
                    ms_dpiY = global::Module1.GetDeviceCaps(hScreen, 90);

                    global::Module1.ReleaseDC(0L, hScreen);
                }
            }

            // Each design value is scaled with ScaleX, so at 120 dpi the 4-pixel s_controlBuffer
            // becomes 5 and the 30-pixel group box top becomes 37 or 38 after MulDiv rounding.
            s_commandControlOuterBuffer = ScaleX(8);
            s_controlBuffer = ScaleX(4);
            s_controlBufferLarge = ScaleX(10);
            s_groupBoxBufferSide = ScaleX(15);
            s_groupBoxBufferTop = ScaleX(30);
            s_groupBoxBufferBottom = ScaleX(20);
            s_groupBoxBufferSideSmall = ScaleX(7);
            s_groupBoxBufferTopSmall = ScaleX(15);
            s_groupBoxBufferBottomSmall = ScaleX(7);
            s_tabPageHeaderHeight = ScaleX(25);
            s_titlePadding = ScaleX(8);
            s_titleHeight = ScaleX(25);

            s_formBuffer = ScaleX(10);
            s_formBufferLarge = ScaleX(20);

            // Some controls can't work out what their natural size is, and their default layout constraints end up too small.
            System.Drawing.Size systemDefaultButtonSize = new System.Drawing.Size(75, 23);
            // The default button size is scaled on both axes, so at 96 dpi it stays 75x23.
            s_defaultButtonSize = Scale(systemDefaultButtonSize);
        }
    }
}
