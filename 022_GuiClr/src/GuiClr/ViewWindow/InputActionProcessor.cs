/*
 * Turns input actions into GUI behaviour and reports GUI state back as feedback flags.
 * OnInputAction_ splits each incoming pair into a key (digit, Menu or Enter) and a command. The
 * key goes first to the foreground or top child window through PreProcessInput_, and the command
 * runs through ExecuteAction_ only when that window doesn't take the key. State changes on the
 * active view window and the selected child panel are mirrored into m_pInputVC via
 * SetInputFeedback, and handlers move whenever either of those changes. Jump-to-panel numbers
 * panels, pauses view cycling until its popup closes, then restores both; disposal detaches every
 * handler before releasing the owned resources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnClient.Input;
using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.Common.ViewControls;
using GuiClr.ViewLayout;
using NativeHandles;
using InputAction_t = CmnClient.Input.InputAction_t;

namespace GuiClr.ViewWindow
{

    public partial class InputActionProcessor : IDisposable
    {
        /// <summary>
        /// Gives the current foreground top-level window as a raw handle; PreProcessInput_ compares
        /// it with m_lastFocusWnd to notice focus changes.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern unsafe NativeWindowHandle* GetForegroundWindow();

        /// <summary>
        /// Closes a window that has no WinForms Control behind it. Per Win32, a nonzero return
        /// means the call succeeded, which PreProcessInput_ uses to choose between its two results.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern unsafe int EndDialog(NativeWindowHandle* hDlg, IntPtr nResult);

        /// <summary>
        /// Standard dispose pattern: managed cleanup runs through Dispose(true), and finalization
        /// is then suppressed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Public entry that runs an action directly through ExecuteAction_, with none of the
        /// focused-window routing that OnInputAction_ applies.
        /// </summary>
        public void ExecuteAction(InputAction_t action)
        {
            this.ExecuteAction_(action);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool PreProcessInput_(InputAction_t action)
        {
            GuiClr.Base.Forms.InputAction_t id;
            NativeWindowHandle* foregroundWindow;
            Form form;
            Control control;
            IInputActionHandler inputActionHandler;
            Form form3;
            NativeWindowHandle* handle = null;
            GuiManager instance = GuiManager.Instance;
            // The view-window check is cached per foreground handle. FocusedWindow is read only
            // when the foreground window differs from the last one seen, so a focus change inside
            // the same top-level window keeps the earlier classification.
            if ((foregroundWindow = GetForegroundWindow()) != this.m_lastFocusWnd)
            {
                this.m_bLastFocusViewWnd = null != instance.FocusedWindow;
                this.m_lastFocusWnd = foregroundWindow;
            }
            // A foreground window that isn't a view window, such as a dialog, is itself the
            // target.
            if (!this.m_bLastFocusViewWnd)
            {
                handle = this.m_lastFocusWnd;
            }
            // With a view window focused, a visible child form of the main window takes the key.
            // If there is none, returning false lets the caller run the command.
            if (null == handle)
            {
                form3 = this.GetTopChildForm_();
                if (null != form3)
                {
                    handle = (NativeWindowHandle*) form3.Handle.ToPointer();
                }
                if (null == handle)
                {
                    return false;
                }
            }
            // Null here means the handle isn't owned by a WinForms control. The native EndDialog
            // branch below then handles it.
            control = Control.FromHandle(new IntPtr(handle));
            if (null != control)
            {
                inputActionHandler = control as IInputActionHandler;
                if (null != inputActionHandler)
                {
                    // Only the digits, Menu and Enter have counterparts in the forms enum. Any
                    // other action skips ProcessInput and goes straight to the default-button
                    // checks.
                    var mapped = true;
                    switch (action)
                    {
                        case InputAction_t.INPUT_0:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_0;
                            break;
                        case InputAction_t.INPUT_1:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_1;
                            break;
                        case InputAction_t.INPUT_2:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_2;
                            break;
                        case InputAction_t.INPUT_3:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_3;
                            break;
                        case InputAction_t.INPUT_4:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_4;
                            break;
                        case InputAction_t.INPUT_5:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_5;
                            break;
                        case InputAction_t.INPUT_6:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_6;
                            break;
                        case InputAction_t.INPUT_7:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_7;
                            break;
                        case InputAction_t.INPUT_8:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_8;
                            break;
                        case InputAction_t.INPUT_9:
                            id = GuiClr.Base.Forms.InputAction_t.DIGIT_9;
                            break;
                        case InputAction_t.INPUT_MENU:
                            id = GuiClr.Base.Forms.InputAction_t.MENU;
                            break;
                        case InputAction_t.INPUT_ENTER:
                            id = GuiClr.Base.Forms.InputAction_t.ENTER;
                            break;
                        default:
                            id = default(GuiClr.Base.Forms.InputAction_t);
                            mapped = false;
                            break;
                    }
                    // The handler gets the first chance to take the key. A false result falls
                    // through to the form's default buttons.
                    if (mapped && inputActionHandler.ProcessInput(id))
                    {
                        return true;
                    }
                }
                form = control as Form;
                if (null != form)
                {
                    // Enter prefers AcceptButton. When a form has no AcceptButton, Enter falls
                    // through to CancelButton, just as Menu does.
                    if ((InputAction_t.INPUT_ENTER == action) && (null != form.AcceptButton))
                    {
                        form.AcceptButton.PerformClick();
                        return true;
                    }
                    if (((InputAction_t.INPUT_ENTER == action) || (InputAction_t.INPUT_MENU == action)) && (null != form.CancelButton))
                    {
                        form.CancelButton.PerformClick();
                        return true;
                    }
                }
                // A managed target swallows the key even when nothing acted on it, so the paired
                // command never runs while such a window is the target.
                return true;
            }
            // For a native window, Enter first tries ending it with result 1. When that EndDialog
            // call fails, Enter (like Menu) then tries result 2. The key counts as consumed either
            // way.
            if ((InputAction_t.INPUT_ENTER == action) && (0 != EndDialog(handle, new IntPtr(1))))
            {
                return true;
            }
            if ((InputAction_t.INPUT_ENTER == action) || (InputAction_t.INPUT_MENU == action))
            {
                EndDialog(handle, new IntPtr(2));
            }
            return true;
        }

        /// <summary>
        /// Moves focus to the next or previous visible view window, wrapping at the ends. With 3
        /// windows, next from index 2 gives 0 and previous from index 0 gives 2. Without an active
        /// window that is in the visible list, the main window is selected instead.
        /// </summary>
        private void SelectAdjacentWindow_([MarshalAs(UnmanagedType.U1)] bool bNextWindow)
        {
            var activeWindow = GuiManager.Instance.ActiveWindow;
            var visibleViewWindows = GuiManager.Instance.MainWindow.VisibleViewWindows;
            if (null != activeWindow)
            {
                var index = visibleViewWindows.IndexOf(activeWindow);
                if ((index >= 0) && (index < visibleViewWindows.Count))
                {
                    int targetIndex;
                    if (bNextWindow)
                    {
                        targetIndex = (index == (visibleViewWindows.Count - 1)) ? 0 : (index + 1);
                    }
                    else
                    {
                        targetIndex = (index == 0) ? (visibleViewWindows.Count - 1) : (index - 1);
                    }
                    Form form = visibleViewWindows[targetIndex].ParentForm;
                    var currentViewPanel = visibleViewWindows[targetIndex].CurrentViewPanel;
                    // A target showing a full-screen panel is reached through its full-screen
                    // form, because the parent form sits behind it.
                    if ((null != currentViewPanel) && currentViewPanel.IsFullScreen &&
                        (null != currentViewPanel.FullScreenForm))
                    {
                        form = currentViewPanel.FullScreenForm;
                    }
                    form.Select();
                    form.BringToFront();
                    return;
                }
            }
            GuiManager.Instance.MainWindow.Select();
        }

        /// <summary>
        /// Steps the panel selection within the parent view panel of the selected child panel. The
        /// selection only counts when its view panel is the focused one of a parent view that isn't
        /// minimized. Otherwise every visible view window selects the first visible child panel of
        /// its current view panel, and bNextPanel is ignored.
        /// </summary>
        private void SelectAdjacentView_([MarshalAs(UnmanagedType.U1)] bool bNextPanel)
        {
            var selectedChildPanel = GuiManager.Instance.SelectionManager.SelectedChildPanel;
            var instance = GuiManager.Instance;
            if ((null == selectedChildPanel) ||
                (null == selectedChildPanel.ParentViewPanel) ||
                (null == selectedChildPanel.ParentViewPanel.ParentView) ||
                ((object) selectedChildPanel.ParentViewPanel.ParentView.FocusedViewPanel != (object) selectedChildPanel.ParentViewPanel) ||
                (selectedChildPanel.ParentViewPanel.ParentView.WindowState == FormWindowState.Minimized))
            {
                selectedChildPanel = null;
            }
            if (null == selectedChildPanel)
            {
                foreach (var viewWindow in instance.MainWindow.VisibleViewWindows)
                {
                    var currentViewPanel = viewWindow.CurrentViewPanel;
                    if (null != currentViewPanel)
                    {
                        var visibleChildPanels = currentViewPanel.VisibleChildPanels;
                        if (visibleChildPanels.Count > 0)
                        {
                            visibleChildPanels[0].SelectPanel(true);
                            var control = visibleChildPanels[0].TopLevelControl;
                            if (null != control)
                            {
                                control.Select();
                            }
                        }
                    }
                }
            }
            else
            {
                var parentViewPanel = selectedChildPanel.ParentViewPanel;
                if (null != parentViewPanel)
                {
                    var visiblePanels = parentViewPanel.VisibleChildPanels;
                    var index = visiblePanels.IndexOf(selectedChildPanel);
                    int targetIndex;
                    // A selected panel missing from the visible list restarts at index 0, unless
                    // there are no visible panels at all.
                    if (-1 == index)
                    {
                        if (visiblePanels.Count <= 0)
                        {
                            return;
                        }
                        targetIndex = 0;
                    }
                    else if (bNextPanel)
                    {
                        // Wraps around: with 4 visible panels, next from index 3 gives 0 and
                        // previous from index 0 gives 3.
                        targetIndex = (index >= (visiblePanels.Count - 1)) ? 0 : (index + 1);
                    }
                    else
                    {
                        targetIndex = (index <= 0) ? (visiblePanels.Count - 1) : (index - 1);
                    }
                    visiblePanels[targetIndex].SelectPanel(true);
                    var topLevelControl = visiblePanels[targetIndex].TopLevelControl;
                    if (null != topLevelControl)
                    {
                        topLevelControl.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Panel stepping is left to the active window; without one this does nothing.
        /// </summary>
        private void SelectAdjacentPanel_([MarshalAs(UnmanagedType.U1)] bool bNextPanel)
        {
            var activeWindow = GuiManager.Instance.ActiveWindow;
            if (null != activeWindow)
            {
                activeWindow.SelectAdjacentPanel(bNextPanel);
            }
        }

        /// <summary>
        /// Each argument is either a key (inside the INPUT_0..INPUT_ENTER range) or a command id
        /// (any other nonzero value), with 0 meaning none. When both arguments fall in the same
        /// group, secondary overwrites primary. For example, primary INPUT_5 with secondary command
        /// X offers INPUT_5 to PreProcessInput_ and runs X only if that returns false. With no key
        /// at all, the command runs directly.
        /// </summary>
        private void OnInputAction_(InputAction_t primary, InputAction_t secondary)
        {
            InputAction_t id = 0;
            InputAction_t action = 0;
            if ((primary >= InputAction_t.INPUT_0) && (primary <= InputAction_t.INPUT_ENTER))
            {
                action = primary;
            }
            else if (0 != primary)
            {
                id = primary;
            }
            if ((secondary >= InputAction_t.INPUT_0) && (secondary <= InputAction_t.INPUT_ENTER))
            {
                action = secondary;
            }
            else if (0 != secondary)
            {
                id = secondary;
            }
            if ((0 == action) || !this.PreProcessInput_(action))
            {
                if (0 != id)
                {
                    this.ExecuteAction_(id);
                }
            }
        }

        /// <summary>
        /// Repeated calls with the same velocity are ignored, so the latest-time mark isn't reset
        /// while playback speed stays the same. Zero stops the timer. Any other value first records
        /// the latest time through SetPlaybackLatestTime_ and then starts the timer.
        /// </summary>
        private void OnPlayback_(float velocity)
        {
            if (this.m_playbackVelocity != velocity)
            {
                this.m_playbackVelocity = velocity;
                if (0f == velocity)
                {
                    this.m_playbackTimer.Enabled = false;
                }
                else
                {
                    this.SetPlaybackLatestTime_();
                    this.m_playbackTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The selected child panel as an ImagePanel. It is null when nothing is selected, when the
        /// selection isn't an ImagePanel, or when the ImagePanel isn't Active.
        /// </summary>
        private GuiClr.ImagePanel.ImagePanel SelectedImagePanel_
        {
            get
            {
                ChildPanel selectedChildPanel = GuiManager.Instance.SelectionManager.SelectedChildPanel;
                if (null == selectedChildPanel)
                {
                    return null;
                }
                var panel = selectedChildPanel as GuiClr.ImagePanel.ImagePanel;
                if ((null != panel) && !panel.Active)
                {
                    return null;
                }
                return panel;
            }
        }

        /// <summary>
        /// Flips full-screen mode on the active window. The FullScreenModeChanged subscription made
        /// in OnActiveWindowChanged_ then updates the feedback flag.
        /// </summary>
        private void ToggleFullScreen_()
        {
            var activeWindow = GuiManager.Instance.ActiveWindow;
            if (null != activeWindow)
            {
                activeWindow.FullScreenMode = !activeWindow.FullScreenMode;
            }
        }

        /// <summary>
        /// Runs only with the AC_JumpToPanel capability. Each view window that has a focused view
        /// panel gets a numbering block 36 wide, starting at 1, 37, 73 and so on. Each visible
        /// child panel in that window is labelled with its number and recorded in m_childPanelDict.
        /// OnJumpToPanelAccept_ later removes the labels and resumes cycling.
        /// </summary>
        private void JumpToPanel_()
        {
            var instance = GuiManager.Instance;
            if (instance.HasCap(AppCaps_t.AC_JumpToPanel))
            {
                if (null != this.m_pInputPopupForm)
                {
                    // A popup that is still open is sent Menu before its reference is replaced by
                    // the new popup.
                    this.m_pInputPopupForm.ProcessInput(GuiClr.Base.Forms.InputAction_t.MENU);
                }
                uint blockStart = 1;
                this.m_childPanelDict.Clear();
                this.m_viewWindowCyclingList.Clear();
                var number = 0;
                foreach (var window in instance.MainWindow.AllViewWindows)
                {
                    // Numbering restarts at each window's block start, so the digit count below is
                    // based on the last numbered window.
                    number = (int) blockStart;
                    if (window.CycleViewPanels)
                    {
                        // Cycling is paused while numbers are shown and is remembered for
                        // restoring. This happens before the focused-panel check, so it also
                        // covers windows that get no numbers.
                        this.m_viewWindowCyclingList.Add(window);
                        window.CycleViewPanels = false;
                    }
                    if (null == window.FocusedViewPanel)
                    {
                        continue;
                    }
                    foreach (var panel in window.FocusedViewPanel.VisibleChildPanels)
                    {
                        panel.LabelOverlay = number.ToString();
                        this.m_childPanelDict[(uint) number] = panel;
                        number++;
                    }
                    // Only windows with a focused view panel reach this line, so windows skipped
                    // by the continue above don't use up a block.
                    blockStart += 0x24;
                }
                // The digit count comes from the next unused number. For example, if numbering
                // ends with number = 40, the popup gets floor(log10 40) + 1 = 2 digits.
                this.m_pInputPopupForm = new InputPopupForm((int) System.Math.Log10(number) + 1);
                // OnJumpToPanelAccept_ decides whether the popup input is accepted and undoes the
                // numbering when it is.
                this.m_pInputPopupForm.InputResult += new InputResultHandler(this.OnJumpToPanelAccept_);
            
                this.m_pInputPopupForm.Title = Localization.GetString("JumpToPanelTitle");
                this.m_pInputPopupForm.Image = GuiClr.ViewLayout.ThumbnailGenerator.Default;
                this.CenterForm_(this.m_pInputPopupForm);
                this.m_pInputPopupForm.FadeIn();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnJumpToPanelAccept_(InputPopupForm pForm, InputResult_t result, string pInput)
        {
            ulong panelNumber;
            if (InputResult_t.IT_Accepted == result)
            {
                // Non-numeric input, including an empty string, is rejected here.
                if (!ulong.TryParse(pInput, out panelNumber))
                {
                    pForm.Error = Localization.GetString("JumpToPanelEmptyError");
                    return false;
                }
                // Entering 0 clears the selection instead of choosing a panel.
                if (0UL == panelNumber)
                {
                    GuiManager.Instance.SelectionManager.Clear();
                }
                else if ((uint.MaxValue >= panelNumber) && (this.m_childPanelDict.ContainsKey((uint) panelNumber)))
                {
                    var panel = this.m_childPanelDict[(uint) panelNumber];
                    panel.SelectPanel(true);
                    var control = panel.TopLevelControl;
                    if (null != control)
                    {
                        control.Select();
                    }
                }
                else
                {
                    // Localization's % operator inserts the raw input text into the error message.
                    pForm.Error = Localization.GetString("JumpToPanelNoPanelError") % pInput;
                    return false;
                }
            }
            // Labels are removed from every visible child panel of every focused view panel, not
            // only from the panels that were numbered.
            foreach (var viewWindow in GuiManager.Instance.MainWindow.AllViewWindows)
            {
                if (null == viewWindow.FocusedViewPanel)
                {
                    continue;
                }
                foreach (var panel2 in viewWindow.FocusedViewPanel.VisibleChildPanels)
                {
                    panel2.LabelOverlay = null;
                }
            }
            // Only windows paused by JumpToPanel_ resume cycling.
            foreach (var window2 in this.m_viewWindowCyclingList)
            {
                window2.CycleViewPanels = true;
            }
            this.m_childPanelDict.Clear();
            this.m_viewWindowCyclingList.Clear();
            this.m_pInputPopupForm = null;
            return true;
        }

        /// <summary>
        /// Shows the layout chooser only when the active window has a current view panel. The
        /// chosen value arrives through OnLayoutSelected_.
        /// </summary>
        private void SelectLayout_()
        {
            if ((null != GuiManager.Instance.ActiveWindow) &&
                (null != GuiManager.Instance.ActiveWindow.CurrentViewPanel))
            {
                GuiClr.ViewLayout.SelectLayoutForm form;
                form = new GuiClr.ViewLayout.SelectLayoutForm();
                form.Layout += new UInt8Handler(this.OnLayoutSelected_);
                this.CenterForm_(form);
                form.FadeIn();
            }
        }

        /// <summary>
        /// Each PTZ handler casts to ushort, which keeps the low 16 bits, so ids must already be in
        /// 0..65535; 65537 would become 1. Without a PTZ panel, the id is silently dropped.
        /// </summary>
        private void OnPtzPresetGoAccept_(int id)
        {
            if (null != GuiManager.Instance.MainWindow.PTZPanel)
            {
                GuiManager.Instance.MainWindow.PTZPanel.GoToPreset((ushort) id);
            }
        }

        private void OnPtzPatternRunAccept_(int id)
        {
            if (null != GuiManager.Instance.MainWindow.PTZPanel)
            {
                GuiManager.Instance.MainWindow.PTZPanel.RunPattern((ushort) id);
            }
        }

        private void OnPtzTourRunAccept_(int id)
        {
            if (null != GuiManager.Instance.MainWindow.PTZPanel)
            {
                GuiManager.Instance.MainWindow.PTZPanel.RunTour((ushort) id);
            }
        }

        private void OnPtzAuxStartAccept_(int id)
        {
            if (null != GuiManager.Instance.MainWindow.PTZPanel)
            {
                GuiManager.Instance.MainWindow.PTZPanel.StartAux((ushort) id);
            }
        }

        private void OnPtzAuxStopAccept_(int id)
        {
            if (null != GuiManager.Instance.MainWindow.PTZPanel)
            {
                GuiManager.Instance.MainWindow.PTZPanel.StopAux((ushort) id);
            }
        }

        /// <summary>
        /// The old window is unsubscribed before the reference is replaced, so no handlers stay
        /// attached to it. Both flags are then refreshed, which gives false when there is no active
        /// window.
        /// </summary>
        private void OnActiveWindowChanged_()
        {
            if (null != this.m_pActiveWindow)
            {
                this.m_pActiveWindow.CycleViewPanelsChanged -= new VoidHandler(this.UpdateViewCycleState_);
                this.m_pActiveWindow.FullScreenModeChanged -= new VoidHandler(this.UpdateFullScreenState_);
            }
            var activeWindow = GuiManager.Instance.ActiveWindow;
            this.m_pActiveWindow = activeWindow;
            if (null != activeWindow)
            {
                this.m_pActiveWindow.CycleViewPanelsChanged += new VoidHandler(this.UpdateViewCycleState_);
                this.m_pActiveWindow.FullScreenModeChanged += new VoidHandler(this.UpdateFullScreenState_);
            }
            this.UpdateViewCycleState_();
            this.UpdateFullScreenState_();
        }

        /// <summary>
        /// View-cycle feedback is false without an active window.
        /// </summary>
        private void UpdateViewCycleState_()
        {
            var mActiveWindow = this.m_pActiveWindow;
            var value = (null != mActiveWindow) && mActiveWindow.CycleViewPanels;
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_CYCLE, value);
        }

        /// <summary>
        /// Full-screen feedback is false without an active window.
        /// </summary>
        private void UpdateFullScreenState_()
        {
            var mActiveWindow = this.m_pActiveWindow;
            var value = (null != mActiveWindow) && mActiveWindow.FullScreenMode;
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_FULLSCREEN, value);
        }

        /// <summary>
        /// Maximized means the selected child panel is its parent view panel's FocusedPanel. The
        /// flag is false when there is no selection or no parent.
        /// </summary>
        private void UpdateMaximizedState_()
        {
            ChildPanel selectedChildPanel = GuiManager.Instance.SelectionManager.SelectedChildPanel;
            var maximized = (null != selectedChildPanel) &&
                       ((null != selectedChildPanel.ParentViewPanel) &&
                        ((object) selectedChildPanel == (object) selectedChildPanel.ParentViewPanel.FocusedPanel));
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_MAXIMIZED, maximized);
        }

        /// <summary>
        /// Alert feedback is true only for an active selected ImagePanel whose Alert is set.
        /// </summary>
        private void UpdateAlertState_()
        {
            var selectedImagePanel_ = this.SelectedImagePanel_;
            var alert = (null != selectedImagePanel_) && (null != selectedImagePanel_.Alert);
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_ALERT, alert);
        }

        /// <summary>
        /// Only manual recording is reported as recording feedback.
        /// </summary>
        private void UpdateRecording_()
        {
            var selectedImagePanel_ = this.SelectedImagePanel_;
            var recording = ((null != selectedImagePanel_) && selectedImagePanel_.Recording.ManualRecording);
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_RECORDING, recording);
        }

        /// <summary>
        /// Audio counts as on if either the speaker or the microphone exists and is enabled.
        /// </summary>
        private void UpdateAudio_()
        {
            GuiClr.ImagePanel.ImagePanel selectedImagePanel_ = this.SelectedImagePanel_;
            var audio = (null != selectedImagePanel_) &&
                       (((null != selectedImagePanel_.ClientSpeaker) &&
                         selectedImagePanel_.ClientSpeaker.Enabled) ||
                        ((null != selectedImagePanel_.ClientMicrophone) &&
                         selectedImagePanel_.ClientMicrophone.Enabled));
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_AUDIO, audio);
        }

        /// <summary>
        /// The PLAYBACK_PAUSE flag is set to the inverse of bPaused, so it is true while playing.
        /// </summary>
        private void OnPlayPauseChanged_([MarshalAs(UnmanagedType.U1)] bool bPaused)
        {
            var playing = !bPaused;
            this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.PLAYBACK_PAUSE, playing);
        }

        /// <summary>
        /// The XOR passes only on a change into or out of ZS_DigitalZoomed. Moves between other
        /// zoom states leave the flag untouched.
        /// </summary>
        private void OnZoomStateChanged_(ZoomState_t oldState, ZoomState_t newState)
        {
            if ((oldState == ZoomState_t.ZS_DigitalZoomed) ^
                (ZoomState_t.ZS_DigitalZoomed == newState))
            {
                var zoomed = ZoomState_t.ZS_DigitalZoomed == newState;
                this.m_pInputVC.op_MemberSelection().SetInputFeedback(InputFeedback_t.VIEW_ZOOMED, zoomed);
            }
        }

        /// <summary>
        /// Moves handler subscriptions from the previous panel to pPanel and then refreshes the
        /// four panel-based flags. Passing null, as DetachHandlers_ does, only unsubscribes and
        /// sets those flags false. Speaker and microphone handlers are added or removed only when
        /// those objects exist at that moment.
        /// </summary>
        private void OnSelectedChildPanelChanged_(ChildPanel pPanel)
        {
            ChildPanel selectedChildPanel = this.m_pSelectedChildPanel;
            if (null != selectedChildPanel)
            {
                if (null != selectedChildPanel.ParentViewPanel)
                {
                    this.m_pSelectedChildPanel.ParentViewPanel.FocusedPanelChanged -=
                        new VoidHandler(this.UpdateMaximizedState_);
                }
                var m_pSelectedChildPanel = this.m_pSelectedChildPanel as GuiClr.ImagePanel.ImagePanel;
                if (null != m_pSelectedChildPanel)
                {
                    m_pSelectedChildPanel.AlertChanged -= new VoidHandler(this.UpdateAlertState_);
                    m_pSelectedChildPanel.Recording.ManualRecordingChanged -= new VoidHandler(this.UpdateRecording_);
                    if (null != m_pSelectedChildPanel.ClientSpeaker)
                    {
                        m_pSelectedChildPanel.ClientSpeaker.EnabledChanged -= new VoidHandler(this.UpdateAudio_);
                    }
                    if (null != m_pSelectedChildPanel.ClientMicrophone)
                    {
                        m_pSelectedChildPanel.ClientMicrophone.EnabledChanged -= new VoidHandler(this.UpdateAudio_);
                    }
                }
            }
            this.m_pSelectedChildPanel = pPanel;
            if (null != pPanel)
            {
                if (null != pPanel.ParentViewPanel)
                {
                    this.m_pSelectedChildPanel.ParentViewPanel.FocusedPanelChanged +=
                        new VoidHandler(this.UpdateMaximizedState_);
                }
                var selectedChildPanel2 = this.m_pSelectedChildPanel as GuiClr.ImagePanel.ImagePanel;
                if (null != selectedChildPanel2)
                {
                    selectedChildPanel2.AlertChanged += new VoidHandler(this.UpdateAlertState_);
                    selectedChildPanel2.Recording.ManualRecordingChanged += new VoidHandler(this.UpdateRecording_);
                    if (null != selectedChildPanel2.ClientSpeaker)
                    {
                        selectedChildPanel2.ClientSpeaker.EnabledChanged += new VoidHandler(this.UpdateAudio_);
                    }
                    if (null != selectedChildPanel2.ClientMicrophone)
                    {
                        selectedChildPanel2.ClientMicrophone.EnabledChanged += new VoidHandler(this.UpdateAudio_);
                    }
                }
            }
            this.UpdateMaximizedState_();
            this.UpdateAlertState_();
            this.UpdateRecording_();
            this.UpdateAudio_();
        }

        /// <summary>
        /// Returns the first visible form in MainWindowChildForm.FormList order. It returns null
        /// for a null or empty list, and when every form is hidden.
        /// </summary>
        private Form GetTopChildForm_()
        {
            var formList = MainWindowChildForm.FormList;
            if (!((null == formList) || (formList.Count == 0)))
            {
                foreach (var current in formList)
                {
                    if (!current.Visible)
                    {
                        continue;
                    }
                    return current;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Centres pForm over the active view window's form, and uses screen centring when there is
        /// none. Example: bounds 1000x800 at (100,50) and a 400x200 form give offsets 300 and 300,
        /// so the location is (400,350). Integer division drops odd halves.
        /// </summary>
        private void CenterForm_(Form pForm)
        {
            var vWindow = GuiManager.Instance.ActiveWindow;
            if (((null != vWindow) && (null != vWindow.ParentForm)))
            {
                var parentForm = vWindow.ParentForm;
                pForm.StartPosition = FormStartPosition.Manual;
                var bounds = parentForm.Bounds;
                if (System.Windows.Forms.FormWindowState.Minimized == parentForm.WindowState)
                {
                    // A minimized form's Bounds aren't its normal size, so RestoreBounds is used
                    // instead.
                    bounds = parentForm.RestoreBounds;
                }
                var offsetY = (bounds.Height - pForm.Height) / 2;
                var offsetX = (bounds.Width - pForm.Width) / 2;
                var location = new Point(bounds.Left + offsetX, bounds.Top + offsetY);
                pForm.Location = location;
            }
            else
            {
                pForm.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// Time is in seconds and is converted to a TimeSpan. The call is ignored when there is no
        /// active selected ImagePanel.
        /// </summary>
        private void ImagePanelReplay_(double time)
        {
            var selectedImagePanel_ = this.SelectedImagePanel_;
            if (null != selectedImagePanel_)
            {
                var playbackUpdate = TimeSpan.FromSeconds(time);
                selectedImagePanel_.Replay(playbackUpdate);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks let each later resource be disposed even when an
                // earlier step throws. m_pInputVC goes last because detaching handlers still
                // pushes feedback through it.
                try
                {
                    this.DetachHandlers_();
                }
                finally
                {
                    try
                    {
                        this.m_pClientSystemVC.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_playbackTimer.Dispose();
                        }
                        finally
                        {
                            this.m_pInputVC.Dispose();
                        }
                    }
                }
            }
            else
            {
                this.FinalizeInstance_();
            }
        }

        /// <summary>
        /// The active window is detached directly, not through OnActiveWindowChanged_, because that
        /// method would re-subscribe to the current active window. Passing null to
        /// OnSelectedChildPanelChanged_ drops every panel subscription.
        /// </summary>
        private void DetachHandlers_()
        {
            this.m_pPlaybackStreamGroupVC.PlayPauseChanged -= new BoolHandler(this.OnPlayPauseChanged_);
            GuiManager.Instance.ActiveWindowChanged -= new VoidHandler(this.OnActiveWindowChanged_);
            GuiManager.Instance.GetStateManager().ZoomStateChanged -= new ZoomStateHandler(this.OnZoomStateChanged_);
            GuiManager.Instance.SelectionManager.SelectedChildPanelChanged -=
                new ChildPanelHandler(this.OnSelectedChildPanelChanged_);
            if (null != this.m_pActiveWindow)
            {
                this.m_pActiveWindow.CycleViewPanelsChanged -= new VoidHandler(this.UpdateViewCycleState_);
                this.m_pActiveWindow.FullScreenModeChanged -= new VoidHandler(this.UpdateFullScreenState_);
                this.m_pActiveWindow = null;
            }
            this.OnSelectedChildPanelChanged_(null);
            this.m_pInputVC.op_MemberSelection().Action -= new ActionHandler(this.OnInputAction_);
            this.m_pInputVC.op_MemberSelection().Playback -= new FloatHandler(this.OnPlayback_);
        }

        private void FinalizeInstance_()
        {
            ((IDisposable) this).Dispose();
        }

        /// <summary>
        /// The jump-to-panel popup currently shown. It is cleared once the popup input is accepted.
        /// </summary>
        private InputPopupForm m_pInputPopupForm;

        private StreamGroupVC m_pPlaybackStreamGroupVC;

        private readonly ViewControlHandle m_pClientSystemVC;

        /// <summary>
        /// Maps a displayed panel number to its panel. It is filled only while the jump-to-panel
        /// popup is open.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<uint, ChildPanel> m_childPanelDict;

        /// <summary>
        /// View windows whose cycling JumpToPanel_ paused and which need it switched back on.
        /// </summary>
        private readonly System.Collections.Generic.List<GuiClr.App.ViewWindow> m_viewWindowCyclingList;

        private readonly InputVCRefHandle m_pInputVC;

        /// <summary>
        /// The last foreground window seen by PreProcessInput_; a change triggers reclassification.
        /// </summary>
        private unsafe NativeWindowHandle* m_lastFocusWnd;

        /// <summary>
        /// Whether a view window had focus when m_lastFocusWnd was last updated.
        /// </summary>
        private bool m_bLastFocusViewWnd;

        private int m_ptzMinValue;

        private int m_ptzMaxValue;

        private string m_pPtzValueErrorKey;

        private Int32Handler m_pPtzAcceptHandler;

        /// <summary>
        /// The last playback velocity applied; 0 means the playback timer is off.
        /// </summary>
        private float m_playbackVelocity;

        private readonly System.Windows.Forms.Timer m_playbackTimer;

        /// <summary>
        /// The window whose CycleViewPanels and FullScreenMode events are currently subscribed.
        /// </summary>
        private GuiClr.App.ViewWindow m_pActiveWindow;

        /// <summary>
        /// The panel whose events are currently subscribed; it is replaced only through
        /// OnSelectedChildPanelChanged_.
        /// </summary>
        private GuiClr.App.ChildPanel m_pSelectedChildPanel;
    }
}
