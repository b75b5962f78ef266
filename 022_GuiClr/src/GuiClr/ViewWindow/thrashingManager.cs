/*
 * A tool window that, while started, uses WinForms timers to exercise the main window and its view
 * windows over and over at random intervals. Each category pairs a CheckAndTwoTextBoxControl (an
 * enable checkbox plus the minimum and maximum interval in milliseconds) with its own timer. The
 * EnableThrashing setter is the single switch that turns the timers on or off from the master flag
 * and the checkboxes. Tick handlers such as the view-tab one draw a new interval from the shared
 * Random on each tick. Closing the form only hides it and stops thrashing. Dispose unsubscribes
 * from the server-list event and frees the timers and handles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using GuiClr.App;
using GuiClr.Setup;
using GuiClr.Forms;

namespace GuiClr.ViewWindow
{
    public partial class ThrashingManager : Form
    {
        /// <summary>
        /// The handlers walk this window's ViewWindows and read its TimelinePanel. It is fetched in
        /// the constructor and fetched again in EnableThrashing if it is still null.
        /// </summary>
        protected MainWindow m_pMainWindow;
        /// <summary>
        /// Filled by ClientSystemVC.get_Instance in the constructor. Its NewServerList event is
        /// subscribed at the end of construction and removed in Destruct_.
        /// </summary>
        protected readonly NativeHandles.ViewControlHandle m_pSystemVC;
        protected GuiClr.App.UserRightsVC m_pUserRightsVC;
        /// <summary>
        /// Master started/stopped flag for every timer category, not only the timeline. It is
        /// flipped only through EnableThrashing and reported by IsThrashing.
        /// </summary>
        protected bool m_bTimelineThrashing = false;
        protected UInt32 m_enabledThrashingTypes = 0;

        #region Check boxes

        /// <summary>
        /// For each control, the checkbox enables its category, and the left and right boxes hold
        /// the minimum and maximum tick interval in milliseconds.
        /// </summary>
        protected CheckAndTwoTextBoxControl m_pTransportControl;
        protected CheckAndTwoTextBoxControl m_pPositionControl;
        protected CheckAndTwoTextBoxControl m_pTimelineControl;
        protected CheckAndTwoTextBoxControl m_pSelectionControl;
        protected CheckAndTwoTextBoxControl m_pViewTabsControl;
        protected CheckAndTwoTextBoxControl m_pViewModeControl;
        protected CheckAndTwoTextBoxControl m_pImagePanelsControl;
        protected CheckAndTwoTextBoxControl m_pSetupWindowsControl;
        protected CheckAndTwoTextBoxControl m_pUsersControl;
        protected CheckAndTwoTextBoxControl m_pSearchControl;
        protected CheckAndTwoTextBoxControl m_pDevicesControl;
        protected CheckAndTwoTextBoxControl m_pEventStepControl;

        #endregion

        #region Number of image panels

        protected readonly NumericTextBox m_minNumImagePanels;
        protected readonly NumericTextBox m_maxNumImagePanels;

        #endregion

        #region User change interval

        protected readonly NumericTextBox m_timelineUserHistory;

        #endregion

        #region Buttons

        protected Button m_pStartStopButton;
        protected Button m_pCloseButton;

        #endregion


        #region Thrashing Timers

        /// <summary>
        /// System.Windows.Forms timers tick on the UI thread, so the handlers can touch controls
        /// directly. They are created disabled because the master flag is false during
        /// construction.
        /// </summary>
        protected readonly Timer m_transportThrashTimer;
        protected readonly Timer m_positionThrashTimer;
        protected readonly Timer m_timelineZoomThrashTimer;
        protected readonly Timer m_selectionThrashTimer;
        protected readonly Timer m_viewTabsThrashTimer;
        protected readonly Timer m_viewModeThrashTimer;
        protected readonly Timer m_imagePanelsThrashTimer;
        protected readonly Timer m_setupWindowsThrashTimer;
        protected readonly Timer m_usersThrashTimer;
        protected readonly Timer m_searchThrashTimer;
        protected readonly Timer m_devicesThrashTimer;
        protected readonly Timer m_eventStepThrashTimer;
        /// <summary>
        /// Runs exactly when the event-step timer runs. Both places that set it copy that timer's
        /// Enabled value.
        /// </summary>
        protected readonly Timer m_unpauseTimer;

        #endregion
        /// <summary>
        /// One generator shared by every interval draw.
        /// </summary>
        protected Random m_pRandomNumberGenerator = new Random();
        protected readonly NativeHandles.NativeHandle m_pNativeImpl;

        public ThrashingManager()
        {
            // Same guard as the composite control, except a failed construction calls Destruct_.
            // Destruct_ stops the timers and removes the server-list subscription if it was made.
            bool bDisposeInTry = false;
            try
            {
                // The readonly field is filled by reference. This is allowed only inside the
                // constructor.
                ClientSystemVC.get_Instance(ref m_pSystemVC);
                m_pStartStopButton = new Button();
                m_pCloseButton = new Button();

                // Labels

                var pTransportLabel = new Label();
                pTransportLabel.Text = "Transport";

                var pPositionLabel = new Label();
                pPositionLabel.Text = "Position";

                var pTimelineLabel = new Label();
                pTimelineLabel.Text = "Timeline";

                var pSelctionLabel = new Label();
                pSelctionLabel.Text = "Selection";

                var pViewTabsLabel = new Label();
                pViewTabsLabel.Text = "Tabs";

                var pViewModeLabel = new Label();
                pViewModeLabel.Text = "View";

                var pImagePanelsLabel = new Label();
                pImagePanelsLabel.Text = "Image Panels";

                var pSetupWindowsLabel = new Label();
                pSetupWindowsLabel.Text = "Setup";

                var pUsersLabel = new Label();
                pUsersLabel.Text = "Users";

                var pSearchLabel = new Label();
                pSearchLabel.Text = "Search";

                var pDevicesLabel = new Label();
                pDevicesLabel.Text = "Devices";

                var pEventStepLabel = new Label();
                pEventStepLabel.Text = "Event Steps";

                var pMinNumImagePanelsLabel = new Label();
                pMinNumImagePanelsLabel.Text = "Min Num Image Panels";

                var pMaxNumImagePanelsLabel = new Label();
                pMaxNumImagePanelsLabel.Text = "Max Num Image Panels";

                var pTimelineUserIntervalLabel = new Label();
                pTimelineUserIntervalLabel.Text = "Timeline User History Change Interval (Minutes)";

                // Checkboxes and text fields

                m_pTransportControl = new CheckAndTwoTextBoxControl();
                // Default interval ranges in milliseconds per category. For example, transport
                // ticks somewhere between 33 and 330 ms once a tick has drawn a new interval.
                m_pTransportControl.GetLeftTextBox().Text = "33";
                m_pTransportControl.GetRightTextBox().Text = "330";

                m_pPositionControl = new CheckAndTwoTextBoxControl();
                m_pPositionControl.GetLeftTextBox().Text = "33";
                m_pPositionControl.GetRightTextBox().Text = "330";

                m_pTimelineControl = new CheckAndTwoTextBoxControl();
                m_pTimelineControl.GetLeftTextBox().Text = "120";
                m_pTimelineControl.GetRightTextBox().Text = "1000";

                m_pSelectionControl = new CheckAndTwoTextBoxControl();
                m_pSelectionControl.GetLeftTextBox().Text = "120";
                m_pSelectionControl.GetRightTextBox().Text = "1000";

                m_pViewTabsControl = new CheckAndTwoTextBoxControl();
                m_pViewTabsControl.GetLeftTextBox().Text = "1000";
                m_pViewTabsControl.GetRightTextBox().Text = "30000";

                m_pViewModeControl = new CheckAndTwoTextBoxControl();
                m_pViewModeControl.GetLeftTextBox().Text = "30000";
                m_pViewModeControl.GetRightTextBox().Text = "3000000";

                m_pImagePanelsControl = new CheckAndTwoTextBoxControl();
                m_pImagePanelsControl.GetLeftTextBox().Text = "1000";
                m_pImagePanelsControl.GetRightTextBox().Text = "3000";

                m_pSetupWindowsControl = new CheckAndTwoTextBoxControl();
                m_pSetupWindowsControl.GetLeftTextBox().Text = "100";
                m_pSetupWindowsControl.GetRightTextBox().Text = "300";

                m_pUsersControl = new CheckAndTwoTextBoxControl();
                m_pUsersControl.GetLeftTextBox().Text = "3000";
                m_pUsersControl.GetRightTextBox().Text = "30000";

                m_pSearchControl = new CheckAndTwoTextBoxControl();
                m_pSearchControl.GetLeftTextBox().Text = "300";
                m_pSearchControl.GetRightTextBox().Text = "3000";

                m_pDevicesControl = new CheckAndTwoTextBoxControl();
                m_pDevicesControl.GetLeftTextBox().Text = "300";
                m_pDevicesControl.GetRightTextBox().Text = "3000";

                m_pEventStepControl = new CheckAndTwoTextBoxControl();
                m_pEventStepControl.GetLeftTextBox().Text = "20";
                m_pEventStepControl.GetRightTextBox().Text = "50";

                m_maxNumImagePanels = new NumericTextBox();
                m_maxNumImagePanels.SignedNumbers = false;

                m_minNumImagePanels = new NumericTextBox();
                m_minNumImagePanels.SignedNumbers = false;

                m_timelineUserHistory = new NumericTextBox();
                m_timelineUserHistory.SignedNumbers = false;

                // Timers

                m_transportThrashTimer = new Timer();
                m_transportThrashTimer.Tick += new EventHandler(OnTransportThrash_);
                // Each timer gets its Tick handler here. Enabled copies the still-false master
                // flag, so nothing runs until Start is pressed.
                m_transportThrashTimer.Enabled = m_bTimelineThrashing;

                m_positionThrashTimer = new Timer();
                m_positionThrashTimer.Tick += new EventHandler(OnPositionThrash_);
                m_positionThrashTimer.Enabled = m_bTimelineThrashing;

                m_timelineZoomThrashTimer = new Timer();
                m_timelineZoomThrashTimer.Tick += new EventHandler(OnTimelineZoomThrash_);
                m_timelineZoomThrashTimer.Enabled = m_bTimelineThrashing;

                m_selectionThrashTimer = new Timer();
                m_selectionThrashTimer.Tick += new EventHandler(OnSelectionThrash_);
                m_selectionThrashTimer.Enabled = m_bTimelineThrashing;

                m_viewTabsThrashTimer = new Timer();
                m_viewTabsThrashTimer.Tick += new EventHandler(OnViewTabsThrash_);
                m_viewTabsThrashTimer.Enabled = m_bTimelineThrashing;

                m_viewModeThrashTimer = new Timer();
                m_viewModeThrashTimer.Tick += new EventHandler(OnViewModeThrash_);
                m_viewModeThrashTimer.Enabled = m_bTimelineThrashing;

                m_imagePanelsThrashTimer = new Timer();
                m_imagePanelsThrashTimer.Tick += new EventHandler(OnImagePanelsThrash_);
                m_imagePanelsThrashTimer.Enabled = m_bTimelineThrashing;

                m_setupWindowsThrashTimer = new Timer();
                m_setupWindowsThrashTimer.Tick += new EventHandler(OnSetupWindowsThrash_);
                m_setupWindowsThrashTimer.Enabled = m_bTimelineThrashing;

                m_usersThrashTimer = new Timer();
                m_usersThrashTimer.Tick += new EventHandler(OnUsersThrash_);
                m_usersThrashTimer.Enabled = m_bTimelineThrashing;

                m_searchThrashTimer = new Timer();
                m_searchThrashTimer.Tick += new EventHandler(OnSearchThrash_);
                m_searchThrashTimer.Enabled = m_bTimelineThrashing;

                m_devicesThrashTimer = new Timer();
                m_devicesThrashTimer.Tick += new EventHandler(OnDevicesThrash_);
                m_devicesThrashTimer.Enabled = m_bTimelineThrashing;

                m_eventStepThrashTimer = new Timer();
                m_eventStepThrashTimer.Tick += new EventHandler(OnEventStepThrash_);
                m_eventStepThrashTimer.Enabled = m_bTimelineThrashing;

                m_unpauseTimer = new Timer();
                m_unpauseTimer.Tick += new EventHandler(OnUnpauseTick_);
                // Mirrors the event-step timer, which is off at this point.
                m_unpauseTimer.Enabled = m_eventStepThrashTimer.Enabled;

                // Tab 0 - misc

                var pMiscPanel = new Panel();
                pMiscPanel.Controls.Add(m_pSelectionControl);
                pMiscPanel.Controls.Add(m_pSetupWindowsControl);

                TabControl myControl1 = new TabControl();

                myControl1.TabPages.Add("Misc");

                myControl1.TabPages[0].Controls.Add(pMiscPanel);

                var pTextPanel = new Panel();
                pTextPanel.Controls.Add(m_pCloseButton);
                pTextPanel.Controls.Add(m_pStartStopButton);

                // Both are added to the form here and are added to mainPanel further down.
                Controls.Add(myControl1);
                Controls.Add(pTextPanel);

                // Tab 1 - Active statics

                var pActiveStaticsPanel = new Panel();
                pActiveStaticsPanel.Controls.Add(m_pTransportControl);
                pActiveStaticsPanel.Controls.Add(m_pPositionControl);
                pActiveStaticsPanel.Controls.Add(m_pImagePanelsControl);
                pActiveStaticsPanel.Controls.Add(m_pEventStepControl);

                TabControl myControl2 = new TabControl();

                myControl2.TabPages.Add("Active Statics");

                myControl2.TabPages[0].Controls.Add(pActiveStaticsPanel);

                // Tab 2 - timeline

                var pTimelinePanel = new Panel();
                pTimelinePanel.Controls.Add(m_pTimelineControl);
                pTimelinePanel.Controls.Add(m_pViewTabsControl);
                pTimelinePanel.Controls.Add(m_pViewModeControl);
                pTimelinePanel.Controls.Add(m_pDevicesControl);


                var pUserIntevalPanel = new Panel();
                pUserIntevalPanel.Controls.Add(m_pUsersControl);
                pUserIntevalPanel.Controls.Add(pTimelineUserIntervalLabel);
                pUserIntevalPanel.Controls.Add(m_timelineUserHistory);
                pUserIntevalPanel.Controls.Add(m_pSearchControl);
                pUserIntevalPanel.Controls.Add(pMinNumImagePanelsLabel);
                pUserIntevalPanel.Controls.Add(pMaxNumImagePanelsLabel);
                pUserIntevalPanel.Controls.Add(m_maxNumImagePanels);
                pUserIntevalPanel.Controls.Add(m_minNumImagePanels);

                TabControl myControl3 = new TabControl();

                myControl3.TabPages.Add("Timeline");
                myControl3.TabPages.Add("User");

                myControl3.TabPages[0].Controls.Add(pTimelinePanel);
                myControl3.TabPages[1].Controls.Add(pUserIntevalPanel);

                var mainPanel = new Panel();

                // Adding a control to another parent's Controls moves it, so myControl1 and later
                // pTextPanel end up inside mainPanel rather than directly on the form.
                mainPanel.Controls.Add(myControl1);
                mainPanel.Controls.Add(myControl2);
                mainPanel.Controls.Add(myControl3);

                mainPanel.Controls.Add(pTextPanel);

                Controls.Add(mainPanel);

                // Setting Parent moves both buttons out of pTextPanel onto the form itself. Their
                // Location values below are therefore relative to the form's client area.
                m_pStartStopButton.Parent = this;
                m_pCloseButton.Parent = this;

                m_pMainWindow = GuiManager.Instance.MainWindow;
                // The master flag is already false, so this only sets the button text to "Start".
                // The timer block is skipped.
                EnableThrashing = false;

                // Misc Panel

                pMiscPanel.Location = new Point(0, 0);
                pMiscPanel.Size = new Size(385, 75);

                // Text panel

                pTextPanel.Location = new Point(0, 75);
                pTextPanel.Size = new Size(385, 30);

                // Tab control

                myControl1.Size = pMiscPanel.Size;

                // Panel

                mainPanel.Size = new Size(370, 360);

                // Tab 0

                m_pSelectionControl.Location = new Point(5, 5);
                m_pSetupWindowsControl.Location = new Point(5, 35);

                // Tab 1 - Statics

                pActiveStaticsPanel.Size = new Size(370, 330);
                m_pTransportControl.Location = new Point(15, 15);
                m_pPositionControl.Location = new Point(15, 50);
                m_pImagePanelsControl.Location = new Point(15, 85);
                m_pEventStepControl.Location = new Point(15, 120);

                // The statics tab sits directly under the misc tab control, whose size was copied
                // from pMiscPanel (385x75).
                myControl2.Location = new Point(0, myControl1.Bottom);
                myControl2.Size = new Size(385, 330);

                // Tab 2 - Timeline 

                pTimelinePanel.Size = new Size(370, 305);

                m_pTimelineControl.Location = new Point(15, 45);
                m_pViewTabsControl.Location = new Point(15, 80);
                m_pViewModeControl.Location = new Point(15, 115);
                m_pDevicesControl.Location = new Point(15, 150);

                pUserIntevalPanel.Size = new Size(370, 305);
                // Tab 3 - User

                m_pUsersControl.Location = new Point(15, 15);

                // The label goes 15 px below the users control. Each entry box below is then
                // lifted by its PreferredHeight so its bottom edge lines up with its label's
                // bottom edge.
                pTimelineUserIntervalLabel.Location = new Point(15, m_pUsersControl.Bottom + 15);
                pTimelineUserIntervalLabel.TextAlign = ContentAlignment.BottomLeft;

                m_timelineUserHistory.Size = new Size(80, 20);
                m_timelineUserHistory.Location = new Point(200, pTimelineUserIntervalLabel.Bottom - m_timelineUserHistory.PreferredHeight);

                m_pSearchControl.Location = new Point(15, m_timelineUserHistory.Bottom + 10);
                // Overrides the "3000" default set earlier, so the search range becomes 300 to 500
                // ms.
                m_pSearchControl.RightVal = 500;

                pMinNumImagePanelsLabel.Text = "Min Num Image Panels";
                // The min label sits at x 15, 28 px below the search control, and its box sits at
                // x 190 on the same baseline. The max label and box are placed at x 190 only 3 px
                // below the search control.
                pMinNumImagePanelsLabel.Location = new Point(15, m_pSearchControl.Bottom + 28);
                pMinNumImagePanelsLabel.TextAlign = ContentAlignment.BottomLeft;
                
                m_minNumImagePanels.Size = new Size(75, 20);
                m_minNumImagePanels.Location = new Point(190, pMinNumImagePanelsLabel.Bottom - m_minNumImagePanels.PreferredHeight);

                pMaxNumImagePanelsLabel.Text = "Max Num Image Panels";
                pMaxNumImagePanelsLabel.Location = new Point(190, m_pSearchControl.Bottom + 3);
                pMaxNumImagePanelsLabel.TextAlign = ContentAlignment.BottomLeft;

                m_maxNumImagePanels.Size = new Size(75, 20);
                m_maxNumImagePanels.Location = new Point(190, pMaxNumImagePanelsLabel.Bottom - m_maxNumImagePanels.PreferredHeight);

                // Close Button
                m_pCloseButton.Text = "Close";
                m_pCloseButton.Size = new Size(75, 25);
                // ClientSize is read before the form's Size is set to 400x450 below, so this x
                // position uses the form's size at this point. The button then keeps a fixed
                // offset from the bottom-left corner.
                m_pCloseButton.Location = new Point(ClientSize.Width - 90, 395);
                m_pCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                m_pCloseButton.Click += new EventHandler(OnCloseClick_);

                // Start/Stop Button
                m_pStartStopButton.Name = "Start";
                m_pStartStopButton.Text = "Start";
                m_pStartStopButton.Size = new Size(75, 25);
                m_pStartStopButton.Location = new Point(15, 395);
                m_pStartStopButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                m_pStartStopButton.Click += new EventHandler(OnStartStopClick_);

                // Form

                StartPosition = FormStartPosition.CenterParent;
                Size = new Size(400, 450);

                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                MinimizeBox = false;
                MaximizeBox = false;

                Text = "Thrashing";
                Icon = GuiClr.Base.Helpers.ResourceCache.ApplicationIcon;
                // Enter toggles start/stop. Esc triggers Close, which OnClosing turns into a hide.
                AcceptButton = m_pStartStopButton;
                CancelButton = m_pCloseButton;

                // Removed in Destruct_ with a new delegate instance. That removal matches because
                // delegates compare equal by target and method.
                m_pSystemVC.Get().NewServerList += new InteropServerStatusPtrListCb(OnNewServerList_);
                

                bDisposeInTry = true;
            }
            finally
            {
                if(!bDisposeInTry)
                {
                    Destruct_();
                }
            }
        }

        #region Window

        /// <summary>
        /// Only brings the window forward: it restores and activates a visible form, or shows a
        /// hidden one. It does not start any timer.
        /// </summary>
        public void BeginThrashing()
        {
            if (Visible)
            {
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;

                Activate();
            }
            else
            {
                Show();
            }
        }

        public bool IsThrashing()
        {
            return m_bTimelineThrashing;
        }

        /// <summary>
        /// Closing always stops the timers, cancels the close and hides the form. The same instance
        /// can then be shown again, and it is freed only through Dispose.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            this.EnableThrashing = false;

            e.Cancel = true;
            Hide();
        }

        #endregion

        /// <summary>
        /// Write only
        /// </summary>
        protected bool EnableThrashing
        {
            // The button text is updated on every assignment. The timers and view panels change
            // only when the value differs from the current flag.
            set
            {
                if (value)
                {
                    m_pStartStopButton.Text = "Stop";
                }
                else
                {
                    m_pStartStopButton.Text = "Start";
                }

                if (m_bTimelineThrashing != value)
                {
                    if (m_pMainWindow == null)
                    {
                        m_pMainWindow = GuiManager.Instance.MainWindow;
                    }

                    m_bTimelineThrashing = value;

                    // A timer runs only if the master flag is on and its checkbox is checked at
                    // this moment. A checkbox changed later has no effect on its timer until the
                    // next start or stop. The tick handlers shown below also check the checkbox
                    // and skip their work when it is cleared.
                    m_transportThrashTimer.Enabled = value && m_pTransportControl.GetCheckBox().Checked;
                    m_positionThrashTimer.Enabled = m_bTimelineThrashing && m_pPositionControl.GetCheckBox().Checked;
                    m_timelineZoomThrashTimer.Enabled = m_bTimelineThrashing && m_pTimelineControl.GetCheckBox().Checked;
                    m_selectionThrashTimer.Enabled = m_bTimelineThrashing && m_pSelectionControl.GetCheckBox().Checked;
                    m_viewTabsThrashTimer.Enabled = m_bTimelineThrashing && m_pViewTabsControl.GetCheckBox().Checked;
                    m_viewModeThrashTimer.Enabled = m_bTimelineThrashing && m_pViewModeControl.GetCheckBox().Checked;
                    m_imagePanelsThrashTimer.Enabled = m_bTimelineThrashing && m_pImagePanelsControl.GetCheckBox().Checked;
                    m_setupWindowsThrashTimer.Enabled = m_bTimelineThrashing && m_pSetupWindowsControl.GetCheckBox().Checked;
                    m_usersThrashTimer.Enabled = m_bTimelineThrashing && m_pUsersControl.GetCheckBox().Checked;
                    m_searchThrashTimer.Enabled = m_bTimelineThrashing && m_pSearchControl.GetCheckBox().Checked;
                    m_devicesThrashTimer.Enabled = m_bTimelineThrashing && m_pDevicesControl.GetCheckBox().Checked;
                    m_eventStepThrashTimer.Enabled = m_bTimelineThrashing && m_pEventStepControl.GetCheckBox().Checked;
                    m_unpauseTimer.Enabled = m_eventStepThrashTimer.Enabled;

                    // Stopping also turns off panel cycling on every view window and on the main
                    // window.
                    if (!m_bTimelineThrashing)
                    {
                        foreach (ViewWindow viewWindow in m_pMainWindow.ViewWindows)
                        {
                            viewWindow.CycleViewPanels = false;
                        }

                        m_pMainWindow.CycleViewPanels = false;
                    }
                }
            }
        }

        #region Event handlers

        /// <summary>
        /// Start and Stop share one button, and the master flag decides the direction.
        /// </summary>
        protected void OnStartStopClick_(Object sender, EventArgs e)
        {
            EnableThrashing = (!m_bTimelineThrashing);
        }

        protected void OnCloseClick_(Object sender, EventArgs e)
        {
            Close();
        }

        protected void OnViewTabsThrash_(Object sender, EventArgs e)
        {
            var leftVal = m_pViewTabsControl.LeftVal;
            var rightVal = m_pViewTabsControl.RightVal;
            // Work is skipped unless the box is checked, max >= min and min >= 1. For 1000 and
            // 30000, Next returns a value in [1000, 30000), since its upper bound is exclusive. If
            // min equals max, that value is returned.
            if (m_pViewTabsControl.GetCheckBox().Checked && rightVal >= leftVal && leftVal >= 1)
            {
                // Randomize the thrashing interval
                m_viewTabsThrashTimer.Interval = m_pRandomNumberGenerator.Next((int)leftVal, (int)rightVal);

                // Thrashing tab types

                foreach (ViewWindow iter in m_pMainWindow.ViewWindows)
                {
                    // Each secondary view window is handled first, then the main window.
                    ThrashViewTabs_(iter);
                }

                ThrashViewTabs_(m_pMainWindow);
            }
        }

        protected void OnImagePanelsThrash_(Object sender, EventArgs e)
        {
            var leftVal = m_pImagePanelsControl.LeftVal;
            var rightVal = m_pImagePanelsControl.RightVal;
            // Same guard and interval draw as the view-tab handler, using the image-panel range
            // (default 1000 to 3000 ms).
            if (m_pImagePanelsControl.GetCheckBox().Checked && rightVal >= leftVal && leftVal >= 1)
            {
                // Randomize the thrashing interval
                m_imagePanelsThrashTimer.Interval = m_pRandomNumberGenerator.Next((int)leftVal, (int)rightVal);

                // Thrashing image panel display sources 

                foreach (ViewWindow iter in m_pMainWindow.ViewWindows)
                {
                    ThrashImagePanels_(iter);
                }

                ThrashImagePanels_(m_pMainWindow);
            }
        }

        protected void OnSearchThrash_(Object sender, EventArgs e)
        {
            var leftVal = m_pSearchControl.LeftVal;
            var rightVal = m_pSearchControl.RightVal;
            // Only draws a new interval within the search range. No window is acted on here.
            if (m_pSearchControl.GetCheckBox().Checked && rightVal >= leftVal && leftVal >= 1)
            {
                // Randomize the thrashing interval
                m_searchThrashTimer.Interval = m_pRandomNumberGenerator.Next((int)leftVal, (int)rightVal);
            }
        }

        protected void OnDevicesThrash_(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resumes playback whenever the transport is paused. This runs on every unpause tick,
        /// which happens exactly while the event-step timer runs.
        /// </summary>
        protected void OnUnpauseTick_(Object sender, EventArgs e)
        {
            var pTransport = m_pMainWindow.TimelinePanel.GetTransportPanel();

            if (pTransport.IsPaused)
            {
                pTransport.TogglePlayPause();
            }
        }

        #endregion
        /// <summary>
        /// Called from a failed constructor and from both Dispose paths. Stopping first means no
        /// tick fires against objects about to be released. The null check covers a system view
        /// control that was never obtained.
        /// </summary>
        protected unsafe void Destruct_()
        {
            EnableThrashing = false;
            if (null != m_pSystemVC.Get()) m_pSystemVC.Get().NewServerList -= new InteropServerStatusPtrListCb(OnNewServerList_);
        }
        /// <summary>
        /// The disposing path runs Destruct_ and the base dispose, then frees the native handle,
        /// the timers in reverse order of creation, the entry boxes and finally the system handle.
        /// Each step sits in a nested finally, so every later step still runs if an earlier Dispose
        /// throws. The finalizer path only runs Destruct_ and the base dispose.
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
                            m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_unpauseTimer.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_eventStepThrashTimer.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_devicesThrashTimer.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_searchThrashTimer.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_usersThrashTimer.Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    m_setupWindowsThrashTimer.Dispose();
                                                }
                                                finally
                                                {
                                                    try
                                                    {
                                                        m_imagePanelsThrashTimer.Dispose();
                                                    }
                                                    finally
                                                    {
                                                        try
                                                        {
                                                            m_viewModeThrashTimer.Dispose();
                                                        }
                                                        finally
                                                        {
                                                            try
                                                            {
                                                                m_viewTabsThrashTimer.Dispose();
                                                            }
                                                            finally
                                                            {
                                                                try
                                                                {
                                                                    m_selectionThrashTimer.Dispose();
                                                                }
                                                                finally
                                                                {
                                                                    try
                                                                    {
                                                                        m_timelineZoomThrashTimer.Dispose();
                                                                    }
                                                                    finally
                                                                    {
                                                                        try
                                                                        {
                                                                            m_positionThrashTimer.Dispose();
                                                                        }
                                                                        finally
                                                                        {
                                                                            try
                                                                            {
                                                                                m_transportThrashTimer.Dispose();
                                                                            }
                                                                            finally
                                                                            {
                                                                                try
                                                                                {
                                                                                    m_timelineUserHistory.Dispose();
                                                                                }
                                                                                finally
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        m_maxNumImagePanels.Dispose();
                                                                                    }
                                                                                    finally
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            m_minNumImagePanels.Dispose();
                                                                                        }
                                                                                        finally
                                                                                        {
                                                                                           m_pSystemVC.Dispose();
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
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

    }
}
