/*
 * Runs a search tab with one mode per query type: mode buttons, a sliding setup area, a result
 * list split by a movable divider, an image panel and a result-information column. The mode
 * buttons, the public SetMode and Return all lead into SetMode_ or DoSearch_, and m_mode then
 * drives layout, tracker registration and which registry value stores the divider position.
 * DoLayout_ positions every control from the current client size and mode, then hands the
 * result-information area to PositionResultDetails_. A timer steps m_setupPanelOffset between 0
 * and 25, and PositionSetupPanel_ turns that offset into a vertical slide. The view-control
 * handles owned here are released in a chained Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using NativeHandles;

namespace GuiClr.Panels
{
    public partial class SearchPanel : Base.Controls.TabPanel
    {
        /// <summary>
        /// none has the value 0, which OnActiveChanged uses as "no mode chosen yet"; UpdateTracker_
        /// treats eventQuery and lprQuery as device modes and the other five named modes as image
        /// modes.
        /// </summary>
        public enum Mode_t { none, eventQuery, pixelQuery, lprQuery, thumbnailQuery, posQuery, alarmQuery, bookmarkQuery }

        /// <summary>
        /// The readonly handles here are released in Dispose in the reverse of their declaration
        /// order: alarm, bookmark, timeline, system, then search.
        /// </summary>
        private readonly SearchViewRef m_pSearchVC    = null;
        private readonly ViewControlHandle m_pSystemVC = null;
        private readonly ViewControlRef m_pTimelineVC = null;
        private          App.StreamGroupVC m_pPlaybackStreamGroupVC = null;
        private          App.UserRightsVC m_pUserRightsVC = null;
        private readonly BookmarkVcHolder m_pBookmarkVC = null;
        private readonly AlarmViewRef m_pAlarmVC = null;
        private          ViewWindow.ViewWindow m_pParent = null;

        /// <summary>
        /// Its width is the combined time-range and device-tree width set in DoLayout_, and
        /// PositionSetupPanel_ pins it to the right edge and shifts it upward by the animation
        /// offset.
        /// </summary>
        private          UserControl m_pSetupPanel = null;
        /// <summary>
        /// Holds the toolbar and image panel, which the end of DoLayout_ positions from its own
        /// origin (0, 0); it slides with the setup panel and is hidden with it when the slide
        /// finishes.
        /// </summary>
        private          Panel m_pImagePanelParent = null;
        private ImagePanel.ImagePanelToolbar m_pToolbar = null;
        private ImagePanel.ImagePanel m_pImagePanel = null;

        /// <summary>
        /// DoLayout_ rebuilds its Bounds only when asked to, and reads BarRect to split the area
        /// above and below the bar; its Value is saved per mode in OnResultDividerMoved_.
        /// </summary>
        private          Base.Controls.Divider  m_pResultDivider    = null;
        private          Base.Controls.FlickerFreeListView           m_pResultList       = null;
        private          System.Windows.Forms.Label                  m_pResultCountLabel = null;
        private Panel m_pResultInfoPanel = null;
        /// <summary>
        /// Each entry pairs a caption label with a value label; AddResultInfoLabel_ appends,
        /// PositionResultDetails_ lays them out as a grid, and ClearResultLabels_ removes and
        /// disposes them.
        /// </summary>
        private readonly List<LayoutGroup_t> m_resultInfoLabelList = new List<LayoutGroup_t>(8);
        private          Base.Controls.Label m_pResultInfoLabel = null;
        private          Base.Controls.Button m_pResultExportButton = null;
        private          Base.Controls.Button m_pResultRefineButton = null;
        private          Base.Controls.Button m_pResultAddBookmarkButton     = null;
        private          Base.Controls.Button m_pResultEditBookmarkButton    = null;
        private          Base.Controls.Button m_pResultExportToCsvButton     = null;

        private          Timeline.TimeRangePicker   m_pTimeRange       = null;
        private          Base.Controls.Button         m_pStartButton   = null;
        private          string m_pStartString = null;
        private          Bitmap m_pStartBitmap = null;
        private          string m_pStopString = null;
        private          Bitmap m_pStopBitmap = null;
        private          DeviceTree.DeviceTree  m_pDeviceTree     = null;
        private          System.Windows.Forms.GroupBox              m_pDeviceTreeGroupBox = null;
        private          Alarms.AlarmSelectionList m_pAlarmList   = null;

        private          System.Windows.Forms.GroupBox            m_pPixelSearchSettingsGroupBox = null;
        private          System.Windows.Forms.Label                m_pThresholdLabel = null;
        private          Base.Controls.TrackBar          m_pThreshold = null;
        private          System.Windows.Forms.Label                 m_pResultJoinLabel = null;
        private          System.Windows.Forms.Label                 m_pResultJoinPostLabel = null;
        private          System.Windows.Forms.NumericUpDown         m_pResultJoinUpDown = null;

        private          System.Windows.Forms.GroupBox             m_pLprGroupBox = null;
        private          System.Windows.Forms.Label                 m_pLprLabel = null;
        private          System.Windows.Forms.TextBox               m_pLprTextBox = null;
        private          System.Windows.Forms.Label                 m_pLprMinConfidenceLabel = null;
        private          Base.Controls.PercentTrackBar   m_pLprMinConfidenceTrackBar = null;

        private         SearchStringControl m_pPosSearchString = null;
        private         TextTransact.TransactionView m_pPosResultView = null;

        private         System.Windows.Forms.Label m_pBookmarkSearchBoxLabel = null;
        private         System.Windows.Forms.TextBox m_pBookmarkSearchBox = null;

        private         Base.Controls.SpinnerLabel m_pSpinner = null;
        private         Base.Helpers.DateTimeFormatter m_pDateTimeFormatter = null;

        private         Base.Controls.Button m_pEventSearchButton = null;
        private         Base.Controls.Button m_pBookmarkSearchButton = null;
        private         Base.Controls.Button m_pPixelSearchButton = null;
        private         Base.Controls.Button m_pLprSearchButton = null;
        private         Base.Controls.Button m_pThumbnailSearchButton = null;
        private         Base.Controls.Button m_pPosSearchButton = null;
        private         Base.Controls.Button m_pAlarmSearchButton = null;
        private         ThumbnailPanel m_pThumbnailPanel = null;

        private         System.Windows.Forms.GroupBox m_pEventGroupBox;
        private         ControlTemplates.CheckBoxGroup m_pEventType = null;

        private readonly List<ListViewItem> m_cachedItems = new List<ListViewItem>();
        private         int m_cachedItemsStartIndex;
        /// <summary>
        /// Read by IsSearching and by ProcessDialogKey, which ignores Return while it is true.
        /// </summary>
        private         bool m_bSearching = false;
        private         int m_sortColumn = -1;
        private         bool m_bSortAscending = false;
        /// <summary>
        /// True only while OnModelSelectedIndexChanged_ rewrites the result list selection itself.
        /// </summary>
        private         bool m_bIgnoreSelection = false;
        private         bool m_bUseNextThreshold = false;
        private         bool m_bUseNextMask = false;
        
        // result columns
        private         ColumnHeader m_pTypeColumn;
        private         ColumnHeader m_pServerColumn;
        private         ColumnHeader m_pDeviceColumn;
        private         ColumnHeader m_pStartTimeColumn;
        private         ColumnHeader m_pDurationColumn;
        private         ColumnHeader m_pDigitalInputColumn;
        private         ColumnHeader m_pLprStringColumn;
        private         ColumnHeader m_pLprConfidenceColumn;
        private         ColumnHeader m_pTextSourceColumn;
        private         ColumnHeader m_pAlarmColumn;
        private         ColumnHeader m_pEventColumn;
        private         ColumnHeader m_pNoteColumn;
        private         ColumnHeader m_pTitleColumn;
        private         ColumnHeader m_pProtectedColumn;

        /// <summary>
        /// Each tick moves m_setupPanelOffset one step toward 0 or 25 and repositions the setup
        /// panel.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_setupPanelAnimationTimer;
        /// <summary>
        /// True slides the setup area up and out of view; false brings it back down.
        /// </summary>
        private         bool m_setupPanelOffsetIncreasing = false;
        /// <summary>
        /// Ranges from 0 (fully shown) to 25 (fully slid out); PositionSetupPanel_ divides it by 25
        /// to get the fraction of the panel height to shift.
        /// </summary>
        private         uint m_setupPanelOffset;

        /// <summary>
        /// Selects the layout branch, the tracker registration in UpdateTracker_ and the registry
        /// value name for the divider.
        /// </summary>
        private         Mode_t m_mode;
        /// <summary>
        /// OnSearchingFinished_ compares this with the bookmark box text to decide whether another
        /// search is needed.
        /// </summary>
        private         string m_pPreviousSearch;
            
        public bool IsSearching()
        {
            return m_bSearching;
        }

        /// <summary>
        /// Public entry to the same mode switch the mode buttons use.
        /// </summary>
        public void SetMode(Mode_t searchMode)
        {
            SetMode_(searchMode);
        }

        /// <summary>
        /// Positions all the controls in the window.
        /// </summary>
        /// <param name="bLayoutDivider">Indicates if the result divider bounds should be laid out as well</param>
        private void DoLayout_(bool bLayoutDivider)
        {
            int m;
            Control[] controls;
            int currentY;

            var clientSize = Panel_.ClientSize;

            // m is the number of button rows used for vertical centering: the four buttons counted
            // unconditionally plus LPR, POS and alarm when visible, so 4 to 7 rows.
            m = 4; // the four search buttons that are always there
            if (m_pLprSearchButton.Visible) m = m + 1;
            if (m_pPosSearchButton.Visible) m = m + 1;
            if (m_pAlarmSearchButton.Visible) m = m + 1;

            // Centers the button column horizontally: with a client width of 800 and a
            // kuTotalTopWidth of 300 the buttons start at x = 250; a narrower client clamps to 0
            // instead of going negative.
            var positionLeftRegionX = (clientSize.Width - kuTotalTopWidth) / 2;
            if (positionLeftRegionX < 0) positionLeftRegionX = 0;

            // position vertically in the middle
            var clientSize_ = base.ClientSize;
            // Centers the button block vertically using the base client size: with 5 rows of 40
            // pixels each in a 600-pixel-high client, the block starts at y = (600 - 200) / 2 =
            // 200.
            var positionLeftRegionY = (clientSize_.Height - (GuiClr.Layout.s_controlBuffer + kuLabelAndButtonHeight) * m) / 2;
            if (positionLeftRegionY < 0) positionLeftRegionY = 0;

            // Buttons stack in a fixed order (event, bookmark, pixel, thumbnail, alarm, POS, LPR)
            // and hidden ones are skipped, so visible buttons leave no gaps.
            int currentY_ = positionLeftRegionY;
            if (m_pEventSearchButton.Visible)
            {
                Layout.Position(m_pEventSearchButton   , positionLeftRegionX                      , positionLeftRegionY);
                Layout.Stretch( m_pEventSearchButton   , kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pEventSearchButton);
            }
            if (m_pBookmarkSearchButton.Visible)
            {
                Layout.Position(m_pBookmarkSearchButton, positionLeftRegionX                      , currentY_);
                Layout.Stretch( m_pBookmarkSearchButton, kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pBookmarkSearchButton);
            }
            if (m_pPixelSearchButton.Visible)
            {
                Layout.Position(m_pPixelSearchButton   , positionLeftRegionX                      , currentY_);
                Layout.Stretch( m_pPixelSearchButton   , kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pPixelSearchButton);
            }
            if (m_pThumbnailSearchButton.Visible)
            {
                Layout.Position(m_pThumbnailSearchButton, positionLeftRegionX                      , currentY_);
                Layout.Stretch( m_pThumbnailSearchButton, kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pThumbnailSearchButton);
            }
            if (m_pAlarmSearchButton.Visible)
            {
                Layout.Position(m_pAlarmSearchButton, positionLeftRegionX                      , currentY_);
                Layout.Stretch(m_pAlarmSearchButton                , kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pAlarmSearchButton);
            }
            if (m_pPosSearchButton.Visible)
            {
                Layout.Position(m_pPosSearchButton     , positionLeftRegionX                      , currentY_);
                Layout.Stretch( m_pPosSearchButton     , kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pPosSearchButton);
            }
            if (m_pLprSearchButton.Visible)
            {
                Layout.Position(m_pLprSearchButton     , positionLeftRegionX                      , currentY_);
                Layout.Stretch( m_pLprSearchButton     , kuTotalTopWidth, kuLabelAndButtonHeight);
                currentY_ = Layout.Below(m_pLprSearchButton);
            }

            // Bookmark mode puts the search box and result list in a left column and the image
            // panel, divider and details on the right; every other mode puts the setup area on the
            // right, the image panel on the left and the result list below the divider bar.
            if (m_mode == SearchPanel.Mode_t.bookmarkQuery)
            {
                // The left column width, shared by the search-box row and the result list.
                var itemWidth = kuResultInfoWidth - GuiClr.Layout.s_controlBuffer;

                var clientSize0      = base.Panel_.ClientSize;
                var margins          = GuiClr.Layout.s_controlBuffer * 2;
                // s1 is the right-hand width: the client width minus both outer margins, the left
                // column and the large gap between them.
                var s1               = clientSize0.Width - margins - kuResultInfoWidth - GuiClr.Layout.s_controlBufferLarge;
                var searchBoxLeft    = GuiClr.Layout.s_controlBuffer;
                // The x where the right-hand side starts, just past the left column and the large
                // gap.
                var imagePanelOffset = GuiClr.Layout.s_controlBufferLarge
                    + searchBoxLeft
                    + itemWidth;
                var panelOffset      = imagePanelOffset;

                Layout.Position(m_pBookmarkSearchBoxLabel, searchBoxLeft, GuiClr.Layout.s_controlBuffer);
            
                // The search box takes whatever the column has left beside its label, minus one
                // buffer.
                var lhs = itemWidth - m_pBookmarkSearchBoxLabel.Width;
                Layout.Stretch(m_pBookmarkSearchBox, lhs - GuiClr.Layout.s_controlBuffer);

                Layout.Position(m_pBookmarkSearchBox,
                                Layout.Beside(m_pBookmarkSearchBoxLabel),
                                GuiClr.Layout.s_controlBuffer);

                // A negative offset that, added to the client height, gives listY = height + 1 -
                // searchBoxBottom - buffer: with height 600, search box bottom 40 and buffer 4,
                // listY is 557 and the list is stretched to 553.
                var trackerOffset = 1 - Layout.Below(m_pBookmarkSearchBox) - GuiClr.Layout.s_controlBuffer;

                int listY = clientSize.Height + trackerOffset;

                // layout results
                Layout.Position(m_pResultList, searchBoxLeft, Layout.Below(m_pBookmarkSearchBox));
                Layout.Stretch( m_pResultList, itemWidth, listY - GuiClr.Layout.s_controlBuffer);

                // layout divider
                if (bLayoutDivider)
                {
                    // Skipped when bLayoutDivider is false, so calls from a divider move or a
                    // selection change keep the divider's current bounds.
                    var clientSize_1 = base.Panel_.ClientSize;
                    // The divider fills the right column from kuDividerY down to
                    // kuDividerBottomMargin above the bottom.
                    var bounds      = new Rectangle(panelOffset, kuDividerY, s1, clientSize_1.Height - kuDividerBottomMargin - kuDividerY);
                    m_pResultDivider.Bounds = bounds;
                }

                // BarRect is added to the divider's Top, so it is in divider coordinates;
                // trackerOffset2 is the panel-space y one buffer above the bar and becomes the
                // image panel height.
                var trackerOffset1 = m_pResultDivider.BarRect.Top - GuiClr.Layout.s_controlBuffer;

                var trackerOffset2 = m_pResultDivider.Top + trackerOffset1;

                var barRect      = m_pResultDivider.BarRect;
                // The panel-space y of the bar's bottom edge; the details area starts here and
                // takes the remaining height.
                var trackerOffset3 = m_pResultDivider.Top + barRect.Bottom;
                var barY         = trackerOffset3;

                // Layout main panel
                Layout.Stretch(
                    m_pImagePanelParent,
                    s1,
                    trackerOffset2);

                Layout.Position(m_pImagePanelParent, panelOffset, Layout.s_controlBuffer);

                var panelSize = base.Panel_.ClientSize;
                PositionResultDetails_(s1, panelSize.Height - barY, panelOffset, barY);
            }
            else
            {
                // Layout divider next to the result list
                if (bLayoutDivider)
                {
                    // Outside bookmark mode the divider spans the full width, one buffer from each
                    // side.
                    var offset = Layout.s_controlBuffer * 2;
                    var size_ = base.Panel_.ClientSize;
                    var size0 = base.Panel_.ClientSize;
                    var bounds = new Rectangle(Layout.s_controlBuffer,
                                               kuDividerY,
                                               size0.Width - offset,
                                               size_.Height - kuDividerBottomMargin - kuDividerY);
                    m_pResultDivider.Bounds = bounds;
                }
                
                // top and bottom of the divider bar
                var barTrackOffset = m_pResultDivider.BarRect.Top - Layout.s_controlBuffer;
                // barY is one buffer above the bar and barYEnd one buffer below it; the setup and
                // image areas end at barY and the result list starts at barYEnd.
                var barY          = m_pResultDivider.Top + barTrackOffset;

                var barYEnd_ 	  = m_pResultDivider.Top + m_pResultDivider.BarRect.Bottom;
                var barYEnd       = barYEnd_ + Layout.s_controlBuffer;

                // The setup panel width: time-range picker plus device tree plus a buffer on each
                // side.
                var leftMenuWidth = GuiClr.Layout.s_controlBuffer * 2 // left and right edge
                    + SearchPanel.kuTimeRangePickerWidth             // the width of the time range picker
                    + SearchPanel.kuDeviceTreeWidth;                 // the width of the device tree

                // Layout setup panel
                Layout.Stretch(
                               m_pSetupPanel,
                               leftMenuWidth,
                               barY);

                // The image area fills what the setup panel leaves on the left; its y is replaced
                // right afterwards by PositionSetupPanel_, which applies the slide offset.
                Layout.Position(m_pImagePanelParent, GuiClr.Layout.s_controlBuffer, GuiClr.Layout.s_controlBuffer);
                Layout.Stretch( m_pImagePanelParent,
                                clientSize.Width - GuiClr.Layout.s_controlBuffer*2 - m_pSetupPanel.Width,
                                barY);

                // Must run after both panels are stretched, because it reads the setup panel's new
                // width and height.
                PositionSetupPanel_();

                // Position the start button
                {
                    // Start button sits at the setup panel's bottom right with its bottom edge on
                    // barY, and the spinner sits directly to its left.
                    var width = m_pSetupPanel.Width - m_pStartButton.Width;
                    Layout.Position(m_pStartButton,
                                    width - GuiClr.Layout.s_controlBuffer,
                                    barY - m_pStartButton.Height);
                    Layout.Stretch( m_pSpinner,
                                    kuSpinnerWidth,
                                    m_pStartButton.Height);
                    Layout.PositionLeftOf(m_pSpinner,
                                    m_pStartButton);
                    Layout.Position(m_pResultCountLabel,
                                    Layout.Beside(m_pTimeRange),
                                    Layout.VCenter(m_pResultCountLabel, m_pStartButton));
                    // The count label runs from beside the time range to one pixel short of the
                    // start button: with start left 500 and label left 300 its width is 199.
                    var spinnerOffset = -1 - m_pResultCountLabel.Left;
                    Layout.Stretch( m_pResultCountLabel,
                                    m_pStartButton.Left + spinnerOffset);
                }
            
                int deviceTreeBottom;
                Size size;
                // With the start button hidden the device tree reaches the bottom of the setup
                // panel; otherwise it stops one buffer above the button.
                if (!m_pStartButton.Visible)
                {
                    size = m_pSetupPanel.ClientSize;
                    deviceTreeBottom = size.Height;
                }
                else
                {
                    deviceTreeBottom = m_pStartButton.Top - Layout.s_controlBuffer;
                }
                    
                // Layout Device Tree
                {
                    // Device tree group box is right-aligned inside the setup panel, one buffer in
                    // from the edge.
                    var deviceTreeLeftOffset = m_pSetupPanel.Width - kuDeviceTreeWidth;
                    Layout.Position(m_pDeviceTreeGroupBox, deviceTreeLeftOffset - GuiClr.Layout.s_controlBuffer, GuiClr.Layout.s_controlBuffer);
                    Size size_2 = m_pSetupPanel.ClientSize;
                    var right_ = size_2.Width - m_pDeviceTreeGroupBox.Left;
                    Layout.Stretch(m_pDeviceTreeGroupBox, right_ - GuiClr.Layout.s_controlBuffer, deviceTreeBottom - m_pDeviceTreeGroupBox.Top);
                }
                
                // Layout Time Range
                {
                    // Time range sits to the left of the device tree, one buffer apart.
                    var timeRangeLeftOffset = m_pDeviceTreeGroupBox.Left - kuTimeRangePickerWidth;
                    Layout.Position(m_pTimeRange, timeRangeLeftOffset - GuiClr.Layout.s_controlBuffer, GuiClr.Layout.s_controlBuffer);
                    Layout.Stretch (m_pTimeRange, kuTimeRangePickerWidth);
                }

                Layout.Position(m_pResultList, GuiClr.Layout.s_controlBuffer, barYEnd);

                // Width kept free to the right of the result list for the details column; POS mode
                // reserves kuPosDividerWidth.
                int listWidthOffset;
                if (m_mode != Mode_t.posQuery)
                {
                    listWidthOffset = kuSearchDividerWidth;
                }
                else
                {
                    listWidthOffset = kuPosDividerWidth;
                }

                {
                    var rhs = clientSize.Height - m_pResultList.Top;
                    var barWidth = m_pResultDivider.Width;

                    Layout.Stretch(
                        m_pResultList,
                        barWidth - listWidthOffset - Layout.s_controlBuffer,
                        rhs - Layout.s_controlBuffer);
                }

                // Details take the divider width not used by the list, at the list's top and
                // height.
                PositionResultDetails_(m_pResultDivider.Width - m_pResultList.Width,
                                       m_pResultList.Height,
                                       m_pResultList.Right          + GuiClr.Layout.s_controlBuffer,
                                       m_pResultList.Top);
                
                // Group box height is the checkbox group's ideal height plus the bottom buffer, so
                // it grows with the number of event types.
                if (m_mode == Mode_t.eventQuery)
                {
                    // Layout event manager subsection
                    Layout.PositionBelow(m_pEventGroupBox, m_pTimeRange);
                    Layout.Stretch(m_pEventGroupBox, kuTimeRangePickerWidth);

                    Layout.Position(m_pEventType,
                                    m_pEventGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall,
                                    m_pEventGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTopSmall);
                    Size size_0 = m_pEventType.IdealSize;
                    Layout.Stretch(m_pEventType,
                                   kuTimeRangePickerWidth - GuiClr.Layout.s_groupBoxBufferSideSmall*2,
                                   size_0.Height);
                    Size size_1 = m_pEventType.IdealSize;
                    
                    m_pEventGroupBox.Height = size_1.Height
                                            + Layout.s_groupBoxBufferBottom;
                }

                if (m_mode == Mode_t.pixelQuery)
                {
                    // Layout pixel settings subsection
                    Layout.PositionBelow(
                        m_pPixelSearchSettingsGroupBox,
                        m_pTimeRange);
                    Layout.Stretch(m_pPixelSearchSettingsGroupBox, kuTimeRangePickerWidth);

                    // Centers the label in a row of kuThresholdRowHeight: a 30-pixel row and a
                    // 14-pixel label give an offset of 8.
                    var thresholdOffset = (kuThresholdRowHeight - m_pThresholdLabel.Height)/2;
                    Layout.Position(m_pThresholdLabel,
                                    m_pPixelSearchSettingsGroupBox.Left        + GuiClr.Layout.s_groupBoxBufferSideSmall,
                                    GuiClr.Layout.s_groupBoxBufferTopSmall
                                    + m_pPixelSearchSettingsGroupBox.Top + thresholdOffset);

                    Layout.Position(m_pThreshold,
                                    Layout.Beside(m_pThresholdLabel),
                                    Layout.VCenter(m_pThreshold, m_pThresholdLabel));

                    var rightOffset = m_pPixelSearchSettingsGroupBox.Right - GuiClr.Layout.s_groupBoxBufferSideSmall;
                    Layout.Stretch(m_pThreshold, rightOffset - m_pThreshold.Left, kuThresholdRowHeight);
                        
                    // Inside this branch the mode comparison is true, so the join row is laid out
                    // as visible.
                    var params_ = new LayoutGroup_t[]
                    { 
                        new LayoutGroup_t(m_pResultJoinLabel, m_pResultJoinUpDown, m_pResultJoinPostLabel,       
                                          m_mode == Mode_t.pixelQuery)
                    };
                    
                    // GridLayout returns the bottom y of the grid; subtracting the group box top
                    // turns it into a height relative to the box.
                    currentY = Layout.GridLayout(m_pPixelSearchSettingsGroupBox.Left + GuiClr.Layout.s_controlBufferLarge,
                                                 m_pPixelSearchSettingsGroupBox.Right - GuiClr.Layout.s_controlBufferLarge,
                                                 kuThresholdGridSpacing,
                                                 Layout.Below(m_pThreshold), params_) - m_pPixelSearchSettingsGroupBox.Top;

                    // fit around the above layout group
                    m_pPixelSearchSettingsGroupBox.Height = GuiClr.Layout.s_groupBoxBufferBottomSmall + currentY;
                }

                if (m_mode == Mode_t.lprQuery)
                {
                    Layout.PositionBelow(m_pLprGroupBox, m_pTimeRange);
                    Layout.Stretch(m_pLprGroupBox, kuTimeRangePickerWidth);

                    controls = new Control[4] {
                        m_pLprLabel,
                        m_pLprTextBox,
                        m_pLprMinConfidenceLabel,
                        m_pLprMinConfidenceTrackBar
                    };

                    // size and lay them out to the bounds of the contained sub panel
                    Layout.GridLayoutSmall(m_pLprGroupBox, controls);
                }

                // Runs in every non-bookmark mode, whether or not the POS search string is shown.
                Layout.PositionBelowLarge(m_pPosSearchString, m_pTimeRange);
                Layout.Stretch(m_pPosSearchString, m_pTimeRange.Width);
            }

            // A visible toolbar takes the top of the image area and the image panel fills the
            // height below it; otherwise the image panel fills the whole parent.
            if (m_pToolbar.Visible)
            {
                Layout.Position(m_pToolbar, 0, 0);
                Layout.Stretch(m_pToolbar, m_pImagePanelParent.Width);

                Layout.Position(m_pImagePanel, m_pToolbar.Left, m_pToolbar.Bottom);
                Layout.Stretch(m_pImagePanel, m_pToolbar.Width, m_pImagePanelParent.Height - m_pToolbar.Height);
            }
            else
            {
                Layout.Position(   m_pImagePanel, 0, 0);
                Layout.Stretch(    m_pImagePanel, m_pImagePanelParent.Width, m_pImagePanelParent.Height);
            }
        }


        /// <summary>
        /// Framework-driven layout also rebuilds the divider bounds, unlike the internal
        /// DoLayout_(false) calls, and then gives the thumbnail panel the full size.
        /// </summary>
        protected override void DoLayout_(Size size)
        {
            DoLayout_(true);

            if (m_pThumbnailPanel != null)
            {
                m_pThumbnailPanel.IdealSize = size;
            }
        }

        /// <summary>
        /// Once a mode is set, the timeline highlight is cleared and the time range follows the
        /// timeline only while the tab is active and not in bookmark mode; tracker registration and
        /// image panel focus then follow Active.
        /// </summary>
        protected override void OnActiveChanged(EventArgs e)
        {
            base.OnActiveChanged(e);

            if (m_mode != 0)
            {
                SetTimelineHighlight_(false);

                if (m_mode == SearchPanel.Mode_t.bookmarkQuery)
                    m_pTimeRange.BindToTimeline = false;
                else m_pTimeRange.BindToTimeline = Active;
            }
                
            m_pImagePanel.Active = Active;
            UpdateTracker_();

            if (Active)
            {
                m_pImagePanel.SelectPanel();
            }

            if (m_pThumbnailPanel != null)
            {
                m_pThumbnailPanel.BindToTimeline = Active;
            }
        }

        /// <summary>
        /// Return starts a search unless one is running, and is reported as handled in both cases;
        /// other keys go to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (m_bSearching)
                    return true;
            
                DoSearch_();
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Each mode button routes into SetMode_, the same path as the public SetMode.
        /// </summary>
        private void OnEventSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.eventQuery);
        }

        private void OnBookmarkSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.bookmarkQuery);
        }

        private void OnPixelSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.pixelQuery);
        }

        private void OnLprSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.lprQuery);
        }

        private void OnThumbnailSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.thumbnailQuery);
        }

        private void OnPosSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.posQuery);
        }

        private void OnAlarmSearchClicked_(object sender, EventArgs e)
        {
            SetMode_(SearchPanel.Mode_t.alarmQuery);
        }

        /// <summary>
        /// uint.MaxValue means no selected result. It hides the info labels and action buttons and
        /// clears the list only if something is selected; any other index shows that result and
        /// reselects it unless it is already the sole selection.
        /// </summary>
        private void OnModelSelectedIndexChanged_(uint index)
        {
            bool bUpdateSelection;

            if(index == uint.MaxValue)
            {
                // hide result info UI
                SetResultInfoVisibility_(false);
                m_pResultExportButton.Visible = false;
                m_pResultRefineButton.Visible = false;
                m_pResultAddBookmarkButton.Visible = false;
                m_pResultEditBookmarkButton.Visible = false;

                bUpdateSelection = m_pResultList.SelectedIndices.Count != 0;
            }
            else
            {
                // show result info UI
                OnResultSelected_((int)index, false);

                // Example: index 3 with selection {3} leaves the list alone; a selection of {1, 3}
                // or {} is replaced by {3}.
                bUpdateSelection = !(m_pResultList.SelectedIndices.Count == 1 &&
                    m_pResultList.SelectedIndices[0] == (int)index);
            }

            if (bUpdateSelection)
            {
                m_bIgnoreSelection = true;
                m_pResultList.SelectedIndices.Clear();

                // The bounds check stops an index beyond the list's items from being added as a
                // selection.
                if(index != uint.MaxValue && index < (uint)m_pResultList.Items.Count)
                    m_pResultList.SelectedIndices.Add((int)index);

                m_bIgnoreSelection = false;
            }

            // Relayout without touching the divider, because the set of visible action buttons may
            // have changed.
            SetTimelineHighlight_(true);
            DoLayout_(false);
        }

        /// <summary>
        /// Hit-tests the double-click position; a miss does nothing, and a hit reports the item
        /// with the flag true, unlike the false used for model selection changes.
        /// </summary>
        private void OnResultListDoubleClick_(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var item = m_pResultList.GetItemAt(e.X, e.Y);
            if (item != null)
                OnResultSelected_(item.Index, true);
        }

        /// <summary>
        /// Mask, device, event-type and LPR-text changes all just recompute the start button state.
        /// </summary>
        private void OnMaskChanged_()
        {
            RefreshStartButtonState_();
        }

        private unsafe void OnDeviceChecked_(CmnSys.DeviceAddress* device, bool bChecked)
        {
            RefreshStartButtonState_();
        }

        private unsafe void OnDeviceUserChecked_(CmnSys.DeviceAddress* device)
        {
            OnDeviceChanged_(device);
        }

        /// <summary>
        /// The device toolbar is filled only when a text source is checked, not when it is
        /// unchecked.
        /// </summary>
        private unsafe void OnTextSourceChecked_(Eagle.Uuid* textSourceId, bool bChecked)
        {
            if (bChecked)
            {
                PopulateTextSourceDeviceToolbar_(textSourceId);
            }

            RefreshStartButtonState_();
        }

        private void OnEventTypeChanged_(object sender, EventArgs e)
        {
            RefreshStartButtonState_();
        }

        /// <summary>
        /// In bookmark mode, starts another search if the box text no longer matches
        /// m_pPreviousSearch once the running search finishes.
        /// </summary>
        private void OnSearchingFinished_()
        {
            if (m_mode == SearchPanel.Mode_t.bookmarkQuery
                && m_pPreviousSearch.CompareTo(m_pBookmarkSearchBox.Text) != 0)
            {
                DoSearch_();
            }
        }

        /// <summary>
        /// Relayout with false so the user's divider position survives, then store the divider
        /// Value under a per-mode registry name; thumbnail mode and none store nothing.
        /// </summary>
        private void OnResultDividerMoved_()
        {
            DoLayout_(false);

            // save out the divider settings each time it's moved
            switch (m_mode)
            {
            case Mode_t.eventQuery:
                Base.Helpers.RegistryHelper.SetRegistryValue("SearchEventDividerPct", m_pResultDivider.Value);
                break;
            case Mode_t.pixelQuery:
                Base.Helpers.RegistryHelper.SetRegistryValue("SearchPixelDividerPct", m_pResultDivider.Value);
                break;
            case Mode_t.lprQuery:
                Base.Helpers.RegistryHelper.SetRegistryValue("SearchLprDividerPct", m_pResultDivider.Value);
                break;
            case Mode_t.thumbnailQuery:
                break;
            case Mode_t.posQuery:
                Base.Helpers.RegistryHelper.SetRegistryValue("SearchPosDividerPct", m_pResultDivider.Value);
                break;
            case Mode_t.alarmQuery:
                Base.Helpers.RegistryHelper.SetRegistryValue("SearchAlarmDividerPct", m_pResultDivider.Value);
                break;
            case Mode_t.bookmarkQuery:
                Base.Helpers.RegistryHelper.SetRegistryValue("SearchBookmarkDividerPct", m_pResultDivider.Value);
                break;
            }
        }

        /// <summary>
        /// Every edit to the bookmark box starts a search, with no search button in between.
        /// </summary>
        private void OnBookmarkTextChanged_(object sender, EventArgs e)
        {
            DoSearch_();
        }

        private void OnLprTextChanged_(object sender, System.EventArgs e)
        {
            RefreshStartButtonState_();
        }

        /// <summary>
        /// The ListViewItem already holds its own text as SubItems[0], so adding one per column
        /// gives columns + 1 entries: five columns yield six empty subitems.
        /// </summary>
        private ListViewItem CreateEmptyListItem_()
        {
            ListViewItem listItem = new ListViewItem("");
            foreach (ColumnHeader header in m_pResultList.Columns)
            {
                listItem.SubItems.Add(new ListViewItem.ListViewSubItem(listItem, ""));
            }

            return listItem;
        }

        private void OnFitToPanelClick_(object sender, EventArgs e)
        {
            m_pImagePanel.FitToPanel();
        }

        /// <summary>
        /// The y offset is -height × offset / 25: a 400-pixel panel at offset 10 moves to y = -160,
        /// and at 25 it sits fully above the top. The image area shares the same y.
        /// </summary>
        private void PositionSetupPanel_()
        {
            int setupPanelHeight = m_pSetupPanel.Height;
            Size size;
            var offsetPct = m_setupPanelOffset / 25.0f;
            Size size_0;
            
            var offset = (int)((double)setupPanelHeight * offsetPct * -1.0);

            var clientSize   = base.Panel_.ClientSize;
            var uTransfOffsX = clientSize.Width - m_pSetupPanel.Width;
            Layout.Position(m_pSetupPanel, uTransfOffsX, offset);                           // the setup area
            Layout.Position(m_pImagePanelParent, Layout.s_controlBuffer, offset);
            
            if (m_mode == Mode_t.thumbnailQuery)
            {
                // In thumbnail mode the thumbnail panel starts at the setup panel's bottom and
                // reaches the client bottom, so it grows as the setup area slides up; its width
                // leaves its left margin on both sides.
                Layout.Position(m_pThumbnailPanel, m_pImagePanel.Left, m_pSetupPanel.Bottom);
                size = base.Panel_.ClientSize;
                size_0 = base.Panel_.ClientSize;
                int tnOffsetH = m_pThumbnailPanel.Left * 2;
                Layout.Stretch(m_pThumbnailPanel, size_0.Width - tnOffsetH, size.Height - m_pThumbnailPanel.Top);
            }
        }

        /// <summary>
        /// Only records the direction and starts the timer; the ticks do the movement.
        /// </summary>
        private void DoSearchPanelAnimation_(bool bUp)
        {
            m_setupPanelOffsetIncreasing = bUp;
            m_setupPanelAnimationTimer.Start();
        }

        /// <summary>
        /// Positions the 'Search Result Information' panel and its controls.
        /// </summary>
        private int PositionResultDetails_(int width, int height, int xOffset, int yOffset)
        {
            // Returns the bottom y of the CSV export button, which is placed last on every call.
            Layout.Stretch(m_pResultInfoPanel, width, height);
            Layout.Position(m_pResultInfoPanel, xOffset, yOffset);

            var y = 0;

            Layout.Position(m_pResultInfoLabel, GuiClr.Layout.s_controlBuffer, 0);
            var gridX = m_pResultInfoPanel.Width - GuiClr.Layout.s_controlBuffer * 2;
            
            // Visible action buttons plus one for the CSV button, which is laid out
            // unconditionally.
            var buttonsCount = (m_pResultExportButton.Visible ? 1 : 0)
                + (m_pResultRefineButton.Visible ? 1 : 0)
                + (m_pResultAddBookmarkButton.Visible ? 1 : 0)
                + (m_pResultEditBookmarkButton.Visible ? 1 : 0)
                + 1;

            int buttonWidth, labelWidth_;

            // In bookmark mode labels take half the width and buttonWidth is used as the buttons'
            // x, to the right of the labels; otherwise the buttons start at the label's left edge
            // under the grid.
            if (m_mode == Mode_t.bookmarkQuery)
            {
                labelWidth_ = gridX / 2;
                y           = GuiClr.Layout.s_controlBufferLarge;
                buttonWidth = m_pResultInfoPanel.Width - Math.Min(gridX, kuPosQueryActionButtonWidth) - GuiClr.Layout.s_controlBuffer;
            }
            else
            {
                buttonWidth = m_pResultInfoLabel.Left;
                labelWidth_ = gridX;
            }

            m_pResultInfoLabel.ResizeToWidth(labelWidth_);

            var gridParams = new GridLayoutParams_t(
                GuiClr.Layout.s_controlBuffer,
                GuiClr.Layout.s_controlBuffer + labelWidth_,
                Layout.Below(m_pResultInfoLabel));
            // Values get at least 67% of the label width: a 300-pixel label width gives 201.
            gridParams.minControlWidth = (int)(labelWidth_ * (double)0.67f);
            gridParams.verticalSpace = 0;
            gridParams.labelAlignment = LabelAlignment_t.eTopRight;
            var gridBottom = Layout.GridLayout(ref gridParams, m_resultInfoLabelList.ToArray());

            // Bookmark mode starts the button stack at the top, beside the grid; other modes start
            // it under the grid.
            y = m_mode == Mode_t.bookmarkQuery ? y : gridBottom;

            if (m_pPosResultView.Visible)
            {
                // The POS view gets the list height minus room for buttonsCount buttons and
                // buttonsCount + 1 gaps: list 500, button height 30, 2 buttons and buffer 4 leave
                // 500 - 60 - 12 - y.
                var h = m_pResultList.Height - kuPosResultActionButtonsHeight*buttonsCount-GuiClr.Layout.s_controlBuffer*(buttonsCount+1) - y;
                Layout.Position(m_pPosResultView, buttonWidth, y);
                Layout.Stretch(m_pPosResultView, gridX, h);
                y = Layout.Below(m_pPosResultView, 0);
            }

            if (m_pResultExportButton.Visible)
            {
                Layout.Position(m_pResultExportButton, buttonWidth, y);
                Layout.Stretch(m_pResultExportButton, gridX, kuPosResultActionButtonsHeight);
                y = Layout.Below(m_pResultExportButton, 0);
            }

            if (m_pResultRefineButton.Visible)
            {
                Layout.Position(m_pResultRefineButton, buttonWidth, y);
                Layout.Stretch(m_pResultRefineButton, gridX, kuPosResultActionButtonsHeight);
                y = Layout.Below(m_pResultRefineButton, 0);
            }

            if (m_pResultAddBookmarkButton.Visible)
            {
                Layout.Position(m_pResultAddBookmarkButton, m_pResultInfoLabel.Left, y);
                Layout.Stretch(m_pResultAddBookmarkButton, gridX, kuPosResultActionButtonsHeight);
                y = Layout.Below(m_pResultAddBookmarkButton, 0);
            }

            if (m_pResultEditBookmarkButton.Visible)
            {
                Layout.Position(m_pResultEditBookmarkButton, buttonWidth, y);
                Layout.Stretch( m_pResultEditBookmarkButton, gridX, kuPosResultActionButtonsHeight);
                y = Layout.Below(m_pResultEditBookmarkButton, 0);
            }

            Layout.Position(m_pResultExportToCsvButton, buttonWidth, y);
            Layout.Stretch( m_pResultExportToCsvButton, gridX, kuPosResultActionButtonsHeight);
            return Layout.Below(m_pResultExportToCsvButton, 0);
        }

        /// <summary>
        /// Going up, the offset rises by one per tick and at 25 the panels are hidden and the timer
        /// stops, 25 ticks from fully shown. Going down, the panels are shown before the first step
        /// from 25, and the offset stops at 0.
        /// </summary>
        private void OnSetupPanelAnimationTimerTick_(object sender, EventArgs e)
        {
            uint m;
            if (m_setupPanelOffsetIncreasing)
            {
                m_setupPanelOffset = m_setupPanelOffset + 1u;
                
                if ((double)m_setupPanelOffset >= 25.0f)
                {
                    m_pSetupPanel.Visible = false;
                    m_pImagePanelParent.Visible = false;

                    m_setupPanelAnimationTimer.Stop();
                }
            }
            else
            {
                if (m_setupPanelOffset == 25)
                {
                    m_pSetupPanel.Visible = true;
                    m_pImagePanelParent.Visible = true;
                }

                m = m_setupPanelOffset > 0u ? m_setupPanelOffset - 1u : 0u;
                m_setupPanelOffset = m;
                
                if (m <= 0u)
                {
                    m_setupPanelAnimationTimer.Stop();
                }
            }

            PositionSetupPanel_();
        }

        /// <summary>
        /// Showing the search values slides the setup area back down.
        /// </summary>
        private void OnShowSearchValues_(bool bShowSearchValues)
        {
            DoSearchPanelAnimation_(!bShowSearchValues);
        }

        /// <summary>
        /// Only in thumbnail mode, the drag rectangle is passed to the thumbnail panel along with
        /// the size of the displayed image.
        /// </summary>
        private void OnImagePanelRoiChanged_()
        {
            if (m_mode == Mode_t.thumbnailQuery && m_pThumbnailPanel != null)
            {
                RectangleF roiF = m_pImagePanel.DragRectangle;
                Rectangle imageBounds = m_pImagePanel.ImageBounds;
                Size imageSize = new Size(imageBounds.Width, imageBounds.Height);
                m_pThumbnailPanel.SetImageProperties(imageSize, ref roiF);
            }
        }

        /// <summary>
        /// Device modes activate the device tree's checked devices and image modes register the
        /// image panel with the tracker; neither happens while inactive or in mode none.
        /// </summary>
        private void UpdateTracker_()
        {
            Mode_t mode = m_mode;

            bool bDeviceMode = mode == SearchPanel.Mode_t.eventQuery
                            || mode == SearchPanel.Mode_t.lprQuery;

            bool bImageMode = mode == SearchPanel.Mode_t.pixelQuery
                           || mode == SearchPanel.Mode_t.thumbnailQuery
                           || mode == SearchPanel.Mode_t.posQuery
                           || mode == SearchPanel.Mode_t.alarmQuery
                           || mode == SearchPanel.Mode_t.bookmarkQuery;

            m_pImagePanel.RegisterModeWithTracker = Active && bImageMode;

            m_pDeviceTree.ActivateCheckedDevices = Active && bDeviceMode;
        }

        /// <summary>
        /// Creates a right-aligned caption and a left-aligned value with zero padding; they are
        /// positioned by the next PositionResultDetails_ call.
        /// </summary>
        private void AddResultInfoLabel_(string pLabelStr, string pData)
        {
            var label = new Base.Controls.Label();
            label.Text = pLabelStr;
            label.Padding = new Padding(0, 0, 0, 0);
            label.Alignment = ContentAlignment.TopRight;

            var control = new Base.Controls.Label();
            control.Text = pData;
            control.Alignment = ContentAlignment.TopLeft;
            control.Padding = new Padding(0, 0, 0, 0);

            var item = new LayoutGroup_t(label, control, true);
            m_resultInfoLabelList.Add(item);

            m_pResultInfoPanel.Controls.Add(label);
            m_pResultInfoPanel.Controls.Add(control);
        }

        /// <summary>
        /// Controls are removed from the panel before disposal, and the list is emptied so the next
        /// result starts fresh.
        /// </summary>
        private void ClearResultLabels_()
        {
            foreach (var item_t in m_resultInfoLabelList)
            {
                m_pResultInfoPanel.Controls.Remove(item_t.pLabel);
                m_pResultInfoPanel.Controls.Remove(item_t.pControl);
                if (item_t.pLabel != null)
                    item_t.pLabel.Dispose();
                if (item_t.pControl != null)
                    item_t.pControl.Dispose();
            }
            m_resultInfoLabelList.Clear();
        }

        /// <summary>
        /// Assumes both controls of every pair are non-null.
        /// </summary>
        private void SetResultInfoVisibility_(bool visible)
        {
            foreach (var item_t in m_resultInfoLabelList)
            {
                item_t.pLabel.Visible = visible;
                item_t.pControl.Visible = visible;
            }
        }

        /// <summary>
        /// Destruct_ runs on the disposing path. The nested finally blocks make sure each owned handle is
        /// disposed even if an earlier one throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The non-disposing path only calls the base, leaving the handles untouched; on the
            // disposing path release order is Destruct_, base, timer, then the view-control
            // handles.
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
                            ((IDisposable)m_setupPanelAnimationTimer).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)m_pAlarmVC).Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    ((IDisposable)m_pBookmarkVC).Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        ((IDisposable)m_pTimelineVC).Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            ((IDisposable)m_pSystemVC).Dispose();
                                        }
                                        finally
                                        {
                                            ((IDisposable)m_pSearchVC).Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
