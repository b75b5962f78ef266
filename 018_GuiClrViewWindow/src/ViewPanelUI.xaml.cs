/*
 * Defines the code-behind for the ViewPanelUI user control and a set of InputAction subclasses
 * that bind keyboard shortcuts to window, tab, child-panel, layout, stream-mode, saved-view and
 * macro commands. Each action keeps at most a direction, an index or popup state from
 * construction. It reads the live state (active window, selection, catalog, permissions) from
 * GuiManager.Instance when Execute runs, and most actions skip their work when the needed window
 * or panel is absent. Navigation actions copy the relevant sequence to a list, find the current
 * item and wrap around at either end. OpenSavedView and RunMacro work in two steps: Execute opens
 * an InputPopupForm, and a result handler acts later on the number typed into it.
 * ViewWindowActions.Register creates one instance per shortcut and registers it with the input
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using GuiClr.Res;
using System.Linq;
using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.SavedViews;
using GuiClr.Controls;
using GuiClr.Utils;
using GuiClr.Maps;
using CefSharp.Wpf;

namespace GuiClr.ViewWindow
{
    public partial class ViewPanelUI : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// InitializeComponent builds the element tree declared in the XAML markup, and it must run
        /// before any named element of the control is used.
        /// </summary>
        public ViewPanelUI()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// SelectAdjacentWindow InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SelectAdjacentWindowAction : InputAction
    {
        /// <summary>
        /// Direction chosen at construction: true moves to the following window in ViewWindows
        /// order, false to the preceding one.
        /// </summary>
        private bool m_bNext;

        public SelectAdjacentWindowAction(bool bNext)
        {
            m_bNext = bNext;
            // The direction also picks which of the two action types this instance reports, so one
            // class serves two registered actions; no KeyShortcut is assigned here.
            ActionType = (m_bNext) ? InputActionType.SelectAdjacentWindowNext : InputActionType.SelectAdjacentWindowPrev;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IViewWindow aw = manager.ActiveWindow;
            // The window sequence is copied into a list so that IndexOf and index access work on
            // one fixed order during this call.
            var windows = manager.ViewWindows.ToList();
            // The value -1 stays when there is no active window, and that sends control to the
            // main-window fallback below.
            int activeIdx = -1;
            if(aw != null)
            {
                activeIdx = windows.IndexOf(aw);
            }

            // if no active window or error, goto main window
            if (activeIdx < 0 || activeIdx >= windows.Count)
            {
                // This fallback also covers an active window that is not in ViewWindows, because
                // IndexOf then returns -1.
                manager.MainViewWindow.ShowAndActivate();
            }
            else // select adjacent window
            { 
                int idx = 0;
                if(m_bNext)
                {
                    // Wraps forward: with 3 windows and the active one at index 2, next gives 0;
                    // otherwise the result is index + 1.
                    idx = (activeIdx == windows.Count - 1) ?  0 : activeIdx + 1;
                }
                else 
                { 
                    // Wraps backward: from index 0 with 3 windows, previous gives index 2.
                    idx = (activeIdx == 0) ? windows.Count-1 : activeIdx - 1;
                }

                windows[idx].ShowAndActivate();
            }
        }
    }

    /// <summary>
    /// SelectAdjacentTab InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SelectAdjacentTabAction : InputAction
    {
        private bool m_bNext;

        public SelectAdjacentTabAction(bool bNext)
        {
            m_bNext = bNext;
            // Ctrl+Tab moves forward and Ctrl+Shift+Tab moves backward through the tab panels of
            // the active window.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.Tab, (m_bNext) ? System.Windows.Input.ModifierKeys.Control : (System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift));
            ActionType = (m_bNext) ? InputActionType.SelectAdjacentTabNext : InputActionType.SelectAdjacentTabPrev;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            var aw = manager.ActiveWindow;

            if (aw == null)
                return;

            // TabPanels is copied to a list so the focused panel's position can be looked up and
            // its neighbours indexed.
            var viewMax = aw.TabPanels.ToList();

            // IndexOf returns -1 when FocusedPanel is null or is not among the tab panels.
            int activeIdx = viewMax.IndexOf(aw.FocusedPanel);
            
            if (activeIdx < 0)
            {
                // When no focused tab is recognised, the first tab gets focus instead of a
                // neighbour.
                activeIdx = 0;
            }
            else // select adjacent view panel
            {
                if (m_bNext)
                {
                    // Forward wrap: with 4 tabs and focus at index 3, next gives index 0.
                    activeIdx = (activeIdx == viewMax.Count - 1) ? 0 : activeIdx + 1;
                }
                else
                {
                    // Backward wrap: from tab 0 with 4 tabs, previous gives index 3.
                    activeIdx = (activeIdx == 0) ? viewMax.Count - 1 : activeIdx - 1;
                }
            }

            // Assigning FocusedPanel is the only step that switches the tab; no other call is
            // made.
            aw.FocusedPanel = viewMax[activeIdx];
        }
    }

    /// <summary>
    /// SelectTabIndex InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SelectTabIndexAction : InputAction
    {
        /// <summary>
        /// Zero-based position of the tab that this shortcut selects.
        /// </summary>
        private uint m_index;

        public SelectTabIndexAction(uint index)
        {
            // The digit key is D0 plus (index + 1) % 10, so index 0 gives Ctrl+1, index 8 gives
            // Ctrl+9, and index 9 wraps to Ctrl+0, which follows the order of the number row.
            KeyShortcut = new Shortcut((System.Windows.Input.Key)((int)System.Windows.Input.Key.D0 + (int)((index + 1) % 10)), System.Windows.Input.ModifierKeys.Control);
            m_index = index;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IViewWindow aw = manager.ActiveWindow;
            if (aw == null)
                return;
            var viewMax = aw.TabPanels.ToList();

            // Indices past the end do nothing: with 3 tabs, index 4 (Ctrl+5) is ignored.
            if (viewMax.Count > m_index)
            {
                aw.FocusedPanel = viewMax[(int)m_index];
            }
        }
    }

    /// <summary>
    /// SelectAdjacentChildPanel InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SelectAdjacentChildPanelAction : InputAction
    {
        private bool m_bNext;

        public SelectAdjacentChildPanelAction(bool bNext)
        {
            m_bNext = bNext;
            // Plain Tab moves forward and Shift+Tab moves backward among child panels.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.Tab, (m_bNext) ? System.Windows.Input.ModifierKeys.None : System.Windows.Input.ModifierKeys.Shift);
            ActionType = (m_bNext) ? InputActionType.SelectAdjacentChildPanelNext : InputActionType.SelectAdjacentChildPanelPrev;
            m_bNext = bNext;
        }

        /// <summary>
        /// The action is not offered while a WebPanelUI holds the selection; in every other case
        /// the base class decides.
        /// </summary>
        public override bool CanExecute()
        {
            if (GuiManager.Instance.SelectionManager.SelectedPanel is GuiClr.ViewWindow.WebPanelUI)
            {
                return false;
            }
            return base.CanExecute();
        }
        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IChildPanel child = manager.SelectionManager.SelectedPanel;
            IEnumerable<IViewWindow> windows = manager.ViewWindows;
            if (child != null)
            {
                // The current selection only counts if it sits in its window's focused view panel
                // and that window is not minimized; otherwise it is dropped, and the selection
                // restarts from a first child.
                if (child.ParentViewPanel == null
                    || child.ParentViewPanel.ParentViewWindow == null
                    || child.ParentViewPanel.ParentViewWindow.FocusedViewPanel != child.ParentViewPanel
                    || child.ParentViewPanel.ParentViewWindow.WindowState == System.Windows.WindowState.Minimized)
                {
                    child = null;
                }
            }


            if (child == null) // select first child panel
            {
                // The loop does not stop at the first match: every non-minimized window whose
                // focused view panel has a visible child gets that first child selected and is
                // activated, in ViewWindows order.
                foreach(IViewWindow window in windows)
                {
                    if (window.WindowState != WindowState.Minimized)
                    {
                        if(window.FocusedViewPanel != null)
                        {
                            IChildPanel firstChild = window.FocusedViewPanel.VisibleChildPanels.FirstOrDefault();
                            if(firstChild != null)
                            {
                                firstChild.SelectPanel();
                                window.ShowAndActivate();
                            }
                        }
                    }
                }
            }
            else // select adjacent child panel
            {
                IViewPanel  parent = child.ParentViewPanel;
                if (parent != null)
                {
                    IViewWindow ivw = parent.ParentViewWindow;
                    // Visible children are listed in order; the selected child may be hidden and
                    // so missing from this list.
                    List<IChildPanel> children = parent.VisibleChildPanels.ToList();
                    int id = children.IndexOf(child);
                    // If the selected child is not among the visible ones, the first visible child
                    // is chosen instead, provided any exist.
                    if (id == -1)
                    {
                        if (children.Count > 0)
                        {
                            children[0].SelectPanel();
                            if(ivw != null)
                            {
                                ivw.ShowAndActivate();
                            }
                        }
                    }
                    else
                    {
                        if (m_bNext)
                        {
                            // Forward wrap: with 3 visible children, index 2 goes to 0.
                            id = (id >= children.Count - 1) ? 0 : id + 1;
                        }
                        else
                        {
                            // Backward wrap: index 0 goes to the last index, children.Count - 1.
                            id = (id <= 0) ? children.Count - 1 : id - 1;
                        }

                        children[id].SelectPanel();
                        if (ivw != null)
                        {
                            ivw.ShowAndActivate();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// ToggleFocusPanel InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class ToggleFocusPanelAction : InputAction
    {
        public ToggleFocusPanelAction()
        {
            // Ctrl+E acts on whichever child panel the selection manager reports; the active
            // window is not checked.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.E, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.ToggleFocusPanel;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IChildPanel child = manager.SelectionManager.SelectedPanel;
            if(child != null)
            {
                child.ToggleFocus();
            }
        }
    }

    /// <summary>
    /// CloseChildPanel InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class CloseChildPanelAction : InputAction
    {
        public CloseChildPanelAction()
        {
            // Backspace with no modifier closes the selected child panel.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.Back);
            ActionType = InputActionType.CloseChildPanel;
        }

        /// <summary>
        /// Requires the CloseChildPanel capability, and returns false while a WebPanelUI is
        /// selected.
        /// </summary>
        public override bool CanExecute()
        {
            if (GuiManager.Instance.HasCap(AppCaps_t.CloseChildPanel))
            {
                if (GuiManager.Instance.SelectionManager.SelectedPanel is GuiClr.ViewWindow.WebPanelUI)
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        public override void Execute()
        {
            // The capability is checked again here, so Execute does nothing without it even when
            // it is called without CanExecute.
            if (!GuiManager.Instance.HasCap(AppCaps_t.CloseChildPanel))
            {
                return;
            }

            GuiManager manager = GuiManager.Instance;
            IChildPanel child = manager.SelectionManager.SelectedPanel;
            if (child != null)
            {
                child.Close();
            }
        }
    }

    /// <summary>
    /// CloseTabPanel InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class CloseTabPanelAction : InputAction
    {
        public CloseTabPanelAction()
        {
            // Ctrl+W closes the focused tab of the active window.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.W, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.CloseTabPanel;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IViewWindow window = manager.ActiveWindow;
            if (window != null)
            {
                // Ignored in full screen; only a panel that reports CanClose is closed.
                if (!window.FullScreen)
                {
                    if (window.FocusedPanel != null)
                    {
                        if(window.FocusedPanel.CanClose)
                        {
                            window.FocusedPanel.Close();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// ToggleFullScreenAction InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class ToggleFullScreenAction : InputAction
    {
        public ToggleFullScreenAction()
        {
            // F11 flips FullScreen on the active window; with no active window nothing happens.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.F11);
            ActionType = InputActionType.ToggleFullScreen;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IViewWindow window = manager.ActiveWindow;
            if (window != null)
            {
                window.FullScreen = !window.FullScreen;
            }
        }
    }

    /// <summary>
    /// SetViewLayoutIdx InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SetViewLayoutIdxAction : InputAction
    {
        /// <summary>
        /// Slot number passed to SavedLayoutsManager.GetLayout.
        /// </summary>
        private readonly byte  m_index;
        public SetViewLayoutIdxAction(byte index, InputActionType actionType)
        {

            // Indices 0–8 map to Alt+1 through Alt+9, and index 9 maps to Alt+0; for example,
            // index 2 gives D1 + 2 = D3. This relies on D0–D9 being consecutive WPF Key values.
            System.Windows.Input.Key key = (System.Windows.Input.Key)((index == 9) ? System.Windows.Input.Key.D0 : (System.Windows.Input.Key.D1 + index));
            KeyShortcut = new Shortcut(key, System.Windows.Input.ModifierKeys.Alt);
            ActionType = actionType;
            m_index = index;
        }

        public override void Execute()
        {
            // The layout is looked up before the window checks; a null result leaves the panel's
            // layout unchanged.
            var layout = GuiManager.Instance.SavedLayoutsManager.GetLayout(m_index);
            IViewWindow window = GuiManager.Instance.ActiveWindow;
            if(window != null && window.FocusedViewPanel != null)
            {
                if(layout != null)
                {
                    window.FocusedViewPanel.Layout = layout;
                }
            }
        }
    }

    /// <summary>
    /// Only the action type passed in is configured; no keyboard shortcut is assigned.
    /// </summary>
    internal class SetViewLayoutIdxJoystickAction : InputAction
    {
        public SetViewLayoutIdxJoystickAction(InputActionType actionType)
        {
            ActionType = actionType;
        }

        /// <summary>
        /// Applies the saved layout at the given slot to the active window's focused view panel,
        /// with no null checks, so both the window and the panel must exist when this runs.
        /// </summary>
        private void OnSelectLayoutForm_(byte index)
        {

            GuiManager.Instance.ActiveWindow.FocusedViewPanel.Layout = GuiManager.Instance.SavedLayoutsManager.GetLayout(index);
        }
    }

    /// <summary>
    /// SetViewLayoutNext_ InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SetViewLayoutAdjacentAction : InputAction
    {
        private bool m_bNext;
        public SetViewLayoutAdjacentAction(bool bNext)
        {
            // Alt+] steps to the next layout and Alt+[ to the previous one; the stepping itself is
            // done by SetLayoutToAdjacent.
            KeyShortcut = new Shortcut((bNext ? System.Windows.Input.Key.OemCloseBrackets : System.Windows.Input.Key.OemOpenBrackets), System.Windows.Input.ModifierKeys.Alt);
            ActionType =  (bNext) ? InputActionType.SetViewLayoutRight: InputActionType.SetViewLayoutLeft;
            m_bNext = bNext;
        }

        public override void Execute()
        {
            if (GuiManager.Instance.ActiveWindow != null && GuiManager.Instance.ActiveWindow.FocusedViewPanel != null)
            {
                GuiManager.Instance.ActiveWindow.FocusedViewPanel.SetLayoutToAdjacent(m_bNext);
            }
        }
    }

    /// <summary>
    /// SetViewPanelLive InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SetViewPanelLiveAction : InputAction
    {
        public SetViewPanelLiveAction()
        {
            // Ctrl+L switches the focused view panel to live streaming, but only if the user holds
            // the Live privilege.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.L, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.SetViewPanelLive;
        }

        public override void Execute()
        {
            IViewWindow viewWindow = GuiManager.Instance.ActiveWindow;
            if (viewWindow != null)
            {
                if (viewWindow.FocusedViewPanel != null && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Live))
                {
                    viewWindow.FocusedViewPanel.ViewMode = StreamMode.Live;
                }
            }
        }
    }

    /// <summary>
    /// SetViewPanelPlayback InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SetViewPanelPlaybackAction : InputAction
    {
        public SetViewPanelPlaybackAction()
        {
            // Ctrl+P mirrors the live action but requires the Playback privilege and sets
            // StreamMode.Playback.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.P, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.SetViewPanelPlayback;
        }

        public override void Execute()
        {
            IViewWindow viewWindow = GuiManager.Instance.ActiveWindow;
            if (viewWindow != null)
            {
                if (viewWindow.FocusedViewPanel != null && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Playback))
                {
                    viewWindow.FocusedViewPanel.ViewMode = StreamMode.Playback;
                }
            }
        }
    }

    /// <summary>
    /// ToggleCycle InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class ToggleCycleTabsAction : InputAction
    {
        public ToggleCycleTabsAction()
        {
            // Ctrl+Y toggles the CycleViewPanels flag of the active window.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.Y, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.ToggleCycleTabs;
        }

        public override void Execute()
        {
            // The flag changes only when the active window has more than one view panel; with a
            // single panel it stays as it is.
            if (GuiManager.Instance.ActiveWindow != null && GuiManager.Instance.ActiveWindow.ViewPanels.Count() > 1)
            {
                GuiManager.Instance.ActiveWindow.CycleViewPanels = !GuiManager.Instance.ActiveWindow.CycleViewPanels;
            }
        }
    }

    /// <summary>
    /// NewWindow InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class NewWindowAction : InputAction
    {
        public NewWindowAction()
        {
            KeyShortcut = new Shortcut(System.Windows.Input.Key.N, System.Windows.Input.ModifierKeys.Control);
        }

        public override void Execute()
        {
            // Window creation depends on the OpenNewWindow capability; without it Ctrl+N does
            // nothing.
            if (GuiManager.Instance.HasCap(AppCaps_t.OpenNewWindow))
            { 
                    GuiManager.Instance.CreateNewViewWindow();
            }
        }
    }

    /// <summary>
    /// NewTask InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class NewTaskAction : InputAction
    {
        public NewTaskAction()
        {
            // Ctrl+T adds a new view panel to the active window as the focused tab.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.T, System.Windows.Input.ModifierKeys.Control);
        }

        public override void Execute()
        {
            if (GuiManager.Instance.ActiveWindow != null)
            {
                // Blocked in full screen and without the NewTaskTab capability; the panel is
                // created only after all three checks pass.
                if (!GuiManager.Instance.ActiveWindow.FullScreen)
                {
                    if (GuiManager.Instance.HasCap(AppCaps_t.NewTaskTab))
                    {
                        GuiManager.Instance.ActiveWindow.AddPanelWithFocus(GuiManager.Instance.CreateViewPanel());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Help InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class HelpAction : InputAction
    {
        public HelpAction()
        {
            // F1 shows help with no window or capability check.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.F1);

        }

        public override void Execute()
        {
            GuiManager.Instance.DisplayHelp();
        }
    }

    /// <summary>
    /// Search InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class SearchAction : InputAction
    {
        public SearchAction()
        {
            // Ctrl+F focuses the system-tree search box in the active window.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.F, System.Windows.Input.ModifierKeys.Control);
        }

        public override void Execute()
        {
            if (GuiManager.Instance.ActiveWindow == null)
                return;

            // search system tree
            var tree = ControlOps.FindChild<GuiClr.SystemTree.SystemTree>(GuiManager.Instance.ActiveWindow.UI,
                (GuiClr.SystemTree.SystemTree tree) => tree.ShowSearchBox && tree.IsVisible);

            // Nothing happens if no visible system tree with a search box exists under the
            // window's UI.
            if (tree == null)
                return;

            // find parent resizable panel
            var parent = ControlOps.FindParent<ResizablePanel>(tree, (ResizablePanel e) => true);
            // The predicate accepts any ResizablePanel ancestor; if that panel is collapsed it is
            // expanded first, before the search box is given focus.
            if (parent != null && parent.IsCollapsed)
            {
                parent.Expand();
            }

            // focus search box
            tree.FocusSearch();
        }
    }

    /// <summary>
    /// ClearAllViews InputAction.
    /// </summary>
    /// <seealso cref="GuiClr.App.InputAction" />
    internal class ClearAllViewsAction : InputAction
    {
        public ClearAllViewsAction()
        {
            // Ctrl+Backspace closes the child panels of the focused view panel.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.Back, System.Windows.Input.ModifierKeys.Control);
        }

        public override void Execute()
        {
            IViewWindow window = GuiManager.Instance.ActiveWindow;

            if (window == null)
            {
                return;
            }

            if (window.FocusedViewPanel != null)
            {
                // The as-cast yields null for any other IViewPanel implementation, so the focused
                // panel must be a ViewPanel here.
                ViewPanel viewPanel = window.FocusedViewPanel as ViewPanel;
                var focusedPanel = viewPanel.FocusedPanel;
                var focusedIndex = viewPanel.FocusedIndex;

                for (int i = 0; i < viewPanel.ChildPanels.Count(); ++i)
                {
                    viewPanel.ChildPanels.ElementAt(i).Close();
                }
            }
        }
    }

    internal class PtzToggleMode : InputAction
    {
        public PtzToggleMode(System.Windows.Input.Key key)
            : base()
        {
            // The key comes from the registration call and is always combined with Ctrl.
            KeyShortcut = new Shortcut(key, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.ControlStateInputAction;
        }

        public override void Execute()
        {
            GuiManager manager = GuiManager.Instance;
            IViewWindow view = manager.ActiveWindow;
            if (view == null)
            {
                return;
            }

            if (view.FocusedViewPanel != null)
            {
                // Any zoom state other than Ptz switches to Ptz, and Ptz goes back to Normal, so
                // repeated presses alternate. A focused view panel is required, but the state is
                // set on the shared state manager, not on that panel.
                if(GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.Ptz)
                {
                GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Ptz);
                }
                else
                {
                    //revert ptz change to the default ptz
                    GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Normal);
                }

            }
        }
    }

    /// <summary>
    /// Opens the saved view that's marked with the specified id
    /// </summary>   
    internal class OpenSavedView : InputAction
    {
        /// <summary>
        /// Largest usable saved-view logical ID found by the last Execute; it sets the digit count
        /// and appears in error messages.
        /// </summary>
        uint maxLogicalId_;
        /// <summary>
        /// Form opened by the latest Execute; set to null when the user cancels.
        /// </summary>
        InputPopupForm popupForm_;
        /// <summary>
        /// indicates if there are no saved views
        /// </summary>
        bool bEmptySavedViewserr_;
        /// <summary>
        /// True when some saved view has a logical ID above 0 other than uint.MaxValue - 1.
        /// </summary>
        bool m_bHasValidLogicalId;
        public OpenSavedView(System.Windows.Input.Key key)
            : base()
        {
            // Ctrl plus the registered key opens a numeric prompt for a saved view's logical ID.
            KeyShortcut = new Shortcut(key, System.Windows.Input.ModifierKeys.Control);
            ActionType = InputActionType.OpenSavedView;
        }
        public override void Execute()
        {
            if (GuiManager.Instance.HasCap(AppCaps_t.OpenNewSavedView))
            {
                // All three fields are reset on each run because the result handler reads them
                // later, when the form returns input.
                maxLogicalId_ = 0;
                m_bHasValidLogicalId = false;
                bEmptySavedViewserr_ = false;
                var window = GuiManager.Instance.ActiveWindow;
                //Check if a panel is focused
                if (window != null)
                {
                    if (window.FocusedViewPanel != null)
                    {
                        //create the input form
                        if (!GuiManager.Instance.SystemCatalog.SavedViewInfos.Any())
                        {
                            // With no saved views the form is still shown, built with 0 and with
                            // the error already set.
                            popupForm_ = new InputPopupForm(0);
                            popupForm_.Error = EagleClr.Localization.GetString("SavedViewsNoSavedViews");
                            bEmptySavedViewserr_ = true;
                            m_bHasValidLogicalId = false;
                        }
                        else
                        {
                            foreach (var savedViewC in GuiManager.Instance.SystemCatalog.SavedViewInfos)
                            {
                                var savedView = (SavedViewInfo)savedViewC;
                                // Keeps the largest ID, skipping uint.MaxValue - 1; an ID of 0
                                // never beats the starting value. For example, IDs 3, 250 and 17
                                // leave maxLogicalId_ at 250.
                                if (savedView.LogicalId > maxLogicalId_ && savedView.LogicalId != uint.MaxValue - 1)
                                {
                                    maxLogicalId_ = savedView.LogicalId;
                                    m_bHasValidLogicalId = true;
                                }
                            }
                            bEmptySavedViewserr_ = false;
                            if (m_bHasValidLogicalId)
                            {//create input form with restriction the number input with beginning 0
                                // Digit count of the largest ID: for 250, Log10 is about 2.40,
                                // which truncates to 2, and adding 1 gives 3.
                                popupForm_ = new InputPopupForm((int)Math.Log10(maxLogicalId_) + 1);
                            }
                            else
                            {
                                popupForm_ = new InputPopupForm(0);
                                // Saved views exist but none has a usable ID, so the form is built
                                // with 0 and a preset error.
                                popupForm_.Error = EagleClr.Localization.GetString("SavedViewsNoValidLogicalIds");
                            }
                        }
                        //add the popup handler and other things then show the input popup form
                        popupForm_.InputResult += OnOpenSavedViewInputResult_;
                        // Title and image are set before FadeIn shows the form.
                        popupForm_.Title = EagleClr.Localization.GetString("SelectSavedView");
                        popupForm_.Image = ResourceLoader.GetBitmap("ViewPanelLayout");
                        popupForm_.FadeIn();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true on cancel, or when a matching saved view was focused or opened; returns
        /// false whenever it sets an error or when panel creation fails.
        /// </summary>
        bool OnOpenSavedViewInputResult_(InputPopupForm form, InputResult_t result, string input)
        {
            if (result != InputResult_t.Ok)
            {
                // Cancel, or any result other than Ok, drops the form reference and returns true.
                popupForm_ = null;
                return true;
            }
            else
            {
             
                /// return false if the saved views are empty
                if (bEmptySavedViewserr_)
                {
                    // Even Ok input cannot succeed with no saved views, so the error is set again.
                    form.Error = EagleClr.Localization.GetString("SavedViewsNoSavedViews");
                    return false;
                }

                uint logicalId;
                //Check if the input is valid
                if (!uint.TryParse(input, out logicalId))
                {
                    // Input that uint.TryParse rejects (empty, negative, non-digits, or above
                    // uint.MaxValue) gets an error; it includes the largest ID when one exists.
                    if (m_bHasValidLogicalId)
                    {
                        form.Error = (string)(EagleClr.Localization.GetString("SavedViewsEmptyError") % maxLogicalId_);
                    }
                    else
                    {
                        popupForm_.Error = EagleClr.Localization.GetString("SavedViewsNoValidLogicalIds");
                    }
                    return false;
                }

                // The catalog is scanned again for an exact logical-ID match; IDs left out of the
                // maximum, such as uint.MaxValue - 1, can still match here.
                foreach (var savedViewC in GuiManager.Instance.SystemCatalog.SavedViewInfos)
                {
                    var savedView = (SavedViewInfo)savedViewC;

                    //logical id of the saved view in 
                    if (savedView.LogicalId == logicalId)
                    {

                        var activeWindow = GuiManager.Instance.ActiveWindow;

                        // search existing panels
                        foreach (var it in activeWindow.ViewPanels)
                        {
                            // If a view panel of the active window already shows this saved view
                            // (compared by Id), that panel is focused instead of opening a second
                            // one.
                            if (it.CurrentSavedView == savedView.Id)
                            {
                                activeWindow.FocusedPanel = it;
                                return true;
                            }
                        }


                        //else create a new panel for the selected saved view
                        var panel = GuiManager.Instance.CreateViewPanel();
                        // Otherwise the new panel is added with focus first and only then set to
                        // the saved view; if CreateViewPanel returns null, the handler returns
                        // false with no error text.
                        if (panel != null)
                        {
                            //add panel and give it focus
                            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(panel);
                            //set the panel to the selected savedview            
                            panel.SetToView(savedView.Id);
                            return true;
                        }
                        return false;

                    }
                }
                //if the  savedview wasn't found
                form.Error = (string)(EagleClr.Localization.GetString("SavedViewsNotFound") % maxLogicalId_);
                // Reached when no saved view has the typed ID; the message is combined with
                // maxLogicalId_ through the localized string's % operator.
                return false;
            }
        }
    }

    /// <summary>
    /// Runs a saved macro with a specified Logical Id
    /// </summary>   
    internal class RunMacro : InputAction
    {
        /// <summary>
        /// Prompt opened by the latest Execute; dropped on cancel.
        /// </summary>
        InputPopupForm popupForm_;

        public RunMacro()
        {
            // Ctrl+K prompts for a macro logical ID.
            KeyShortcut = new Shortcut(System.Windows.Input.Key.K, System.Windows.Input.ModifierKeys.Control);
        }

        public override void Execute()
        {
            // create an input form
            popupForm_ = new InputPopupForm();
            // Unlike OpenSavedView, the form uses the parameterless constructor, and Execute makes
            // no capability or window check first.
            popupForm_.InputResult += OnOpenSavedViewInputResult_;
            popupForm_.Title = EagleClr.Localization.GetString("SelectMacroPopup");
            popupForm_.FadeIn();
        }

        bool OnOpenSavedViewInputResult_(InputPopupForm form, InputResult_t result, string input)
        {
            // Cancel, any result other than Ok, or null input drops the form and returns false,
            // the opposite of OpenSavedView's return on cancel.
            if (result != InputResult_t.Ok || input == null)
            {
                popupForm_ = null;
                return false;
            }

            uint logicalId;
            // check if the input is valid
            if (uint.TryParse(input, out logicalId) && GuiManager.Instance.ClusterManager != null)
            {
                GuiManager.Instance.ClusterManager.TriggerMacro(logicalId);
            }

            return true;
        }
    }

    /// <summary>
    /// Builds one instance per shortcut and passes each to the input manager;
    /// GuiManager.Instance.InputManager must already exist when Register runs.
    /// </summary>
    public class ViewWindowActions
    {
        public static void Register()
        {
            IInputManager inputManager = GuiManager.Instance.InputManager;
            inputManager.Register(new SelectAdjacentWindowAction(true));
            inputManager.Register(new SelectAdjacentWindowAction(false));
            inputManager.Register(new SelectAdjacentTabAction(true));
            inputManager.Register(new SelectAdjacentTabAction(false));
            inputManager.Register(new SelectAdjacentChildPanelAction(true));
            inputManager.Register(new SelectAdjacentChildPanelAction(false));
            inputManager.Register(new ToggleFocusPanelAction());
            inputManager.Register(new CloseChildPanelAction());
            inputManager.Register(new CloseTabPanelAction());
            inputManager.Register(new ToggleFullScreenAction());
            // Layout slots 0–9 map to Alt+1 through Alt+9 and then Alt+0, each with its own
            // SetViewLayout action type.
            inputManager.Register(new SetViewLayoutIdxAction(0, InputActionType.SetViewLayout1));
            inputManager.Register(new SetViewLayoutIdxAction(1, InputActionType.SetViewLayout2));
            inputManager.Register(new SetViewLayoutIdxAction(2, InputActionType.SetViewLayout3));
            inputManager.Register(new SetViewLayoutIdxAction(3, InputActionType.SetViewLayout4));
            inputManager.Register(new SetViewLayoutIdxAction(4, InputActionType.SetViewLayout5));
            inputManager.Register(new SetViewLayoutIdxAction(5, InputActionType.SetViewLayout6));
            inputManager.Register(new SetViewLayoutIdxAction(6, InputActionType.SetViewLayout7));
            inputManager.Register(new SetViewLayoutIdxAction(7, InputActionType.SetViewLayout8));
            inputManager.Register(new SetViewLayoutIdxAction(8, InputActionType.SetViewLayout9));
            inputManager.Register(new SetViewLayoutIdxAction(9, InputActionType.SetViewLayout10));
            inputManager.Register(new SetViewLayoutIdxJoystickAction(InputActionType.SetViewLayoutJoystick));
            inputManager.Register(new SetViewLayoutAdjacentAction(true));
            inputManager.Register(new SetViewLayoutAdjacentAction(false));
            inputManager.Register(new SetViewPanelLiveAction());
            inputManager.Register(new SetViewPanelPlaybackAction());
            inputManager.Register(new ToggleCycleTabsAction());
            // Tab indices 0–9 map to Ctrl+1 through Ctrl+9 and then Ctrl+0.
            inputManager.Register(new SelectTabIndexAction(0));
            inputManager.Register(new SelectTabIndexAction(1));
            inputManager.Register(new SelectTabIndexAction(2));
            inputManager.Register(new SelectTabIndexAction(3));
            inputManager.Register(new SelectTabIndexAction(4));
            inputManager.Register(new SelectTabIndexAction(5));
            inputManager.Register(new SelectTabIndexAction(6));
            inputManager.Register(new SelectTabIndexAction(7));
            inputManager.Register(new SelectTabIndexAction(8));
            inputManager.Register(new SelectTabIndexAction(9));
            inputManager.Register(new HelpAction());
            inputManager.Register(new NewTaskAction());
            inputManager.Register(new NewWindowAction());
            inputManager.Register(new SearchAction());
            inputManager.Register(new ClearAllViewsAction());
            // Ctrl+D toggles PTZ zoom and Ctrl+G opens the saved-view prompt; for these two
            // classes the key is chosen here, not inside the class.
            inputManager.Register(new PtzToggleMode(System.Windows.Input.Key.D));
            inputManager.Register(new OpenSavedView(System.Windows.Input.Key.G));
            inputManager.Register(new RunMacro());
        }
    }
}
