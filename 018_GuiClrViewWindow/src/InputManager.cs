/*
 * Turns keyboard messages, game-controller actions and joystick velocity into registered input
 * actions and playback moves, and sends view state back to the controller as feedback lights.
 * ProcessMsg decodes key messages into a Shortcut, asks the cached focus check whether the focused
 * control keeps the key, and otherwise runs the matching action from m_keyMap. Controller actions
 * come from InputVC: navigation actions go first to the foreground form, and commands are looked
 * up in m_inputMap. A non-zero joystick velocity starts a 70 ms timer that moves the playback
 * time. Handlers follow the chain active window, focused tab, playback, plus the selected child
 * panel, re-subscribing on each change and pushing fresh feedback; Dispose detaches the handlers.
 */
using CefSharp.Wpf; //from NuGet in WPF project
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using EagleCs;

using GuiClr.App;
using GuiClr.ImagePanel;
using GuiClr.Base.Controls;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Base.Forms;
using GuiClr.Win32;

using IntPtr = System.IntPtr;
using SetTimeType = GuiClr.SavedViews.SetTimeType;

namespace GuiClr.ViewWindow
{
    #region InputManager class
    internal sealed class InputManager : GuiClr.App.IInputManager, IDisposable
    {
        #region Private Constants

        /// <summary>
        /// Ctrl+Shift+G forces a garbage collection; on Bonsai clients it is the only action
        /// Register accepts.
        /// </summary>
        private static readonly Shortcut k_garbageCollectShortcut = new Shortcut(Key.G
            , ModifierKeys.Control | ModifierKeys.Shift);

        /// <summary>
        /// Period of the joystick playback timer; each tick moves the current time once, so step
        /// size per second scales with 1000/70, about 14.3 ticks.
        /// </summary>
        private const int k_playbackTimerIntervalMs = 70;
        #endregion

        #region Private Classes
        /// <summary>
        /// Matching rule for m_keyMap: the key, modifiers, second key and second event must be
        /// equal, but the first event types only need to share a flag. A shortcut registered for
        /// KeyDown and Repeat therefore matches a lookup for either one. A lookup made with
        /// KeyEventType.None never matches anything.
        /// </summary>
        private class KeyComparer : IEqualityComparer<Shortcut>
        {
            public bool Equals(Shortcut x, Shortcut y)
            {
                return (
                x.key == y.key &&
                x.modifiers == y.modifiers &&
                x.keyTwo == y.keyTwo &&
                (x.keyEvent & y.keyEvent) != KeyEventType.None &&
                x.keyEventTwo == y.keyEventTwo
                );
            }

            /// <summary>
            /// Only the key and modifiers are hashed, because Equals accepts different keyEvent
            /// values; hashing on the event type would put shortcuts that compare equal into
            /// different buckets.
            /// </summary>
            public int GetHashCode(Shortcut obj)
            {
                return obj.key.GetHashCode() + obj.modifiers.GetHashCode();
            }
        }
        #endregion

        #region Private Data
        private readonly EagleClr.Logger m_logger = new("GuiClr.ViewWindow.InputManager");
        /// <summary>
        /// Keyboard lookups from HandleKeyEvent_ go through KeyComparer, so one entry can serve
        /// several event types.
        /// </summary>
        private readonly Dictionary<Shortcut, InputAction> m_keyMap = new(new KeyComparer());//Maps shortcuts to commands
        /// <summary>
        /// Controller command lookups from ExecuteAction_; each action type has one entry, and the
        /// first one registered wins.
        /// </summary>
        private readonly Dictionary<InputActionType, InputAction> m_inputMap = new();//Maps input action types to commands

        /// <summary>
        /// Joystick values below this, in magnitude, are ignored while the focused tab is in
        /// NearLive mode; read once from configuration in the constructor.
        /// </summary>
        private readonly double m_velocityThreshold; //can be tweaked via a config etc.

        /// <summary>
        /// These four fields hold the focus and key seen on the last keyboard message, together
        /// with the cached result of FocusControlHandlesKeyboard_ for that combination.
        /// </summary>
        private IntPtr m_lastHwnd = IntPtr.Zero;
        private IInputElement m_lastElement;
        private Key m_lastKey = Key.None;
        private ModifierKeys m_lastModiers = ModifierKeys.None;
        private bool m_bLastHwndHandlesKeyboard;

        private readonly DispatcherTimer m_playbackTimer = new();
        /// <summary>
        /// Despite its name, it ticks every 200 ms and watches cursor movement for the InputActive
        /// event.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_secondTimer = new();
        /// <summary>
        /// Last velocity accepted by OnPlayback_; the timer tick reads it to size and sign each
        /// step.
        /// </summary>
        private float m_playbackVelocity = 0.0f;

        private IViewWindow m_activeWindow;
        private ITabPanel m_activeTab;
        private IPlayback m_playback;
        private IChildPanel m_activePanel;

        /// <summary>
        /// The cursor position and foreground window seen on the last OnSecondTimerTick_. The
        /// process-ownership check runs again only when the foreground window changes.
        /// </summary>
        private System.Drawing.Point m_lastMouseLocation = new();
        private IntPtr m_lastFocusedHwnd = IntPtr.Zero;
        private bool m_bLastFocusedHwndInProcess = false;
        private readonly uint m_processId;

        private readonly InputVC m_inputVC;

        private readonly WeakEvent<EventHandler, object, EventArgs> m_inputActiveEvent = new();
        #endregion

        #region InputManager Constructor
        /// <summary>
        /// m_guiManager is set by its field initializer, which runs before this body, so it can be
        /// used here. The final call to OnActiveWindowChanged_ subscribes to the current window and
        /// pushes the first feedback state.
        /// </summary>
        public InputManager()
        {
            //Initialize the velocity threshold
            m_velocityThreshold = GuiManager.Instance.ConfigItemManager.GetFloatConfigItem(ConfigItemNames.JoystickVelocityThreshold);

            m_inputVC = m_guiManager.InputVC;

            //Sets up main handlers for  playback and input actions
            m_inputVC.Action += OnInputAction_;
            m_inputVC.Playback += OnPlayback_;

            //Add delegates for the various changed events
            m_guiManager.ActiveWindowChanged += OnActiveWindowChanged_;
            m_guiManager.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;
            m_guiManager.SelectionManager.SelectedPanelChanged += OnSelectedChildPanelChanged_;

            //Add a handler for the playback timer
            m_playbackTimer.Interval = new TimeSpan(0, 0, 0, 0, k_playbackTimerIntervalMs);
            m_playbackTimer.IsEnabled = false;
            m_playbackTimer.Tick += OnPlaybackTimerTick_;

            m_processId = User32.GetCurrentProcessId();
            m_secondTimer.Interval = 200;
            m_secondTimer.Enabled = true;
            m_secondTimer.Tick += OnSecondTimerTick_;
            //Add shortcuts
            Register(new InputAction(InputActionType.RewindFrame, OnStepBack_));
            Register(new InputAction(InputActionType.AdvanceFrame, OnStepForward_));
            Register(new InputAction(new Shortcut(Key.F12, ModifierKeys.Control | ModifierKeys.Shift), OnStartConsole_));
            Register(new InputAction(k_garbageCollectShortcut, OnCollectGarbage_));

            OnActiveWindowChanged_();
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Stops both timers and detaches every handler this instance added to the window, tab,
        /// playback, child panel and GUI manager, so they stop calling into a disposed instance.
        /// The logger is disposed last.
        /// </summary>
        public void Dispose()
        {
            m_playbackTimer.Stop();
            m_playbackTimer.IsEnabled = false;
            m_playbackTimer.Tick -= OnPlaybackTimerTick_;

            m_secondTimer.Stop();
            m_secondTimer.Enabled = false;
            m_secondTimer.Tick -= OnSecondTimerTick_;

            if (m_playback != null)
            {
                m_playback.PlayPauseChanged -= OnPlayPauseChanged_;
            }

            if (m_activeTab != null)
            {
                m_activeTab.HasPlaybackChanged -= OnActivePanelPlayback_;
            }

            if (m_activeWindow != null)
            {
                m_activeWindow.FocusedPanelChanged -= OnActivePanelChanged_;
                m_activeWindow.FullScreenChanged -= OnFullScreenChanged_;
                m_activeWindow.CycleViewPanelsChanged -= OnCycleViewPanelsChanged_;
            }

            if (m_activePanel != null)
            {
                m_activePanel.IsMaximizedChanged -= OnChildPanelIsMaximizedChanged_;
                if (m_activePanel is ImagePanel.ImagePanel)
                {
                    ImagePanel.ImagePanel p = m_activePanel as ImagePanel.ImagePanel;
                    p.AudioInputEnabledChanged -= OnAudioInputEnabledChanged_;
                    p.RecordingModeChanged -= OnRecordingModeChanged_;
                    p.HasAlarmChanged -= OnHasAlarmChanged_;
                }
            }

            m_guiManager.ActiveWindowChanged -= OnActiveWindowChanged_;
            m_guiManager.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
            m_guiManager.SelectionManager.SelectedPanelChanged -= OnSelectedChildPanelChanged_;
            m_inputVC.Action -= OnInputAction_;

            m_logger?.Dispose();
        }
        #endregion

        #region IInputManager Members
        /// <summary>
        /// Adds the action to the key map when it has a key and to the action-type map when it has
        /// a type, so one action can sit in both. A duplicate makes Dictionary.Add throw
        /// ArgumentException, which is swallowed, so the first registration stays. On Bonsai
        /// clients, anything other than the garbage-collect shortcut is dropped, checked with
        /// Shortcut's own Equals.
        /// </summary>
        public void Register(InputAction action)
        {
            if (GuiManager.Instance.TypeOfClient == ClientType.Bonsai)
            {
                if (k_garbageCollectShortcut.Equals(action.KeyShortcut) == false)
                {
                    return;
                }
            }

            if (action.KeyShortcut.key != Key.None)
            {
                try
                {
                    m_keyMap.Add(action.KeyShortcut, action);
                }
                catch (ArgumentException)
                {
                    //This code will run if the shortcut already exists
                }
            }

            if (action.ActionType != InputActionType.None)
            {
                try
                {
                    m_inputMap.Add(action.ActionType, action);
                }
                catch (ArgumentException)
                {
                    //This code will run if the action already exists
                }
            }
        }//Register()

        /// <summary>
        /// Removes by key, so under KeyComparer the removed entry is any shortcut equal to this
        /// one, not necessarily the same action instance.
        /// </summary>
        public void Unregister(InputAction action)
        {
            if (action.KeyShortcut.key != Key.None)
            {
                m_keyMap.Remove(action.KeyShortcut);
            }
            if (action.ActionType != InputActionType.None)
            {
                m_inputMap.Remove(action.ActionType);
            }
        }

        //this returns true if it has handled the message.
        public bool ProcessMsg(ref System.Windows.Forms.Message msg)
        {
            // Only key and mouse button or wheel messages are examined; every other message
            // returns false and is left to normal dispatch.
            switch (msg.Msg)
            {
                case Win32.Constants.WM_KEYDOWN:
                case Win32.Constants.WM_KEYUP:
                case Win32.Constants.WM_SYSKEYDOWN:
                case Win32.Constants.WM_SYSKEYUP:
                {
                    if (ProcessKeyboardMsg_(ref msg))
                    {
                        return true;
                    }
                    
                    break;
               }
                case Win32.Constants.WM_LBUTTONDOWN:
                case Win32.Constants.WM_LBUTTONUP:
                case Win32.Constants.WM_LBUTTONDBLCLK:
                case Win32.Constants.WM_RBUTTONDOWN:
                case Win32.Constants.WM_RBUTTONUP:
                case Win32.Constants.WM_RBUTTONDBLCLK:
                case Win32.Constants.WM_MBUTTONDOWN:
                case Win32.Constants.WM_MBUTTONUP:
                case Win32.Constants.WM_MBUTTONDBLCLK:
                case 0x020A: //WM_MOUSEWHEEL
                {
                    if (ProcessMouseMsg_(ref msg))
                    {
                        return true;
                    }

                    break;
                }
                default:
                    break;
            }

            return false;
        }
        #endregion

        #region Private Properties
        private readonly GuiManager m_guiManager = GuiManager.Instance;
        #endregion

        #region Private Methods

        /// <summary>
        /// Mouse messages only signal activity; returning false lets the click or wheel go on to
        /// its target.
        /// </summary>
        private bool ProcessMouseMsg_(ref System.Windows.Forms.Message msg)
        {
            m_inputActiveEvent.Raise(this, null);
            return false;
        }

        //Returns true if the message was handled
        private bool ProcessKeyboardMsg_(ref System.Windows.Forms.Message msg)
        {
            // Every key message counts as user activity, even one that ends up handled by a
            // focused control.
            m_inputActiveEvent.Raise(this, null);
            // For key messages WParam carries the Windows virtual-key code, which KeyInterop maps
            // to a WPF Key.
            int virtualKeyCode = (int)msg.WParam;

            Key key = KeyInterop.KeyFromVirtualKey(virtualKeyCode);
            ModifierKeys modifiers = Keyboard.Modifiers;

            IntPtr hwnd = User32.GetFocus();
            IInputElement element = Keyboard.FocusedElement;

            //Try to minimize calls to FocusControlHandlesKeyboard_, which is slow due to having to query class names
            if ((m_lastHwnd != hwnd) || (m_lastElement != element) || (m_lastKey != key) || (m_lastModiers != modifiers))
            {
                m_lastHwnd = hwnd;
                m_lastElement = element;
                m_lastKey = key;
                m_lastModiers = modifiers;
                // The check runs again only when the focused window, the focused element, the key
                // or the modifiers change, so holding a key repeats the cached answer.
                m_bLastHwndHandlesKeyboard = FocusControlHandlesKeyboard_(hwnd, element, key, modifiers);
            }

            // None is kept when a focused control owns the keyboard, so no shortcut in
            // HandleKeyEventHelper_ matches; key-up messages are looked up as KeyUp.
            KeyEventType type = KeyEventType.None;

            if (m_bLastHwndHandlesKeyboard == false)
            {
                if (msg.Msg == Win32.Constants.WM_KEYDOWN || msg.Msg == Win32.Constants.WM_SYSKEYDOWN)
                {
                    //bit 30 holds the previous key state
                    if (((int)msg.LParam & 0x40000000) != 0)
                    {
                        type = KeyEventType.Repeat;
                    }
                    else
                    {
                        type = KeyEventType.KeyDown;
                    }
                }
                else
                {
                    // Both WM_KEYUP and WM_SYSKEYUP end up here.
                    type = KeyEventType.KeyUp;
                }
            }

            return HandleKeyEventHelper_(m_bLastHwndHandlesKeyboard, key, modifiers, type);
        }//ProcessKeyboardMsg_()

        /// <summary>
        /// Returns true when a registered action ran, which tells ProcessMsg the message was
        /// consumed.
        /// </summary>
        private bool HandleKeyEventHelper_(bool lastHwndHandlesKeyboard, Key key, ModifierKeys modifiers, KeyEventType type)
        {
            // The Divide+Add and Divide+Subtract chords are tested before the focus check, so they
            // fire even when a text box owns the keyboard. Divide must be held (Repeat) while the
            // second key goes down, and any foreground popup that handles input is sent Back
            // first.
            if (Keyboard.IsKeyDown(Key.Divide) && Keyboard.IsKeyDown(Key.Add))
            {
                CloseInputPopup_();
                return HandleKeyEvent_(new Shortcut(Key.Divide, Key.Add, KeyEventType.Repeat, KeyEventType.KeyDown));
            }

            if (Keyboard.IsKeyDown(Key.Divide) && Keyboard.IsKeyDown(Key.Subtract))
            {
                CloseInputPopup_();
                return HandleKeyEvent_(new Shortcut(Key.Divide, Key.Subtract, KeyEventType.Repeat, KeyEventType.KeyDown));
            }

            if (lastHwndHandlesKeyboard == false)
            {
                //We didn't handle this keydown, so decode it to an action and maybe execute a command
                if (HandleKeyEvent_(new Shortcut(key, modifiers, type)))
                {
                    return true;
                }
            }

            return false;
        } //HandleKeyEventHelper_()

        /// <summary>
        /// Raises InputActive when the cursor moves while a window of this process is in the
        /// foreground. It does nothing unless ShowSettingsOnMouseMove is enabled.
        /// </summary>
        private void OnSecondTimerTick_(object sender, EventArgs e)
        {
            if (GuiManager.Instance.ClientSettingsManager.ShowSettingsOnMouseMove == false)
            {
                return;
            }

            var hwnd = User32.GetForegroundWindow();
            if (hwnd == IntPtr.Zero)
            {
                m_lastFocusedHwnd = IntPtr.Zero;
                m_bLastFocusedHwndInProcess = false;
            }
            else if (hwnd != m_lastFocusedHwnd)
            {
                // Ownership is looked up only when the foreground window changes; the result is
                // kept in m_bLastFocusedHwndInProcess for later ticks.
                User32.GetWindowThreadProcessId(hwnd, out uint processId);
                m_bLastFocusedHwndInProcess = (processId == m_processId);
                m_lastFocusedHwnd = hwnd;
            }

            if (m_bLastFocusedHwndInProcess)
            {
                System.Drawing.Point pt = System.Windows.Forms.Cursor.Position;
                if (m_lastMouseLocation != pt)
                {
                    m_inputActiveEvent.Raise(this, null);
                    m_lastMouseLocation = pt;
                }
            }
        }

        /// <summary>
        /// Returns true when the focused control should keep the key and the input manager should
        /// not act on it. The checks run in order: windows outside the view window keep keys,
        /// function keys and Alt or Ctrl chords go to the manager, text-entry controls keep the
        /// rest, then per-key rules follow. For example, Ctrl+C in a WPF TextBox passes the
        /// modifier test because the key is C, then returns true at the TextBox check.
        /// </summary>
        private bool FocusControlHandlesKeyboard_(IntPtr hwnd, IInputElement element, Key key, ModifierKeys modifiers)
        {
            if (hwnd == IntPtr.Zero)
            {
                return false;
            }

            // Keys pressed while focus is in a window that is not part of the view window are
            // never turned into shortcuts.
            if (GuiManager.Instance.IsWindowInViewWindow(hwnd) == false)
            {
                return true;
            }

            //function keys must always be handled by the input manager
            if(key >= Key.F1 && key <= Key.F24)
            {
                return false;
            }

            //I don't think I'll need Alt + key combo's so I'm going to always let the input manager handle all alt's
            if (modifiers.HasFlag(ModifierKeys.Alt) || (modifiers.HasFlag(ModifierKeys.Control) && key != Key.C && key != Key.V))
            {
                return false;
            }

            if (element is ChromiumWebBrowser)
            {
                return true;
            }

            if (element != null)
            {
                if (element is System.Windows.Controls.TextBox ||
                    element is System.Windows.Controls.PasswordBox ||
                    element is GuiClr.Controls.TimePicker ||
                    element is GuiClr.Controls.TimePickerEditableLabel ||
                    element is CefSharp.Wpf.ChromiumWebBrowser)
                {
                    return true;
                }
            }

            //Try to determine the hwnd type in a couple different ways
            System.Windows.Forms.Control ctl = System.Windows.Forms.Control.FromHandle(hwnd);
            
            // The Win32 class name covers native edit controls that Control.FromHandle does not
            // know.
            var sb = new StringBuilder(128);
            User32.GetClassName(hwnd, sb, sb.Capacity);
            string sClassName = sb.ToString();

            if (ctl != null && ctl is System.Windows.Forms.TextBox)
            {
                return true;
            }
            else if(sClassName == "Edit")
            {
                return true;
            }

            // Copy and paste reach this point only when no text control has focus, so the manager
            // takes them.
            if(modifiers.HasFlag(ModifierKeys.Control))
            {
                if(key == Key.C || key == Key.V)
                {
                    return false;
                }
            }

            switch (key)
            {
                // Delete stays with a focused list item or check box; in every other case it goes
                // to the manager.
                case Key.Delete:
                    if (element != null)
                    {
                        if (element is System.Windows.Controls.ListViewItem ||
                    element is System.Windows.Controls.CheckBox)
                        {
                            return true;
                        }
                    }
                    return false;
                case Key.Space:
                case Key.Multiply:
                case Key.Divide:
                    return false; //these keys must always be handled by the input manager.
                // This branch covers every key not listed above. Focused lists, trees and check
                // boxes keep the key, and so do the listed WinForms controls; when no WinForms
                // control matches, the manager gets the key.
                default:
                    if (modifiers.HasFlag(ModifierKeys.Shift) &&
                        new[] { Key.Left, Key.Right }.Contains(key))
                    {
                        return false;//We always need shift-left and shift-right.
                    }

                    if (element != null)
                    {
                        if (element is System.Windows.Controls.ListView ||
                            element is System.Windows.Controls.TreeViewItem ||
                            element is System.Windows.Controls.ListViewItem ||
                            element is System.Windows.Controls.CheckBox ||
                            element is VirtualizedTreeView
                            )
                        {
                            return true; //input manager will not handle arrow keys if a treeview or listview is focused.
                        }
                    }

                    if (ctl == null)
                    {
                        return false; // don't want program crash
                    }

                    if (ctl is System.Windows.Forms.ComboBox ||
                        ctl is System.Windows.Forms.DateTimePicker ||
                        ctl is System.Windows.Forms.TreeView ||
                        ctl is System.Windows.Forms.ListView ||
                        ctl is TrackBar ||
                        ctl is GuiClr.Base.Controls.IPAddress ||
                        ctl is GuiClr.Base.Controls.TimePicker ||
                        ctl.GetType().IsGenericType && (ctl.GetType().GetGenericTypeDefinition() == typeof(GuiClr.Base.Controls.ListView<>))
                        )
                    {
                        return true; //the input manager will not handle the arrow keys of these controls are focused.
                    }

                    return false;
            }//switch (key)
        }//FocusControlHandlesKeyboard_()

        //Returns true if key event recognized
        private bool HandleKeyEvent_(Shortcut shortcut)
        {
            if (m_keyMap.TryGetValue(shortcut, out InputAction action))
            {
                if (action.CanExecute())
                {
                    action.Execute();
                    return true;
                }
            }

            return false;
        }//HandleKeyEvent_()

        private void OnPlayPauseChanged_(bool bPaused)
        {
            // The PlayPause light is on while playing, so the paused flag is inverted.
            m_inputVC.SetInputFeedback(InputFeedback.PlayPause, !bPaused);
        }

        /// <summary>
        /// The enum range InIncreaseValue..InXboxKey_Start marks navigation actions, and anything
        /// else except None counts as a command. If both inputs fall in the same class, the
        /// secondary one wins. When the foreground form consumes the navigation action, the command
        /// is skipped, and Bonsai clients never execute commands.
        /// </summary>
        private void OnInputAction_(GuiClr.App.InputActionType primary, GuiClr.App.InputActionType secondary)
        {
            GuiClr.App.InputActionType commandAction = InputActionType.None;
            GuiClr.App.InputActionType navigationAction = InputActionType.None;
            if ((primary >= InputActionType.InIncreaseValue) && (primary <= InputActionType.InXboxKey_Start))
            {
                navigationAction = primary;
            }
            else if (primary != InputActionType.None)
            {
                commandAction = primary;
            }

            if ((secondary >= InputActionType.InIncreaseValue) && (secondary <= InputActionType.InXboxKey_Start))
            {
                navigationAction = secondary;
            }
            else if (secondary != InputActionType.None)
            {
                commandAction = secondary;
            }

            if (navigationAction != InputActionType.None)
            {
                if (PreProcessInput_(navigationAction))
                {
                    return;
                }
            }

            if (commandAction != InputActionType.None)
            {
                if (GuiManager.Instance.TypeOfClient != ClientType.Bonsai)
                {
                    ExecuteAction_(commandAction);
                }
            }
        }

        private System.Windows.Forms.Form GetTopChildForm_()
        {
            return null;
        }

        //Returns true if input should be ignored
        private bool PreProcessInput_(InputActionType action)
        {
            _ = GuiManager.Instance;
            int bWindowActive = 0;

            IntPtr hwnd = IntPtr.Zero;

            if (0 == bWindowActive)
            {
                hwnd = User32.GetForegroundWindow();
            }

            if (hwnd == IntPtr.Zero)
            {
                var childForm = GetTopChildForm_();
                if (childForm != null)
                {
                    hwnd = childForm.Handle;
                }
            }

            if (hwnd == IntPtr.Zero)
            {
                return false;
            }
            var ctl = System.Windows.Forms.Control.FromHandle(hwnd);
            if (ctl != null)
            {
                if (ctl is IInputActionHandler handler)
                {
                    // Action types without a matching InputAction_t stay None and are not passed
                    // to the handler.
                    var forms_action = InputAction_t.None;
                    switch (action)
                    {
                        case InputActionType.InXboxKey_Back:
                            forms_action = InputAction_t.InXboxBack;
                            break;
                        case InputActionType.InXboxKey_Start:
                            forms_action = InputAction_t.InXboxStart;
                            break;
                        case InputActionType.InIncreaseValue:
                            forms_action = InputAction_t.InIncreaseValue;
                            break;
                        case InputActionType.InDecreaseValue:
                            forms_action = InputAction_t.InDecreaseValue;
                            break;
                        case InputActionType.InIncreaseValueSlow:
                            forms_action = InputAction_t.InIncreaseValueSlow;
                            break;
                        case InputActionType.InDecreaseValueSlow:
                            forms_action = InputAction_t.InDecreaseValueSlow;
                            break;
                        case InputActionType.InNextField:
                            forms_action = InputAction_t.InNextField;
                            break;
                        case InputActionType.InPreviousField:
                            forms_action = InputAction_t.InPreviousField;
                            break;
                        case InputActionType.InPreviousPage:
                            forms_action = InputAction_t.InPreviousPage;
                            break;
                        case InputActionType.InNextPage:
                            forms_action = InputAction_t.InNextPage;
                            break;
                        case InputActionType.InIncreaseValueMedium:
                            forms_action = InputAction_t.InIncreaseValueMedium;
                            break;
                        case InputActionType.InDecreaseValueMedium:
                            forms_action = InputAction_t.InDecreaseValueMedium;
                            break;
                    }

                    if (forms_action != InputAction_t.None)
                    {
                        if (handler.ProcessInput(forms_action))
                        {
                            return true;
                        }
                    }
                }//if(ctl is IInputActionHandler)

                if (ctl is System.Windows.Forms.Form form)
                {
                    //User Defaults - get form buttons for input manager

                    switch (action)
                    {
                        case InputActionType.InXboxKey_Back:
                        {
                            var btn = form.CancelButton;
                            if (btn != null)
                            {
                                btn.PerformClick();
                                return true;
                            }
                        }

                            break;

                        case InputActionType.InXboxKey_Start:
                        {
                            var btn = form.AcceptButton;
                            if (btn != null)
                            {
                                btn.PerformClick();
                                return true;
                            }
                        }

                            break;

                        default:
                        {
                        }

                            break;
                    }

                    return false;
                }//if(ctl is Form)
            }
            else
            {
                switch (action)
                {
                    case InputActionType.InXboxKey_Back:
                    {
                        // EndDialog result 2 is the standard IDCANCEL code and 1, below, is IDOK,
                        // so Back cancels a native dialog and Start confirms it.
                        if (User32.EndDialog(hwnd, new IntPtr(2)))
                        {
                            return true;
                        }
                    }

                        break;

                    case InputActionType.InXboxKey_Start:
                    {
                        if (User32.EndDialog(hwnd, new IntPtr(1)))
                        {
                            return true;
                        }
                    }

                        break;

                    default:
                    {
                    }

                        break;
                }

                return false;

            }//if(ctl == null)
            return false;
        }//PreProcessInput_()

        /// <summary>
        /// Unlike the keyboard path, controller commands run without a CanExecute check. Action
        /// types that are not registered are ignored.
        /// </summary>
        private void ExecuteAction_(InputActionType actionType)
        {
            if (m_inputMap.TryGetValue(actionType, out InputAction action))
            {
                //we can assume that we want to ESCAPE the vip.
                if (action.ActionType == InputActionType.InTrigger_Left ||
                    action.ActionType == InputActionType.InTrigger_Right)
                {
                    CloseInputPopup_();
                }

                action.Execute();
            }
        }

        /// <summary>
        /// Sends a Back action to the foreground window if it is a WinForms control that implements
        /// IInputActionHandler; other windows are left alone.
        /// </summary>
        private void CloseInputPopup_()
        {
            IntPtr hwnd = IntPtr.Zero;

            hwnd = User32.GetForegroundWindow();

            if (hwnd == IntPtr.Zero)
            {
                return;
            }
            var ctl = System.Windows.Forms.Control.FromHandle(hwnd);

            if (ctl == null)
            {
                return;
            }
            if (ctl is not IInputActionHandler handler)
            {
                return;
            }
            handler.ProcessInput(InputAction_t.InXboxBack);
        }//CloseInputPopup_()

        //Sets the live stream in main window if it's not already in trim 
        private void SetPlaybackLatestTime_()
        {
            if (m_activeWindow == null)
            {
                return;
            }

            if (m_activeTab == null)
            {
                return;
            }

            if (m_activeTab is not GuiClr.App.ViewPanel)
            {
                return;
            }

            if (m_activeTab.HasPlayback == false)
            {
                return;
            }

            var panel = m_activeTab as GuiClr.App.ViewPanel;

            var mode = panel.ViewMode;
            var playback = m_activeTab.Playback;

            if (mode == StreamMode.CloseCall)
            {
                return;
            }

            DateTime now = DateTime.MinValue;
            //Here we check if the playback currenttime is set to min value in order not to mess up joystick on controller in live view
            if (now <= playback.Range.StartTime)
            {
                now = DateTime.UtcNow;
            }

            var timeBehind = now.Subtract(new TimeSpan(0, 0, 30));
            m_activeTab.Playback.SetCurrentTime(timeBehind, SetTimeType.Manual, false);
            playback.View = new TimeRange(now.Subtract(new TimeSpan(0, 5, 0)), now);
            panel.ViewMode = StreamMode.CloseCall;
        }//SetPlaybackLatestTime_()

        /// <summary>
        /// A repeated velocity is ignored, and the Play privilege is required. A velocity of zero
        /// stops the timer. A velocity below the threshold while the tab is in NearLive mode is
        /// logged and dropped, but it is still stored, so sending the same value again does
        /// nothing. Otherwise the panel is moved into CloseCall and the timer started.
        /// </summary>
        private void OnPlayback_(float velocity)
        {
            if (m_playbackVelocity == velocity)
            {
                return;
            }

            //We can't allow step back unless our permissions are correct!
            if (m_guiManager.PermissionsManager.IsAllowed(Privilege.Play) == false)
            {
                return;
            }

            m_playbackVelocity = velocity;

            if (velocity == 0.0f)
            {
                m_playbackTimer.IsEnabled = false;
            }
            else
            {
                //Don't start the playback timer if the velocity is below our threshold and we are in live mode
                if (Math.Abs(velocity) < m_velocityThreshold)
                {
                    var viewPanel = m_activeTab as IViewPanel;
                    if (viewPanel != null && viewPanel.ViewMode == StreamMode.NearLive)
                    {
                        m_logger?.Info("Joystick velocity not enough: {0} Expected: {1}", velocity, m_velocityThreshold);
                        return;
                    }
                }
                SetPlaybackLatestTime_();
                m_playbackTimer.IsEnabled = true;
            }
        }//OnPlayback_()

        /// <summary>
        /// Each 70 ms tick moves the current time by a fraction of the visible range. The fraction
        /// is velocity² × 0.05 and takes its sign from the velocity. With a 5-minute view and
        /// velocity 0.5 that is 0.0125 × 300 s = 3.75 s per tick, about 53.6 s per second; at
        /// velocity 1.0 it is 15 s per tick. If the panel is not in CloseCall, the tick switches it
        /// there and jumps to the current time.
        /// </summary>
        private void OnPlaybackTimerTick_(object sender, EventArgs e)
        {
            if (m_activeTab == null)
            {
                return;
            }
            if (m_activeTab is not ViewPanel)
            {
                return;
            }

            var panel = m_activeTab as ViewPanel;
            if (panel.ViewMode == StreamMode.CloseCall && m_playback != null)
            {
                TimeRange range = m_activeTab.Playback.View;

                //get the view's timespan
                TimeSpan viewDuration = range.EndTime - range.StartTime;

                //add a timespan representing the velocity to the current time
                DateTime t = m_playback.CurrentTime;
                // Squaring gives finer control near the centre of the stick but loses the sign,
                // which is why the step is negated below for negative velocity.
                var velFactor = Math.Pow(m_playbackVelocity, 2.0) * 0.05;
                var ticksToAdd = (long)(viewDuration.Ticks * velFactor);
                if (m_playbackVelocity < 0.0f)
                {
                    ticksToAdd *= -1;
                }

                t += new TimeSpan(ticksToAdd);
                m_playback.SetCurrentTime(t, SetTimeType.Manual, true);
            }
            else
            {
                panel.ViewMode = StreamMode.CloseCall;
                m_activeTab.Playback.SetCurrentTime(DateTime.Now, SetTimeType.Manual, true);
            }
        }//OnPlaybackTimerTick_()

        /// <summary>
        /// One frame step back is 1.5% of the visible range; a 5-minute view moves 4.5 s.
        /// </summary>
        private void OnStepBack_()
        {
            TimelineStep_(-0.015);
        }//OnStepBack_()

        private void OnStepForward_()
        {
            TimelineStep_(0.015);
        }
        private void OnStartConsole_()
        {
            GuiManager.Instance.StartClientConsole();
        }

        private void OnCollectGarbage_()
        {
            EagleCs.MiscOps.ForceGarbageCollection();
        }

        /// <summary>
        /// Requires an active tab with playback and the Play privilege. A live panel is first put
        /// into CloseCall, which gives it a 5-minute view. The current time is then moved by factor
        /// × view duration. It reads the time from m_playback, the playback tracked by
        /// OnActivePanelPlayback_.
        /// </summary>
        private void TimelineStep_(double factor)
        {

            if (m_activeTab == null)
            {
                return;
            }

            if (m_activeTab.HasPlayback == false)
            {
                return;
            }

            //We can't allow step back unless our permissions are correct!
            if (m_guiManager.PermissionsManager.IsAllowed(Privilege.Play) == false)
            {
                return;
            }

            SetPlaybackLatestTime_();

            TimeRange range = m_activeTab.Playback.View;
            DateTime t = m_playback.CurrentTime;

            //get the view's timespan
            TimeSpan viewDuration = range.EndTime - range.StartTime;

            //set up a new timespan that is the given fraction of the view timespan
            TimeSpan spanToMove = new TimeSpan((long)(viewDuration.Ticks * factor));

            t += spanToMove;

            m_playback.SetCurrentTime(t, SetTimeType.Manual, true);
        }//TimelineStep_()

        /// <summary>
        /// Moves the three window handlers from the old active window to the new one. It then
        /// replays each handler so the tab tracking and the FullScreen and Slideshow lights match
        /// the new window.
        /// </summary>
        private void OnActiveWindowChanged_()
        {
            // Clearing the cached element makes the next key message redo the focus check whenever
            // some element has focus.
            m_lastElement = null;

            if (m_activeWindow != null)
            {
                m_activeWindow.FocusedPanelChanged -= OnActivePanelChanged_;
                m_activeWindow.FullScreenChanged -= OnFullScreenChanged_;
                m_activeWindow.CycleViewPanelsChanged -= OnCycleViewPanelsChanged_;
            }

            m_activeWindow = GuiManager.Instance.ActiveWindow;

            if (m_activeWindow != null)
            {
                m_activeWindow.FocusedPanelChanged += OnActivePanelChanged_;
                m_activeWindow.FullScreenChanged += OnFullScreenChanged_;
                m_activeWindow.CycleViewPanelsChanged += OnCycleViewPanelsChanged_;
            }

            OnActivePanelChanged_();
            OnFullScreenChanged_();
            OnCycleViewPanelsChanged_();
        }//OnActiveWindowChanged_()

        /// <summary>
        /// Follows the active window's focused tab. If the new tab already has playback it is
        /// picked up at once; if not, the manager waits for HasPlaybackChanged. A ViewPanel's view
        /// mode is pushed as feedback, and any other tab clears the live and trim lights through
        /// StreamMode.Unknown.
        /// </summary>
        private void OnActivePanelChanged_()
        {
            m_lastElement = null;

            ITabPanel newActiveTab = null;
            if (m_activeWindow != null)
            {
                newActiveTab = m_activeWindow.FocusedPanel;
            }

            if (newActiveTab is ViewPanel)
            {
                (newActiveTab as ViewPanel).ViewModeChanged -= OnViewModeChanged_;
            }

            if (newActiveTab == m_activeTab)
            {
                return;
            }

            if (m_activeTab != null)
            {
                m_activeTab.HasPlaybackChanged -= OnActivePanelPlayback_;
            }

            m_activeTab = newActiveTab;
            if (m_activeTab == null)
            {
                m_playback = null;
            }
            else
            {
                if (m_activeTab.HasPlayback)
                {
                    OnActivePanelPlayback_();
                }
                else
                {
                    m_activeTab.HasPlaybackChanged += OnActivePanelPlayback_;
                }
            }

            if (newActiveTab is ViewPanel)
            {
                (newActiveTab as ViewPanel).ViewModeChanged += OnViewModeChanged_;

                OnViewModeChanged_((newActiveTab as ViewPanel).ViewMode);
            }
            else
            {
                OnViewModeChanged_(StreamMode.Unknown);
            }
        }//OnActivePanelChanged_()

        /// <summary>
        /// LiveView is lit for NearLive and TrimMode for CloseCall; other modes turn both off.
        /// </summary>
        private void OnViewModeChanged_(StreamMode viewMode)
        {
            m_lastElement = null;
            m_inputVC.SetInputFeedback(InputFeedback.LiveView, viewMode == StreamMode.NearLive);
            m_inputVC.SetInputFeedback(InputFeedback.TrimMode, viewMode == StreamMode.CloseCall);
        }//OnViewModeChanged_()

        private void OnFullScreenChanged_()
        {
            if (m_activeWindow != null)
            {
                m_inputVC.SetInputFeedback(InputFeedback.FullScreen, m_activeWindow.FullScreen);
            }
        }//OnFullScreenChanged_()

        private void OnCycleViewPanelsChanged_()
        {
            if (m_activeWindow != null)
            {
                m_inputVC.SetInputFeedback(InputFeedback.Slideshow, m_activeWindow.CycleViewPanels);
            }
        }//OnCycleViewPanelsChanged_()

        /// <summary>
        /// Swaps the PlayPauseChanged subscription to the tab's current playback and refreshes the
        /// PlayPause light. A missing playback counts as paused, so the light turns off. Tabs
        /// without playback, or with the same playback as before, change nothing.
        /// </summary>
        private void OnActivePanelPlayback_()
        {
            //This function is called when the user switches view panels, and when the HasPlaybackChanged event is raised
            if (m_activeTab == null)
            {
                return;
            }

            if (m_activeTab.HasPlayback == false)
            {
                return;
            }

            IPlayback playback = m_activeTab.Playback;
            if (playback == m_playback)
            {
                return;
            }

            if (m_playback != null)
            {
                m_playback.PlayPauseChanged -= OnPlayPauseChanged_;
            }

            //Store the playback and wait for it to raise a PlayPause event so we can set the InputVC feedback on the PlayPause if it has changed
            m_playback = playback;

            if (m_playback != null)
            {
                m_playback.PlayPauseChanged += OnPlayPauseChanged_;
            }

            OnPlayPauseChanged_(m_playback == null || m_playback.Paused);
        }//OnActivePanelPlayback_()

        private void OnZoomStateChanged_(ZoomState_t oldState, ZoomState_t newState)
        {
            m_inputVC.SetInputFeedback(InputFeedback.PanZoom, newState == ZoomState_t.PanZoom);
        }

        /// <summary>
        /// Moves the maximize handler, and the audio, recording and alarm handlers of image panels,
        /// to the newly selected child panel, then pushes its state. Any other panel, or none,
        /// turns those three lights off. SingleView is updated only when a panel is selected.
        /// </summary>
        private void OnSelectedChildPanelChanged_(IChildPanel panel)
        {
            m_lastElement = null;

            if (panel == m_activePanel)
            {
                return;
            }

            if (m_activePanel != null)
            {
                m_activePanel.IsMaximizedChanged -= OnChildPanelIsMaximizedChanged_;
                if (m_activePanel is ImagePanel.ImagePanel)
                {
                    ImagePanel.ImagePanel p = m_activePanel as ImagePanel.ImagePanel;
                    p.AudioInputEnabledChanged -= OnAudioInputEnabledChanged_;
                    p.RecordingModeChanged -= OnRecordingModeChanged_;
                    p.HasAlarmChanged -= OnHasAlarmChanged_;
                }
            }

            m_activePanel = panel;
            if (m_activePanel != null)
            {
                m_activePanel.IsMaximizedChanged += OnChildPanelIsMaximizedChanged_;
                if (m_activePanel is ImagePanel.ImagePanel)
                {
                    ImagePanel.ImagePanel p = m_activePanel as ImagePanel.ImagePanel;
                    p.AudioInputEnabledChanged += OnAudioInputEnabledChanged_;
                    p.RecordingModeChanged += OnRecordingModeChanged_;
                    p.HasAlarmChanged += OnHasAlarmChanged_;
                    OnAudioInputEnabledChanged_(p.AudioInputEnabled);
                    OnRecordingModeChanged_(p.RecordingMode);
                    OnHasAlarmChanged_(p.HasAlarm);
                }
                else
                {
                    OnAudioInputEnabledChanged_(false);
                    OnRecordingModeChanged_(RecordingMode.NoRecording);
                    OnHasAlarmChanged_(false);
                }
            }
            else
            {
                OnAudioInputEnabledChanged_(false);
                OnRecordingModeChanged_(RecordingMode.NoRecording);
                OnHasAlarmChanged_(false);
            }

            OnChildPanelIsMaximizedChanged_(m_activePanel);
        }

        private void OnHasAlarmChanged_(bool hasAlarm)
        {
            m_inputVC.SetInputFeedback(InputFeedback.Alarm, hasAlarm);
        }

        private void OnRecordingModeChanged_(RecordingMode recordingMode)
        {
            // Only ForceRecord turns the recording light on; every other mode leaves it off.
            m_inputVC.SetInputFeedback(InputFeedback.Recording, recordingMode == RecordingMode.ForceRecord);
        }

        private void OnAudioInputEnabledChanged_(bool isAudioInputEnabled)
        {
            m_inputVC.SetInputFeedback(InputFeedback.AudioOutput, isAudioInputEnabled);
        }

        private void OnChildPanelIsMaximizedChanged_(IChildPanel panel)
        {
            if (panel != null)
            {
                m_inputVC.SetInputFeedback(InputFeedback.SingleView, panel.IsMaximized);
            }
        }
        #endregion

        #region Event for other classes
        /// <summary>
        /// Subscribers are notified on every keyboard or mouse message passed to ProcessMsg and on
        /// cursor movement seen by the 200 ms timer; add and remove forward to m_inputActiveEvent.
        /// </summary>
        public event EventHandler InputActive
        {
            add
            {
                m_inputActiveEvent.Add(value);
            }

            remove
            {
                m_inputActiveEvent.Remove(value);
            }
        }
        #endregion
    }//InputManager
    #endregion
}
