using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using GuiClr.Utils;
using GuiClr.Win32;

namespace GuiClr.Behaviours
{
	/// <summary>
	/// Holds one chrome binding: window hooks, the rounded region, hit testing and full screen
	/// state.
	/// </summary>
	internal class WindowChromeInstance
	{
        #region Public static methods

		/// <summary>
		/// Bind chrome to window or unbind if <paramref name="chrome"/> is null.
		/// </summary>
		public static void BindChrome(Window window, WindowChrome chrome)
		{
			// Any earlier binding for this window is undone first. That removes it from the store,
			// so each window has at most one instance.
			WindowChromeInstance instance;
			if (ms_windowChromes.TryGetValue(window, out instance))
			{
				instance.UnbindFromWindow_();
			}

			if (null != chrome)
			{
				ms_windowChromes[window] = new WindowChromeInstance(window, chrome);
			}
		}

        #endregion

		#region Private methods and properties

		private WindowChromeInstance(Window window, WindowChrome windowChrome)
		{
			m_window = window;
			m_chrome = windowChrome;

			m_chrome.FullScreenChanged += OnChromeFullScreenChanged_;
			m_window.SourceInitialized += OnSourceInitialized_;
			m_window.Closed += (e, s) => {
				UnbindFromWindow_();
			};

			m_defaultBorderSize = new Thickness(SystemParameters.BorderWidth);
			// WindowStyle must set to none! Window style WS_BORDER must be reseted
			// Window style WS_SIZEBOX and WS_SYSMENU must be this values, WPF cant resize window without it
			m_window.WindowStyle = WindowStyle.None;

			// ResizeMode has no change event of its own, so the property descriptor is used to be
			// told when it changes.
			var dpd = DependencyPropertyDescriptor.FromProperty(Window.ResizeModeProperty, typeof(Window));
			dpd.AddValueChanged(window, OnWindowResized_);

			// Sets the resize flag from the ResizeMode the window already has.
			UpdateResizeFlag_();

			// A window whose source already exists will not raise SourceInitialized again.
			if (PresentationSource.FromVisual(m_window) is HwndSource)
			{
				OnSourceInitialized_(m_window, EventArgs.Empty);
			}
		}

		private void UnbindFromWindow_()
		{
			if (null != m_window)
			{
				m_window.Closed -= (e, s) => {
					UnbindFromWindow_();
				};

				m_window.SourceInitialized -= OnSourceInitialized_;

				ms_windowChromes.Remove(m_window);

				var dpd = DependencyPropertyDescriptor.FromProperty(Window.ResizeModeProperty, typeof(Window));
				dpd.RemoveValueChanged(m_window, OnWindowResized_);
			}

			if (null != m_hwndSource)
			{
				m_hwndSource.RemoveHook(WndProc_);
			}

			if (null != m_chrome)
			{
				m_chrome.FullScreenChanged -= OnChromeFullScreenChanged_;
			}

			// All references are dropped, so later calls through this instance find nothing to act
			// on.
			m_window = null;
			m_chrome = null;
			m_hwnd = IntPtr.Zero;
			m_hwndSource = null;
			m_hitTestElement = null;
		}

		/// <summary>
		/// Switches between full screen and the previous placement when the chrome's IsFullScreen
		/// changes.
		/// </summary>
		private void OnChromeFullScreenChanged_()
		{
			// The nearest monitor is used, so a window spanning two screens goes full screen on
			// the one it mostly covers.
			var monitor = User32.MonitorFromWindow(m_hwnd, MONITOR.DEFAULTTONEAREST);
			if (monitor == IntPtr.Zero)
				return;

			var monitorInfo = new MONITORINFO();
			User32.GetMonitorInfo(monitor, monitorInfo);

			var mon = monitorInfo.rcMonitor;
			var work = monitorInfo.rcWork;

			if (false == m_chrome.IsFullScreen)
			{
				// Only a normal window goes back to the placement saved on entering full screen. A
				// maximized one is fitted to the monitor work area.
				var needToRestore = (m_window.WindowState == WindowState.Normal);
				var pos = needToRestore ? m_placement.NormalPosition : work;

				User32.SetWindowPos(m_hwnd, IntPtr.Zero,
					pos.left, pos.top, pos.right - pos.left, pos.bottom - pos.top, SWP.NOZORDER | SWP.DRAWFRAME);
			}
			else
			{
				// The placement is saved before the window is stretched over the whole monitor, so
				// leaving full screen can restore it.
				User32.GetWindowPlacement(m_hwnd, out m_placement);

				User32.SetWindowPos(m_hwnd, HWND.TOP, mon.left, mon.top,
					mon.right - mon.left, mon.bottom - mon.top, SWP.DRAWFRAME);
			}
		}

		private void OnWindowResized_(object sender, EventArgs e)
		{
			UpdateResizeFlag_();
		}

		private void OnSourceInitialized_(object sender, EventArgs e)
		{
			// The hook can be added only after SourceInitialized, because the HWND and its
			// HwndSource do not exist before that.
			var hwndSource = PresentationSource.FromVisual(m_window) as HwndSource;
			hwndSource.AddHook(WndProc_);

			m_hwndSource = hwndSource;
			m_hwnd = new WindowInteropHelper(m_window).Handle;

			UpdateStyle_();
		}

		private void UpdateResizeFlag_()
		{
			if (null == m_window)
				return;

			var resizeMode = m_window.ResizeMode;
			m_bAllowResizing = (ResizeMode.CanResize == resizeMode || ResizeMode.CanResizeWithGrip == resizeMode);
		}

		private void UpdateRoundingRect_()
		{
			if (false == m_bUpdateRegions)
				return;

			// Cleared while working because SetWindowRgn can send WM_WINDOWPOSCHANGED, which calls
			// back into this method. The flag stops that nested call and is set again at the end.
			m_bUpdateRegions = false;

			var windowRect = GetWindowRect_();

			if (User32.IsZoomed(m_hwnd))
			{
				var monitor = User32.MonitorFromWindow(m_hwnd, MONITOR.DEFAULTTONEAREST);
				var monitorInfo = new MONITORINFO();
				User32.GetMonitorInfo(monitor, monitorInfo);

				var rect = m_chrome.IsFullScreen ? monitorInfo.rcMonitor : monitorInfo.rcWork;
				// SetWindowRgn takes coordinates relative to the window's own origin. For a window
				// at (-8,-8) and a work area of (0,0,1920,1040), the region becomes
				// (8,8,1928,1048).
				rect.left -= (int)windowRect.Left;
				rect.top -= (int)windowRect.Top;
				rect.right -= (int)windowRect.Left;
				rect.bottom -= (int)windowRect.Top;

				var fullScreenRgn = Gdi32.CreateRectRgnIndirect(ref rect);
				User32.SetWindowRgn(m_hwnd, fullScreenRgn, true);
			}
			else
			{
				// CreateRoundRectRgn takes the width and height of the corner ellipse, so the
				// radius is doubled. A radius of 6 gives 12 before DPI scaling.
				int regionLength = (int)m_chrome.CornerRadius * 2;
				// GDI leaves out the right and bottom edges of the region, so one pixel is added
				// to cover the whole window.
				var roundRectRgn = Gdi32.CreateRoundRectRgn(0, 0, (int)windowRect.Width + 1, (int)windowRect.Height + 1,
					GeometryOps.ScaleX(regionLength), GeometryOps.ScaleY(regionLength));
				User32.SetWindowRgn(m_hwnd, roundRectRgn, true);
			}

			m_bUpdateRegions = true;
		}

		private void UpdateStyle_()
		{
			int style = User32.GetWindowLong(m_hwnd, GWL.STYLE);
			// Removing WS_CAPTION stops Windows from drawing a title bar. The frame is drawn by
			// the chrome instead.
			style &= ~(int)WS.CAPTION;
			User32.SetWindowLong(m_hwnd, GWL.STYLE, style);

			UpdateRoundingRect_();

			// SWP_DRAWFRAME (frame changed) makes Windows send WM_NCCALCSIZE again, so the new
			// style takes effect without a move or resize.
			User32.SetWindowPos(m_hwnd, IntPtr.Zero, 0, 0, 0, 0,
				SWP.NOSIZE | SWP.NOMOVE | SWP.NOZORDER | SWP.DRAWFRAME);
		}

		private IntPtr OnNcCalcSize_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			// In order to remove borders and other spaces from window we must return 0 as client size
			// Returning 0 as client size means that entire window size will be visible for client (DirectX, OpenGL, Qt etc) 
			// It means, that window will be litarally fill up entire screen. In order to maximize window withouth hiding window caption and so on, we must do it correctly in WmGetMinMaxButton
			// By default, if we dont handle this message we will get ordinary windows maximize behavior which is not what we want in this case.
			bHandled = true;
			// Redraw the whole window when its size changes
			return new IntPtr((int)WVR.HREDRAW | (int)WVR.VREDRAW);
		}

		private Rect GetWindowRect_()
		{
			RECT windowRect;
			User32.GetWindowRect(m_hwnd, out windowRect);
			return new Rect(windowRect.left, windowRect.top, windowRect.right - windowRect.left, windowRect.bottom - windowRect.top);
		}

		private IntPtr OnNcHitTest_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			bHandled = true;

			// A minimized window reports the whole area as caption.
			if (User32.IsIconic(m_hwnd))
				return new IntPtr((int)HT.CAPTION);

			var bZoomed = User32.IsZoomed(m_hwnd);

			var windowOriginal = GetWindowRect_();
			var lParamValue = (int)lParam.ToInt64();
    		// The low and high words of lParam are signed 16-bit screen coordinates. The cast to
    		// short keeps negative values on monitors left of or above the primary one, so 0xFFF6
    		// becomes -10 and not 65526.
    		var ptMouse = new Point((short)(lParamValue & 0xFFFF), (short)(lParamValue >> 16));
			var ptInWindow = new Point(ptMouse.X - windowOriginal.Left, ptMouse.Y - windowOriginal.Top);

			// Doing own hit test logic
			// HT_CLIENT - Window is not sizing
			// HTTOP - Resizing top window border
			// HTLEFT - Resizing left window border
			// HTBOTTOM - Resizing bottom window border
			// HTRIGHT - Resizing right window border
			// HTTOPLEFT - Resizing top-left window corner
			// HTTOPRIGHT - Reszing top-right window corner
			// HTBOTTOMLEFT - Resizing bottom-left window corner
			// HTBOTTOMRIGHT - Resizing bottom-right window corner
			// HTCAPTION - Dragging window (moving)

			// Window must be sizeable, so resize handles are accessable
			// Window must be not zoomed(!), because resize hit test will mess up resize logic
			var borderThickness = m_chrome.BorderThickness;
			var captionHeight = m_chrome.CaptionHeight;

			// This area starts below the caption and inside the side and bottom borders. Points
			// here are client points before any resize test runs.
			bool bOverClientArea = new Rect(borderThickness.Left, captionHeight,
				windowOriginal.Right - windowOriginal.Left - borderThickness.Right - borderThickness.Left,
				windowOriginal.Bottom - windowOriginal.Top - borderThickness.Bottom - m_chrome.CaptionHeight).Contains(ptInWindow);

			if (bOverClientArea)
			{
				return new IntPtr((int)HT.CLIENT);
			}

			bool bHitTestBorders = new Rect(borderThickness.Left, borderThickness.Top,
				windowOriginal.Right - windowOriginal.Left - borderThickness.Right - borderThickness.Left,
				windowOriginal.Bottom - windowOriginal.Top - borderThickness.Bottom - borderThickness.Top).Contains(ptInWindow);

			// Resize bands are used only outside the border rectangle, only when ResizeMode allows
			// resizing, and never while maximized.
			if (false == bHitTestBorders && m_bAllowResizing && false == bZoomed)
			{
				// Grow hit test area
				bool bLeft = ptInWindow.X <  borderThickness.Left * 4;
				bool bRight = ptInWindow.X > (windowOriginal.Width - borderThickness.Right * 4);
				bool bBottom = ptInWindow.Y > (windowOriginal.Height - borderThickness.Bottom * 2);
				bool bTop = ptInWindow.Y < borderThickness.Top * 4;

				// Corners are tested before single edges so a point in both bands resizes
				// diagonally.
				if (bLeft && bTop) return new IntPtr((int)HT.TOPLEFT);
				if (bRight && bTop) return new IntPtr((int)HT.TOPRIGHT);
				if (bLeft && bBottom) return new IntPtr((int)HT.BOTTOMLEFT);
				if (bRight && bBottom) return new IntPtr((int)HT.BOTTOMRIGHT);
				if (bLeft) return new IntPtr((int)HT.LEFT);
				if (bTop) return new IntPtr((int)HT.TOP);
				if (bRight) return new IntPtr((int)HT.RIGHT);
				if (bBottom) return new IntPtr((int)HT.BOTTOM);
			}

			// The element is looked up once and cached. If the name is empty or not found, the
			// whole window is used.
			if (null == m_hitTestElement)
			{
				var hitTestElename = m_chrome.HitTestElementName;
				if (false == string.IsNullOrEmpty(hitTestElename))
				{
					m_hitTestElement = ControlOps.FindChild<FrameworkElement>(m_window, hitTestElename);
				}

				if (null == m_hitTestElement)
				{
					m_hitTestElement = m_window;
				}
			}

			if (null != m_hitTestElement)
			{
				var ptRelative = m_hitTestElement.PointFromScreen(ptMouse);
				// No element under the point means empty background, and that area drags the
				// window like a caption.
				if (null == m_hitTestElement.InputHitTest(ptRelative))
				{
					return new IntPtr((int)HT.CAPTION);
				}

				return new IntPtr((int)HT.CLIENT);
			}

			return new IntPtr((int)HT.CAPTION);
		}

		private IntPtr OnWmSetTextOrIcon_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			// we need to temporarily remove WS_VISIBLE or WPF will draw non-client non-themed window frame above our custom frame
			// WPF will skip WM_NCPAINT if WS_VISIBLE is missing
			int oldStyle = User32.GetWindowLong(hwnd, GWL.STYLE);
			// Records whether WS_VISIBLE was set, so it is put back only in that case.
			bool bFrozen = (oldStyle & (int)WS.VISIBLE) == (int)WS.VISIBLE;
			User32.SetWindowLong(hwnd, GWL.STYLE, oldStyle & ~(int)WS.VISIBLE);

			var originalResult = User32.DefWindowProc(hwnd, msg, wParam, lParam);
			bHandled = true;

			// put back WS_VISIBLE if it was present
			if (bFrozen)
			{
				User32.SetWindowLong(hwnd, GWL.STYLE, oldStyle);
			}

			return originalResult;
		}

		private IntPtr OnWmWindowPosChanged_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			UpdateRoundingRect_();

			// DefWindowProc with WM_WINDOWPOSCHANGED will change window visibility to 'Collapsed', so we just want to skip it
			return IntPtr.Zero;
		}

		private IntPtr OnWmNcActivate_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			// because we removed WS_VISIBLE (see OnWmSetTextOrIcon_) we need to handle WM_NCACTIVATE and intercept the change
			// of the 'non client area activrated' flag
			// Don't let DefWindowProc not calling WMSetText, because it will draw non-client frame
			bHandled = true;

			// Passing -1 as lParam makes DefWindowProc update the active state without repainting
			// the non-client frame.
			return User32.DefWindowProc(hwnd, msg, wParam, new IntPtr(-1));
		}

		private IntPtr OnWmGetMinMaxInfo_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			// Make sure window will be maximized onto correct screen, setup min/max window size

			var minMax = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

			// Adjust the maximized size and position to fit the work area of the correct monitor
			// Usually its primary monitor, but window may be maximized on secondary monitor
			var hPrimaryMonitor = User32.MonitorFromPoint(new POINT { x = 0, y = 0 }, MONITOR.DEFAULTTOPRIMARY);
			var hWindowMonitor = User32.MonitorFromWindow(hwnd, MONITOR.DEFAULTTONEAREST);

			if (hPrimaryMonitor != IntPtr.Zero && hWindowMonitor != IntPtr.Zero)
			{
				var primaryMonitorInfo = new MONITORINFO();
				var windowMonitorInfo = new MONITORINFO();
				User32.GetMonitorInfo(hPrimaryMonitor, primaryMonitorInfo);
				User32.GetMonitorInfo(hWindowMonitor, windowMonitorInfo);

				var rcWorkArea = windowMonitorInfo.rcWork;
				var rcMonitorArea = windowMonitorInfo.rcMonitor;

				// Window position will be a bit smaller than monitor size
				minMax.maxPosition.x = Math.Abs(windowMonitorInfo.rcWork.left - windowMonitorInfo.rcMonitor.left);
				minMax.maxPosition.y = Math.Abs(windowMonitorInfo.rcWork.top - windowMonitorInfo.rcMonitor.top);

				// Outside full screen, maximizing is limited to the work area. In full screen it
				// covers the whole monitor.
				if (false == m_chrome.IsFullScreen)
				{
					minMax.maxSize.x = Math.Abs(rcWorkArea.right - rcWorkArea.left);
					minMax.maxSize.y = Math.Abs(rcWorkArea.bottom - rcWorkArea.top);
				}
				else
				{
					minMax.maxSize.x = Math.Abs(rcMonitorArea.right - rcMonitorArea.left);
					minMax.maxSize.y = Math.Abs(rcMonitorArea.bottom - rcMonitorArea.top);
				}

				// Window min/max size
				if (null != m_window)
				{
					// Setup window min/max track size (windows cant change its size in this range)
					if (m_window.MinWidth > 0 && false == double.IsInfinity(m_window.MinWidth))
					{
						minMax.minTrackSize.x = GeometryOps.ScaleX((int)m_window.MinWidth);
					}

					if (m_window.MinHeight > 0 && false == double.IsInfinity(m_window.MinHeight))
					{
						minMax.minTrackSize.y = GeometryOps.ScaleY((int)m_window.MinHeight);
					}

					if (m_window.MaxWidth > 0 && false == double.IsInfinity(m_window.MaxWidth))
					{
						minMax.maxTrackSize.x = GeometryOps.ScaleX((int)m_window.MaxWidth);
					}

					if (m_window.MaxHeight > 0 && false == double.IsInfinity(m_window.MaxHeight))
					{
						minMax.maxTrackSize.y = GeometryOps.ScaleY((int)m_window.MaxHeight);
					}
				}
			}

			// The changed structure must be copied back into lParam, or Windows keeps its own
			// values.
			Marshal.StructureToPtr(minMax, lParam, true);
			bHandled = true;

			return IntPtr.Zero;
		}

		private IntPtr WndProc_(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
		{
			switch ((WM)msg)
			{
				case WM.NCCALCSIZE:
					return OnNcCalcSize_(hwnd, msg, wParam, lParam, ref bHandled);

				case WM.NCHITTEST:
					return OnNcHitTest_(hwnd, msg, wParam, lParam, ref bHandled);
			
				case WM.SETICON:
				case WM.SETTEXT:
					return OnWmSetTextOrIcon_(hwnd, msg, wParam, lParam, ref bHandled);

				case WM.WINDOWPOSCHANGED:
					return OnWmWindowPosChanged_(hwnd, msg, wParam, lParam, ref bHandled);

				case WM.NCACTIVATE:
					return OnWmNcActivate_(hwnd, msg, wParam, lParam, ref bHandled);

				// Composition changes can reset the style and region, so both are applied again.
				// The message is still left unhandled.
				case WM.DWMCOMPOSITIONCHANGED:
					UpdateStyle_();
					break;

				case WM.GETMINMAXINFO:
					return OnWmGetMinMaxInfo_(hwnd, msg, wParam, lParam, ref bHandled);
			}

			return IntPtr.Zero;
		}

		private Window m_window;
		private WindowChrome m_chrome;
		private IntPtr m_hwnd;
		private HwndSource m_hwndSource;
		private Thickness m_defaultBorderSize;
		private UIElement m_hitTestElement;
		private bool m_bAllowResizing;

		private bool m_bUpdateRegions = true;

		// Restore data
		private WINDOWPLACEMENT m_placement = WINDOWPLACEMENT.Default;

		// Static store to bind instance
		private static Dictionary<Window, WindowChromeInstance> ms_windowChromes = 
			new Dictionary<Window, WindowChromeInstance>();
        #endregion
    }
}
