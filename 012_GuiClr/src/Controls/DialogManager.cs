using GuiClr.Behaviours;
using GuiClr.Utils;
using GuiClr.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace GuiClr.Controls
{
	public class DialogManager
	{
		#region Public Interface

		public static bool ShowModal(object data, string title = "")
		{
			return ShowModalWithStyle(data, "WindowStyle", title);
		}

		public static bool ShowWinFormModal(object data, string title="")
		{
			return ShowModalWithStyle(data, "WinFormWindowStyle", title);
		}

		public static bool ShowWinFormModal(object data)
		{
			return ShowWinFormModal(data, string.Empty);
		}

		public static bool ShowModalWithStyle(object data, string resourceStyleKey, string title = "")
		{
			var window = new Window();
			var owner = ActiveWindow_;
			SetOwner_(window, owner);
			window.ResizeMode = ResizeMode.NoResize;
			window.SizeToContent = SizeToContent.WidthAndHeight;
			window.ShowInTaskbar = false;
			window.Style = (Style)window.FindResource(resourceStyleKey);
			CenterWindowOnOwner(window);
			if (string.IsNullOrEmpty(title))
			{
				title = (string)EagleClr.Localization.GetString("MainWindowTitle");
			}
			window.Title = title;
			window.Content = data;

			// handledEventsToo is true so the handler still runs for clicks that other handlers
			// have already marked handled.
			window.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnButtonClickBubbleUpEventhandler_), true);
			// Attaching the tracker before ShowDialog is needed because ShowDialog blocks until
			// the window closes.
			AddDialog_(data, window);
			var retVal = window.ShowDialog();
			// A null DialogResult, as when the window is closed from the title bar, counts as
			// false.
			return (retVal != null && retVal.Value);
		}

		public static bool ShowModal(object data)
		{
			return ShowModal(data, string.Empty);
		}

		static void OnButtonClickBubbleUpEventhandler_(object source, RoutedEventArgs e)
		{
			// This ensures that default buttons respond "when" a button is actually clicked.  Otherwise focus-highlighting causes
			// the default button to always click when return is pressed.
			Button clickedButton = e.OriginalSource as Button;
			if (clickedButton != null)
			{
				if (clickedButton.IsDefault)
				{
					clickedButton.Focus();
				}
			}
		}

		public static Window ShowChildModeless(object data)
		{
			return ShowChildModeless_(data).Window;
		}

		static InstanceTracker ShowChildModeless_(object data, string resourceKey = "WindowStyle")
		{
			var window = new Window();
			window.Style = (Style)window.FindResource(resourceKey);
			// Use the topmost window as the owner of the modeless window.
			var owner = ms_activeWindows.FirstOrDefault();
			SetOwner_(window, owner);
			window.ResizeMode = ResizeMode.NoResize;
			window.SizeToContent = SizeToContent.WidthAndHeight;
			window.ShowInTaskbar = false;
			CenterWindowOnOwner(window);
			window.Title = (string)EagleClr.Localization.GetString("MainWindowTitle");
			window.Content = data;
			var tracker = AddDialog_(data, window);
			window.Show();
			return tracker;
		}

		public static bool ShowSingletonChildModeless(object data)
		{
			// Returns false without touching the already open window when the data object is
			// already shown.
			if (ms_singletonMap.ContainsKey(data))
			{
				return false;
			}

			ms_singletonMap[data] = ShowChildModeless_(data);
			return true;
		}
		/// <summary>
		/// On a duplicate the existing tracker is handed back, so the caller can reach the open
		/// window.
		/// </summary>
		public static bool ShowSingletonChildModeless(object data, out InstanceTracker tracker)
		{
			if (ms_singletonMap.ContainsKey(data))
			{
				tracker = ms_singletonMap[data];
				return false;
			}

			tracker = ShowChildModeless_(data, "WindowStyleWithTransparency");
			ms_singletonMap[data] = tracker;
			return true;
		}

		public static bool ShowSingletonChildModelessWithoutTheming(object data)
		{
			if (ms_singletonMap.ContainsKey(data))
			{
				return false;
			}

			ms_singletonMap[data] = ShowChildModeless_(data, "WinFormWindowStyle");
			return true;
		}

		public static bool ShowModalMessageBox(object data, string title, DialogManager.Buttons buttons, DialogManager.Icon icon)
		{
			return ShowModalMessageBox(data, title, buttons, icon, false);
		}

		public static bool ShowModalErrorMessageBox(object data)
		{
			return ShowModalErrorMessageBox(data, true);
		}

		public static bool ShowModalMessageBox(object data, string title=null, DialogManager.Buttons buttons=DialogManager.Buttons.Ok, 
			DialogManager.Icon icon=DialogManager.Icon.None, bool bShouldDimBackground = false)
		{
			var owner = ActiveWindow_;

			// Draw a window to dim the background.

			Window darkWindow = null;

			if (bShouldDimBackground)
			{
				Rect parentBounds = OwnerBounds_(owner);

				darkWindow = new Window()
				{
					Background = System.Windows.Media.Brushes.Black,
					Opacity = 0.4,
					AllowsTransparency = true,
					WindowStyle = WindowStyle.None,
					WindowState = WindowState.Normal,
					Height = parentBounds.Height,
					Width = parentBounds.Width,
					WindowStartupLocation = WindowStartupLocation.CenterOwner,
					ShowInTaskbar = false
				};
				SetOwner_(darkWindow, owner);
				// The dimming window has fixed owner-sized dimensions, so clipping to the monitor
				// would shift it off the owner rather than cover it.
				CenterWindowOnOwner(darkWindow, false);
				darkWindow.Show();	
			}

			// Set up the message box window.

			var window = new Window();

			// The dimming window shares the message box's lifetime and closes with it, whichever
			// button or path closes the box.
			window.Closing += (s, e) =>
			{
				if (darkWindow != null)
				{
					darkWindow.Close();
				}
			};
			
			SetOwner_(window, owner);
			var grid = new Grid();
			grid.RowDefinitions.Add(new RowDefinition());
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 160 });

			grid.Margin = (Thickness)window.FindResource("FormMargin");

			var scroller = new ScrollViewer();
			ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Hidden);
			ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
			// ScopedFmt is shown as its formatted text, so it takes the wrapping and size-limited
			// string path below.
			if (data is EagleClr.Detail.ScopedFmt)
			{
				data = data.ToString();
			}
			if (data is string)
			{
				var textBlock = new TextBlock();
				textBlock.TextWrapping = TextWrapping.Wrap;
				textBlock.Text = (string)data;
				// MinWidth and MaxWidth bound the wrapped text, and the scroller's MaxHeight makes
				// long messages scroll instead of growing the box.
				textBlock.MinWidth = (double)window.FindResource("MessageBoxMinWidth");
				textBlock.MaxWidth = (double)window.FindResource("MessageBoxMaxWidth");
				scroller.MaxHeight = (double)window.FindResource("MessageBoxMaxHeight");
				scroller.Content = textBlock;
			}
			else
			{
				var contentPresenter = new ContentPresenter();
				contentPresenter.Content = data;
				scroller.Content = contentPresenter;
			}
			Grid.SetRow(scroller, 0);
			Grid.SetColumn(scroller, 1);
			grid.Children.Add(scroller);

			var panel = new StackPanel();
			panel.Orientation = Orientation.Horizontal;
			panel.HorizontalAlignment = HorizontalAlignment.Right;
			panel.Margin = (Thickness)window.FindResource("FormCommandMargin");

			string accentedStyle = "DialogAccentedCommandButtonStyle";
			string commandStyle = "DialogCommandButtonStyle";

			switch (buttons)
			{
			case DialogManager.Buttons.Ok:
			{
				var okButton = MakeButton_("OkButtonText", true, true, accentedStyle);
				if (data is IModalDialogBox)
				{
					okButton.Command = (data as IModalDialogBox).OKCommand;
				}
					panel.Children.Add(okButton);
				break;
			}
			case DialogManager.Buttons.OkCancel:
			{
				var okButton = MakeButton_("OkButtonText", true, false, accentedStyle);
				var cancelButton = MakeButton_("CancelButtonText", false, true, commandStyle);
				if (data is IModalDialogBox)
				{
					okButton.Command = (data as IModalDialogBox).OKCommand;
					cancelButton.Command = (data as IModalDialogBox).CancelCommand;
				}
					panel.Children.Add(okButton);
				panel.Children.Add(cancelButton);
				break;
			}
			case DialogManager.Buttons.CloseWithOk:
			{
				var closeButton = MakeButton_("OkButtonText", false, true, accentedStyle);
				if (data is IModalDialogBox)
				{
					closeButton.Command = (data as IModalDialogBox).CancelCommand;
				}
					panel.Children.Add(closeButton);
				break;
			}
			case DialogManager.Buttons.YesNo:
			{
				var yesButton = MakeButton_("YesButtonText", true, false, accentedStyle);
				var noButton = MakeButton_("NoButtonText", false, true, commandStyle);
				if (data is IModalDialogBox)
				{
					yesButton.Command = (data as IModalDialogBox).OKCommand;
					noButton.Command = (data as IModalDialogBox).CancelCommand;
				}
					panel.Children.Add(yesButton);
				panel.Children.Add(noButton);
				break;
			}
			case DialogManager.Buttons.ContinueCancel:
			{
				var continueButton = MakeButton_("ContinueButtonText", true, false, accentedStyle);
				var cancelButton = MakeButton_("CancelButtonText", false, true, commandStyle);
				if (data is IModalDialogBox)
				{
					continueButton.Command = (data as IModalDialogBox).OKCommand;
					cancelButton.Command = (data as IModalDialogBox).CancelCommand;
				}
					panel.Children.Add(continueButton);
				panel.Children.Add(cancelButton);
				break;
			}
			case DialogManager.Buttons.CANCEL:
			{
				var cancelButton = MakeButton_("CancelButtonText", false, true, commandStyle);
				if (data is IModalDialogBox)
				{
					cancelButton.Command = (data as IModalDialogBox).CancelCommand;
				}
				panel.Children.Add(cancelButton);
				break;
			}
			// Buttons.None and any other value leave the command panel empty.
			default:
				break;
			}

			// The image is left in the default row 0, column 0, which is the Auto-width column
			// beside the message.
			if (icon != DialogManager.Icon.None)
			{
				var image = new Image();
				image.Stretch = System.Windows.Media.Stretch.None;
				switch (icon)
				{
				case DialogManager.Icon.Error:
					image.Source = GuiClr.Res.ResourceLoader.GetImageSource("ErrorLarge");
					break;
				case DialogManager.Icon.Warning:
					image.Source = GuiClr.Res.ResourceLoader.GetImageSource("WarningLarge");
					break;
				case DialogManager.Icon.Info:
					image.Source = GuiClr.Res.ResourceLoader.GetImageSource("InfoLarge");
					break;
				case DialogManager.Icon.Query:
					image.Source = GuiClr.Res.ResourceLoader.GetImageSource("QueryLarge");
					break;
				}
				image.Margin = new Thickness(0.0, 0.0, 10, 0);
				grid.Children.Add(image);
			}
			else
			{
				// No icon. Scroller should span both columns.
				Grid.SetColumn(scroller, 0);
				Grid.SetColumnSpan(scroller, 2);
			}

			// The button row spans both columns so it stays right-aligned under the icon and the
			// text together.
			grid.Children.Add(panel);
			Grid.SetRow(panel, 1);
			Grid.SetColumn(panel, 0);
			Grid.SetColumnSpan(panel, 2);

			window.ResizeMode = ResizeMode.NoResize;
			window.SizeToContent = SizeToContent.WidthAndHeight;
			window.ShowInTaskbar = false;
			window.Style = (Style)window.FindResource("WindowStyle");
			CenterWindowOnOwner(window);
			if (string.IsNullOrWhiteSpace(title))
			{
				title = (string)EagleClr.Localization.GetString("MainWindowTitle");
			}
			window.Title = title;
			window.Content = grid;
			// The tracker subscribes to the window's events and the data's close request, so no
			// reference needs to be kept here.
			AddDialog_(data, window);
			var retVal = window.ShowDialog();
			return (retVal != null && retVal.Value);
		}

		public static bool ShowModalMessageBox(object data)
		{
			return ShowModalMessageBox(data, null, DialogManager.Buttons.Ok, DialogManager.Icon.None);
		}

		public static bool ShowModalMessageBox(object data, string title)
		{
			return ShowModalMessageBox(data, title, DialogManager.Buttons.Ok, DialogManager.Icon.None);
		}

		public static bool ShowModalMessageBox(object data, string title, DialogManager.Buttons buttons)
		{
			return ShowModalMessageBox(data, title, buttons, DialogManager.Icon.None);
		}

		public static bool ShowModalErrorMessageBox(object data, bool bShouldDimBackground)
		{
			return ShowModalMessageBox(data, null, DialogManager.Buttons.Ok, DialogManager.Icon.Error, bShouldDimBackground);
		}

		/// <summary>
		/// Owner bounds come from Win32 in device pixels and are converted with DeScale before they
		/// are used as WPF sizes.
		/// </summary>
		private static Rect OwnerBounds_(IntPtr owner)
		{
			RECT bounds;
			User32.GetWindowRect(owner, out bounds);
			return GeometryOps.DeScale(new Rect(bounds.left, bounds.top, bounds.right - bounds.left, bounds.bottom - bounds.top));
		}

		public static void ShowPopup(object data)
		{
			var owner = ms_activeWindows.FirstOrDefault();
			// Without a registered window there is nothing to centre on, and no popup is shown.
			if (owner == IntPtr.Zero)
			{
				return;
			}
			// Get the bounds of the target window.
			Rect parentBounds = OwnerBounds_(owner);

			var data_presenter = new ContentPresenter();
			data_presenter.Content = data;
			
			var newPopup = new Popup();
			newPopup.UseLayoutRounding = true;
			newPopup.AllowsTransparency = true;
			newPopup.Child = data_presenter;
			newPopup.PopupAnimation = PopupAnimation.Fade;
			// StaysOpen false lets a click outside close the popup, which then triggers the
			// tracker's cleanup.
			newPopup.StaysOpen = false;
			newPopup.Placement = PlacementMode.Custom;
			newPopup.PlacementRectangle = parentBounds;
			newPopup.CustomPopupPlacementCallback += (popupSize, targetSize, offset) =>
			{
				// The callback receives the placement rectangle size as targetSize, so this
				// centres the popup on the owner's bounds.
				var point = new Point(((targetSize.Width - popupSize.Width) / 2) + offset.X, ((targetSize.Height - popupSize.Height) / 2) + offset.Y);
				var result = new CustomPopupPlacement(point, PopupPrimaryAxis.Horizontal);
				return new[] { result };
			};

			// Forget old reference.  This popup should self-destuct when it its done.
			var old_tracker = new InstanceTracker(data, newPopup);
			newPopup.IsOpen = true;
		}

		static Button MakeButton_(string key, bool bIsOk, bool bIsCancel, string styleKey)
		{
			var button = new Button();
			button.Content = (string)EagleClr.Localization.GetString(key);
			button.Style = (Style)button.FindResource(styleKey);
			if (bIsOk)
			{
				DialogBehaviours.SetOkButton(button, true);
			}
			if (bIsCancel)
			{
				DialogBehaviours.SetCancelButton(button, true);
			}
			return button;
		}

		#endregion // Public Interface

		#region Window utilities

		static IntPtr ActiveWindow_
		{
			get
			{
				IntPtr owner = User32.GetActiveWindow();
				// GetActiveWindow returns zero when this thread has no active window, for example
				// while the app is in the background; the registered list is the fallback.
				if (owner == IntPtr.Zero && ms_activeWindows.Count > 0)
				{
					owner = ActiveWindow;
				}
				return owner;
			}
		}

		/// <summary>
		/// Sets a window's owner.  This is the secret sauce to embedding windows within the modal window chain, so z-ordering is preserved.
		/// </summary>
		/// <param name="window">Window whose owner is to be set.</param>
		/// <param name="hwnd">Window handle of the new owner window.</param>
		static void SetOwner_(Window window, IntPtr hwnd)
		{
			// With a zero handle the window is left without an owner, and centring then falls back
			// to the active window or the monitor.
			if ((window == null) || (hwnd == IntPtr.Zero))
			{
				return;
			}
			var interopConverter = new WindowInteropHelper(window);
			interopConverter.Owner = hwnd;
		}

		static InstanceTracker AddDialog_(object data, Window window)
		{
			return new InstanceTracker(data, window);
		}

		public static void AddActiveWindow(IntPtr window)
		{
			// Removing before AddFirst keeps each handle in the list once and moves a reactivated
			// window back to the front.
			ms_activeWindows.Remove(window);
			ms_activeWindows.AddFirst(window);
		}

		public static void RemoveActiveWindow(IntPtr window)
		{
			ms_activeWindows.Remove(window);
		}

		public static System.IntPtr ActiveWindow
		{
			get
			{
				return ms_activeWindows.FirstOrDefault();
			}
		}

		// Centers the target Window on its owner.
		public static void CenterWindowOnOwner(Window window, bool bClipToMonitor = true)
		{
			// A loaded window already has a handle and a measured size, so it can be placed now;
			// otherwise placement waits for Loaded.
			if (window.IsLoaded)
			{
				CenterWindowOnOwner_(window, bClipToMonitor);
				return;
			}
			// Not yet loaded. Wait until loaded to size it.
			window.WindowStartupLocation = WindowStartupLocation.Manual;
			window.Loaded += new RoutedEventHandler((e, s) =>
			{
				CenterWindowOnOwner_(window, bClipToMonitor);
			});
		}

		/// <summary>
		/// Centers a window on its owner, or on the current active window if the owner is not visible.
		/// </summary>
		/// <param name="window">The window to be positioned.</param>
		/// <param name="bClipToMonitor">If true, then keep the window within the bounds of its monitor.</param>
		static void CenterWindowOnOwner_(Window window, bool bClipToMonitor)
		{
			var windowHwnd = new WindowInteropHelper(window).Handle;

			IntPtr ownerHwnd = new WindowInteropHelper(window).Owner;
			RECT bounds = new RECT();
			bool bRestoring = false;
			// A hidden owner gives no useful bounds, so the most recently activated registered
			// window is used instead.
			if ((ownerHwnd == IntPtr.Zero) || !User32.IsWindowVisible(ownerHwnd))
			{
				// Couldn't find the window's visual parent.  Fall back to whatever window is topmost.
				// (Important because windows programmatically docked need us to choose the last-visible-window.)
				ownerHwnd = ActiveWindow;
			}
			if (ownerHwnd != IntPtr.Zero)
			{
				if (User32.IsIconic(ownerHwnd)) // Is it minimized?
				{
					WINDOWPLACEMENT placement = WINDOWPLACEMENT.Default;
					if (User32.GetWindowPlacement(ownerHwnd, out placement))
					{
						bounds = placement.NormalPosition;
						bRestoring = true;
					}
				}
				else if (User32.IsWindowVisible(ownerHwnd))
				{
					User32.GetWindowRect(ownerHwnd, out bounds);
				}
			}
			// An all-zero RECT means no owner bounds were found: the owner is missing, hidden, or
			// its placement could not be read.
			if ((bounds.left == 0) && (bounds.top == 0) && (bounds.right == 0) && (bounds.bottom == 0))
			{
				// Couldn't find the window's visual parent.  Fall back to the monitor the window was created in.
				IntPtr monitorHwnd = User32.MonitorFromWindow(windowHwnd, MONITOR.DEFAULTTONEAREST);
				if (monitorHwnd != IntPtr.Zero)
				{
					MONITORINFO mi = new MONITORINFO();
					if (User32.GetMonitorInfo(monitorHwnd, mi))
					{
						bounds = mi.rcWork;
					}
				}
			}
			if ((bounds.left == 0) && (bounds.top == 0) && (bounds.right == 0) && (bounds.bottom == 0))
			{
				return;
			}

			// Don't restore a minimized window.
			if (bRestoring)
			{
				// When the owner is minimized its normal position is used for centring, and this
				// window starts minimized too instead of appearing over a minimized owner.
				window.WindowState = WindowState.Minimized;
			}

			// Win32 rectangles are in device pixels; DeScale converts them to WPF units before
			// they are compared with RestoreBounds.
			Rect parentBounds = GeometryOps.DeScale(new Rect(bounds.left, bounds.top, bounds.right - bounds.left, bounds.bottom - bounds.top));
			Rect targetPosition = window.RestoreBounds;

			// Compute the offset required to center source within target.
			targetPosition = GeometryOps.CenterWithin(targetPosition, parentBounds);

			// Bound to the monitor the window lives on.
			if (bClipToMonitor)
			{
				targetPosition = BoundToMonitor_(targetPosition);
			}
			var location = targetPosition.Location;

			window.Left = location.X;
			window.Top = location.Y;
		}

		static Rect BoundToMonitor_(Rect targetRect)
		{
			// Rect.Empty is returned when no monitor info is found, and the rectangle is then
			// returned unchanged.
			var monitorRect = GetMonitorBounds_(targetRect);
			if (!monitorRect.IsEmpty)
			{
				return GeometryOps.MoveIntoBounds(targetRect, monitorRect);
			}

			return targetRect;
		}

		static Rect GetMonitorBounds_(Rect targetRect)
		{
			RECT r = new RECT(targetRect);
			// What monitor is our rect on?
			IntPtr monitorHwnd = User32.MonitorFromRect(ref r, MONITOR.DEFAULTTONEAREST);
			if (monitorHwnd != IntPtr.Zero)
			{
				MONITORINFO mi = new MONITORINFO();
				if (User32.GetMonitorInfo(monitorHwnd, mi))
				{
					RECT b = mi.rcWork;
					// rcWork excludes the taskbar and docked bars, so windows are kept inside the
					// usable area.
					return GeometryOps.DeScale(new Rect(new Point(b.left, b.top), new Point(b.right, b.bottom)));
				}
			}

			return Rect.Empty;
		}

		private DialogManager()
		{ }

		#endregion // Window utilities

		#region Attributes

		/// <summary>
		/// Most recently activated window first; FirstOrDefault yields IntPtr.Zero when the list is
		/// empty.
		/// </summary>
		static LinkedList<IntPtr> ms_activeWindows = new LinkedList<IntPtr>();

		// maintains a map of data objects (ViewModels) and open windows that render them.  This way
		// the Singletons mantain themselves.
		static Dictionary<object, InstanceTracker> ms_singletonMap = new Dictionary<object, InstanceTracker>();

		public enum Buttons
		{
			Ok,
			OkCancel,
			CloseWithOk,
			YesNo,
			ContinueCancel,
			None,
			// The name many callers use for Ok.
			OK = Ok,
			// The names some callers use for OkCancel, and (031's save dialog) for a yes-or-no
			// question whose answer is true only for Yes.
			OKCancel = OkCancel,
			YesNoCansel = YesNo,
			// 021's user setup: OK and Cancel, and a lone Cancel button (a busy spinner the user may
			// stop waiting for).
			OK_AND_CANCEL = OkCancel,
			CANCEL = 6,
			s_ok = Ok,
			// The device web page's reconnect question (021): its answer is yes or not yes.
			YesNoCancel = YesNo,
			// The licensing dialogs' (021) plain acknowledgement.
			Default = Ok,
			// The directory setup page's (021) application-modal notice.
			AppModal = Ok,
			// 020's map polygon editor.
			ok = Ok,
			// The setup pages' (021) other names: a busy notice with no buttons, OK and Cancel, and
			// a yes-or-cancel question whose answer is true only for Yes.
			Empty = None,
			Ok_Cancel = OkCancel,
			YesCancel = YesNo,
			// The microphone page's (021) conflict question, asked as Yes | No.
			Yes = YesNo,
			No = YesNo
		};

		public enum Icon
		{
			None,
			Info,
			Query,
			Warning,
			Error,
			Success,
			// The name some callers use for Info.
			Information = Info,
			// The name TeachMarkerDeviceView (019) uses for Error (the stop sign).
			Stop = Error,
			// 018 GuiManager's name for the query icon (deleting a map, a shared-view request).
			Question = Query,
			// 018's names: a warning (export checks, layout limits) and a failed request.
			Exclamation = Warning,
			Important = Error,
			// The names 021's setup pages use (and Question above).
			WARNING = Warning,
			// 020's map polygon editor.
			warning = Warning,
			NONE = None,
			ERROR = Error,
			s_error = Error,
			// The LDAP setup's (021) group choice: a question to the user.
			Configure = Query,
			// The legacy analytics page's (021) save failure.
			Alert = Error
		};

		#endregion // Attributes

		#region InstanceTracker

		/// <summary>
		/// Maintains a relationship between a window displaying an object and the object itself.  This way
		/// we notify the object what's going on in the window and vice-versa.
		/// </summary>
		public class InstanceTracker
		{
			#region Public Interface

			public InstanceTracker(object data, Window window)
			{
				m_data = data;
				m_window = window;

				// If the data item is closable, listen for close events.
				if (data is IClosable)
				{
					(data as IClosable).RequestClose += OnDataClosed_;
				}

				// View models that implement IWindow set the caption-button and taskbar flags
				// before the window is shown.
				if (data is IWindow)
				{
					var winData = data as IWindow;
					// Handle this explicitly if not set through bindings.
					if (window.ResizeMode == ResizeMode.NoResize)
					{
						if (winData.CanMinimize)
						{
							window.ResizeMode = ResizeMode.CanMinimize;
						}
					}
					window.ShowInTaskbar = winData.ShowInTaskbar;

					WindowBehaviours.SetCanClose(window, winData.CanClose);
					WindowBehaviours.SetCanMinimize(window, winData.CanMinimize);
					WindowBehaviours.SetCanMaximize(window, winData.CanMaximize);
				}

				var cancelByParentData = data as ICancelOnParentWindowClose;
				if (cancelByParentData != null)
				{
					WindowBehaviours.SetCancelOnClose(window, cancelByParentData.CancelAndClose);
				}

				// m_bCanResize is still false on a fresh tracker, since it is only set in
				// OnWindowLoaded_, so this branch never runs from the constructor.
				if (m_bCanResize)
				{
					window.ResizeMode = ResizeMode.CanResize;
				}

				window.Loaded += OnWindowLoaded_;
				window.Closing += OnWindowClosing_;
				window.Closed += OnWindowClosed_;
				window.SizeChanged += OnWindowSizeChanged_;
				window.SourceInitialized += OnWindowSourceInitialized_;
			}

			/// <summary>
			/// A popup has no Closing stage, so only request-close and Closed are wired and no
			/// validation runs.
			/// </summary>
			public InstanceTracker(object data, Popup popup)
			{
				m_data = data;
				m_popup = popup;

				// If the data item is closable, listen for close events.
				if (data is IClosable)
				{
					(data as IClosable).RequestClose += OnDataClosed_;
				}

				popup.Closed += OnWindowClosed_;
			}

			#endregion // Public Interface

			#region Event Handling

			void OnWindowSourceInitialized_(object sender, EventArgs eventArgs)
			{
				m_bSourceInitialized = true;

				var oldSTC = m_window.SizeToContent;
				var oldS2DP = m_window.SnapsToDevicePixels;
				m_window.SnapsToDevicePixels = true;
				// Toggling SizeToContent away and back forces WPF to re-measure the content once
				// the HWND exists; restoring both values afterwards leaves the caller's settings
				// unchanged.
				m_window.SizeToContent = (oldSTC == SizeToContent.WidthAndHeight) ? SizeToContent.Height : SizeToContent.Manual;
				m_window.SizeToContent = oldSTC;
				m_window.SnapsToDevicePixels = oldS2DP;
			}

			void OnWindowLoaded_(object sender, EventArgs e)
			{
				var root = RootElement_;
				if (root == null)
				{
					return;
				}

				// Set up window properties from bindable stuff.
				string title = DialogBehaviours.GetTitle(root);
				if (title != null)
				{
					m_window.Title = title;
				}

				// Attached values read from the content replace those set from IWindow in the
				// constructor.
				m_bCenterOnResize = DialogBehaviours.GetCenterOnResize(root);
				m_bCanResize = DialogBehaviours.GetCanResize(root);
				if (m_bCanResize)
				{
					m_window.ResizeMode = ResizeMode.CanResize;
				}

				WindowBehaviours.SetCanClose(m_window, WindowBehaviours.GetCanClose(root));
				WindowBehaviours.SetCanMinimize(m_window, WindowBehaviours.GetCanMinimize(root));
				WindowBehaviours.SetCanMaximize(m_window, WindowBehaviours.GetCanMaximize(root));

				// Center on monitor
				double monitorWidth = DialogBehaviours.GetMonitorWidth(root);
				double monitorHeight = DialogBehaviours.GetMonitorHeight(root);
				// NaN on either attached value means no monitor-relative size was requested, and
				// the window keeps its content size.
				if (!double.IsNaN(monitorWidth) && !double.IsNaN(monitorHeight))
				{
					Rect oldBounds = m_window.RestoreBounds;
					var monitorBounds = GetMonitorBounds_(oldBounds);
					// ClipToUnit keeps the fraction in the unit range, so 0.5 on a 1920-wide work
					// area gives a width of 960.
					double width = monitorBounds.Width * NumericOps.ClipToUnit(monitorWidth);
					double height = monitorBounds.Height * NumericOps.ClipToUnit(monitorHeight);
					// Keeps the old centre while applying the new size; an 800x600 window at
					// (100,100) becoming 1000x700 moves to (0,50).
					Rect newBounds = new Rect(oldBounds.Left + (oldBounds.Width - width) / 2, oldBounds.Top + (oldBounds.Height - height) / 2, width, height);
					newBounds = BoundToMonitor_(newBounds);
					// SizeToContent must be Manual, or the explicit Width and Height set below are
					// overridden by content sizing.
					m_window.SizeToContent = SizeToContent.Manual;
					m_window.Left = newBounds.Left;
					m_window.Top = newBounds.Top;
					m_window.Width = newBounds.Width;
					m_window.Height = newBounds.Height;
				}

				// Set min
				if (DialogBehaviours.GetMinWidth(root) > 0.0)
				{
					m_window.MinWidth = DialogBehaviours.GetMinWidth(root);
				}
				if (DialogBehaviours.GetMinHeight(root) > 0.0)
				{
					m_window.MinHeight = DialogBehaviours.GetMinHeight(root);
				}
			}

			void OnWindowSizeChanged_(object sender, SizeChangedEventArgs e)
			{
				// Size changes before SourceInitialized come from the initial layout and are
				// ignored, so only later resizes re-centre the window.
				if (!m_bSourceInitialized || !m_bCenterOnResize)
				{
					return;
				}

				// Move the window so that it's still centered in the window.
				var newLoc = new Rect(m_window.Left + (e.PreviousSize.Width - e.NewSize.Width) / 2,
					m_window.Top + (e.PreviousSize.Height - e.NewSize.Height) / 2, e.NewSize.Width, e.NewSize.Height);
				newLoc = BoundToMonitor_(newLoc);
				m_window.Left = newLoc.Left;
				m_window.Top = newLoc.Top;
			}

			void OnDataClosed_(bool bValue)
			{
				// Only set DialogResult when it's a modal dialog.
				if (m_window != null)
				{
					try
					{
						// Setting DialogResult on a window not shown with ShowDialog throws
						// InvalidOperationException, which is how a modeless window is told apart
						// here.
						m_window.DialogResult = bValue;
					}
					catch (InvalidOperationException)
					{
						// Non-modal, so just close it.
						m_window.Close();
					}
				}

				if (m_popup != null)
				{
					m_popup.IsOpen = false;
				}
			}

			void OnWindowClosing_(object sender, CancelEventArgs e)
			{
				// When closing a modal with OK result,
				if (m_data is IValidatable)
				{
					// Validation runs only for an OK result; a cancel or a null result closes
					// without asking the view model.
					if (m_window.DialogResult != null)
					{
						if (m_window.DialogResult.Value)
						{
							// Give the viewmodel a chance to have a look before we close the window.
							if (!((IValidatable)m_data).Validate())
							{
								// Don't close the window if the viewmodel doesn't like it.
								e.Cancel = true;
							}
						}
					}
				}
			}

			void OnWindowClosed_(object sender, EventArgs e)
			{
				// If the data item is closable, stop listening for things.
				if (m_data is IClosable)
				{
					var closeableData = m_data as IClosable;
					closeableData.RequestClose -= OnDataClosed_;
					// This ensures complete-cleanup because there are certain instances where the object won't be destroyed because of circular references.
					closeableData.Closed();
				}

				if (m_data is FrameworkElement)
				{
					// Destroy the content contentpresenter after all the dust has settled to prevent objects from dangling directly from the singleton interface.
					var parentWindow = ControlOps.FindParent<Window>((FrameworkElement)m_data, p => (p != null));
					if (parentWindow != null)
					{
						// Clearing Content detaches a FrameworkElement data object from the window
						// tree before the tracker drops its references.
						parentWindow.Content = null;
					}
				}

				// Remove this instance from singletons
				if (ms_singletonMap.ContainsKey(m_data))
				{
					// Remove the entry only when it points at this tracker, so a closing window
					// cannot evict a newer tracker registered for the same data object.
					if (ms_singletonMap[m_data] == this)
					{
						ms_singletonMap.Remove(m_data);
					}
				}

				if (m_window != null)
				{
					m_window.Loaded -= OnWindowLoaded_;
					m_window.Closed -= OnWindowClosed_;
					m_window.Closing -= OnWindowClosing_;
					m_window.SizeChanged -= OnWindowSizeChanged_;
					m_window.SourceInitialized -= OnWindowSourceInitialized_;
					FrameworkElement root = RootElement_;
					if (root != null)
					{
						ControlOps.DisposeChildren(root);
					}
					// If the owner window is currently active, we should activate it when THIS window destructs.
					var interopHelper = new WindowInteropHelper(m_window);
					var ownerWin = HwndSource.FromHwnd(interopHelper.Owner);
					if (ownerWin != null)
					{
						Window win = ownerWin.RootVisual as Window;
						if (win != null)
						{
							win.Activate();
						}
					}
				}

				if (m_popup != null)
				{
					m_popup.Closed -= OnWindowClosed_;
				}
				// Destroy strong-typed references for GC findability.
				m_window = null;
				m_popup = null;
				m_data = null;
			}

			#endregion // Event Handling

			#region Properties

			public Window Window
			{
				get
				{
					return m_window;
				}
			}

			public object Data
			{
				get
				{
					return m_data;
				}
			}

			#endregion // Properties

			#region Utilities

			FrameworkElement RootElement_
			{
				get
				{
					// Null after close; content lookups in later handlers then stop early.
					if ((m_window == null) || (m_data == null))
					{
						return null;
					}

					// Dialog behaviours are attached to dialog content.  If the content is not a FrameworkElement, 
					// then look for the first child in windows content is FrameworkElement.
					if (m_data is FrameworkElement)
					{
						return m_data as FrameworkElement;
					}
					else
					{
						// Non-element data is shown through a DataTemplate, so the attached
						// behaviours sit on the generated visual root.
						return ControlOps.FindVisualObjectForLogicalObject(m_window, m_data);
					}
				}
			}

			#endregion // Utilities

			#region Attributes

			bool m_bSourceInitialized;
			bool m_bCenterOnResize;
			bool m_bCanResize;

			Window m_window;
			Popup m_popup;
			object m_data;

			#endregion // Attributes
		}

		#endregion // InstanceTracker

		#region New Stuff

		public static Window ShowChildMaximizingModeless(object data, string resourceKey = "WindowStyle")
		{
			return ShowChildMaximizingModeless_(data, resourceKey).Window;
		}
		static InstanceTracker ShowChildMaximizingModeless_(object data, string resourceKey = "WindowStyle")
		{
			var window = new Window();
			// Use the topmost window as the owner of the modeless window.
			var owner = ms_activeWindows.FirstOrDefault();
			SetOwner_(window, owner);
			// Unlike ShowChildModeless_, this window is resizable and sized manually rather than
			// by its content.
			window.ResizeMode = ResizeMode.CanResize;
			window.SizeToContent = SizeToContent.Manual;
			window.ShowInTaskbar = false;
			window.Style = (Style)window.FindResource(resourceKey);
			CenterWindowOnOwner(window);
			window.Title = (string)EagleClr.Localization.GetString("MainWindowTitle");
			window.Content = data;
			var tracker = AddDialog_(data, window);

			window.Show();
			return tracker;
		}

		#endregion // New Stuff
	}
} // Namespace GuiClr.Controls
