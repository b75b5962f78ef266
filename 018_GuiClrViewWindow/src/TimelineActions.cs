/*
 * Keyboard actions that drive timeline playback for the active window. TimelineAction.Execute
 * takes the active window's focused tab panel and, when that panel has playback, passes its
 * IPlayback to the subclass override. CanExecute refuses while a web panel is the selected panel.
 * Each subclass binds a key and modifiers to zoom, pan, pan to an edge, center on the marker or
 * add a bookmark. Register installs one instance per shortcut and adds bookmarking only when the
 * Bookmarking capability is present.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ViewWindow.WebBrowser;

namespace GuiClr.ViewWindow
{
	internal class TimelineAction : InputAction
	{
		public override void Execute()
		{
			IViewWindow activeWindow = GuiManager.Instance.ActiveWindow;
			if (activeWindow == null)
				return;

			ITabPanel panel = activeWindow.FocusedPanel;
			if (panel == null || !panel.HasPlayback)
				return;

			Execute(panel.Playback);
		}

		public override bool CanExecute()
		{
			if (GuiManager.Instance.SelectionManager.SelectedPanel is WebPanelUI)
				return false;
			
			return base.CanExecute();
		}

		/// <summary>
		/// The base version does nothing, so a subclass without an override has no effect.
		/// </summary>
		protected virtual void Execute(IPlayback timeline)
		{ }
	}

	internal class TimelineZoomAction : TimelineAction
	{
		public TimelineZoomAction(Key key, InputActionType actionType, float zoom)
		{
			KeyShortcut = new Shortcut(key, ModifierKeys.Control | ModifierKeys.Alt, KeyEventType.Repeat);
			ActionType = actionType;
			m_zoom = zoom;
		}

		protected override void Execute(IPlayback timeline)
		{
			timeline.Zoom(m_zoom);
		}
		
		private float m_zoom;
	}

	internal class TimelinePanAction : TimelineAction
	{
		public TimelinePanAction(Key key, float pan)
		{
			KeyShortcut = new Shortcut(key, ModifierKeys.Control | ModifierKeys.Alt, KeyEventType.Repeat);
			m_pan = pan;
		}

		protected override void Execute(IPlayback timeline)
		{
			timeline.Pan(m_pan);
		}

		private float m_pan;
	}

	internal class TimelinePanToEdgeAction : TimelineAction
	{
		public TimelinePanToEdgeAction(Key key, bool bStart)
		{
			KeyShortcut = new Shortcut(key, ModifierKeys.Control | ModifierKeys.Alt, KeyEventType.Repeat);
			m_bStart = bStart;
		}

		protected override void Execute(IPlayback timeline)
		{
			timeline.PanToBounds(m_bStart);
		}

		private bool m_bStart;
	}


	internal class TimelineCenterOnMarkerAction : TimelineAction
	{
		public TimelineCenterOnMarkerAction(Key key)
		{
			KeyShortcut = new Shortcut(key, ModifierKeys.Control);
		}

		protected override void Execute(IPlayback timeline)
		{
			// Ignores the timeline argument and reaches the window timeline through the focused
			// tab panel, cast to TimelinePanel.
			ITabPanel tabPanel = GuiManager.Instance.ActiveWindow.FocusedPanel;
			if (tabPanel != null && tabPanel.ParentWindowTimeline != null)
			{
				(tabPanel.ParentWindowTimeline as GuiClr.Timeline.TimelinePanel).TimelineControl.CenterOnMarker();
			}
		}
	}


	internal class TimelineAddBookmark : TimelineAction
	{
		public TimelineAddBookmark(Key key)
		{
			KeyShortcut = new Shortcut(key, ModifierKeys.Control);
		}

		protected override void Execute(IPlayback timeline)
		{
			// Uses the focused view panel, not the focused tab panel. Passing null to EditBookmark
			// is how a new bookmark is requested here.
			IViewPanel viewPanel = GuiManager.Instance.ActiveWindow.FocusedViewPanel;
			if (viewPanel != null && viewPanel.ParentWindowTimeline != null)
			{
				(viewPanel.ParentWindowTimeline as GuiClr.Timeline.TimelinePanel).TimelineControl.EditBookmark(null);
			}
		}
	}


	public class TimelineActions
	{
		public static void Register()
		{
			IInputManager inputManager = GuiManager.Instance.InputManager;

			// The Add/OemPlus pair share one factor and the Subtract/OemMinus pair share another.
			// Only the numeric-keypad keys carry an InputActionType; the Oem keys use None.
			inputManager.Register(new TimelineZoomAction(Key.Add, InputActionType.TimelineZoomIn, -0.8f));
			inputManager.Register(new TimelineZoomAction(Key.OemPlus, InputActionType.None, -0.8f));
			inputManager.Register(new TimelineZoomAction(Key.Subtract, InputActionType.TimelineZoomOut, 4.0f));
			inputManager.Register(new TimelineZoomAction(Key.OemMinus, InputActionType.None, 4.0f));

			// Right and Left pan by the same amount in opposite directions.
			inputManager.Register(new TimelinePanAction(Key.Right, 0.15f));
			inputManager.Register(new TimelinePanAction(Key.Left, -0.15f));
			// Home passes true to pan to the start, and End passes false.
			inputManager.Register(new TimelinePanToEdgeAction(Key.Home, true));
			inputManager.Register(new TimelinePanToEdgeAction(Key.End, false));
			inputManager.Register(new TimelineCenterOnMarkerAction(Key.C));

			if (GuiManager.Instance.HasCap(AppCaps_t.Bookmarking))
				inputManager.Register(new TimelineAddBookmark(Key.B));
		}
	}
}
