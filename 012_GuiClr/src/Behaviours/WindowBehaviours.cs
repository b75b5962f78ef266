/*
 * Gives a WPF window's own caption buttons working minimize, maximize and close commands, and lets
 * XAML switch those actions off through attached properties. Setting MinimizeCommandWindow,
 * MaximizeCommandWindow or CloseCommandWindow on a Button looks up, or creates, the single
 * WindowInstance for that window and assigns that instance's command to the button. The CanClose,
 * CanMinimize and CanMaximize properties on the window feed the same instance. The instance then
 * recomputes each command's Available flag and writes matching caption-button style bits into the
 * native window once its handle exists. Instances stay in a static map until the window's Closed
 * event removes them, and SetCancelOnClose can swap the close command in the meantime.
 */
using GuiClr.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Diagrams.Core;
using Keyboard = System.Windows.Input.Keyboard;
using MessageBox = System.Windows.MessageBox;

namespace GuiClr.Behaviours
{

    public class WindowBehaviours
    {
        #region Helper Classes

        /// <summary>
        /// Class, so that we can manage command state after command instance access and command instance creation are decoupled.
        /// </summary>
        private class WindowInstance
        {
            /// <summary>
            /// Window associated with this instance
            /// </summary>
            private Window m_window;
            /// <summary>
            /// Minimize command
            /// </summary>
            private Command m_minimizeCommand;
            /// <summary>
            /// Maximize command
            /// </summary>
            private Command m_maximizeCommand;
            /// <summary>
            /// Close command
            /// </summary>
            private Command m_closeCommand;
            /// <summary>
            /// Singleton instances
            /// </summary>
            private static Dictionary<Window, WindowInstance> ms_windows = new Dictionary<Window, WindowInstance>();

            /// <summary>
            /// Window instances
            /// </summary>
            /// <param name="window"></param>
            /// <returns></returns>
            public static WindowInstance Instance(Window window)
            {
                // A second lookup for the same window returns the cached object, so every button
                // bound to that window shares the same commands and flags. A null window makes the
                // dictionary throw ArgumentNullException.
                if (!ms_windows.TryGetValue(window, out var instance))
                {
                    instance = new WindowInstance(window);
                    ms_windows[window] = instance;
                }

                return instance;
            }

            /// <summary>
            /// Cache for close buttons
            /// </summary>
            private bool m_bCanClose = true;
            /// <summary>
            /// Cache for minimize buttons
            /// </summary>
            private bool m_bCanMinimize = true;
            /// <summary>
            /// Cache for maximize buttons
            /// </summary>
            private bool m_bCanMaximize = true;
            /// <summary>
            /// Cache for resizability
            /// </summary>
            private bool m_bCanResize = true;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="window"></param>
            public WindowInstance(Window window)
            {
                // Window raises no CLR event for ResizeMode, so changes to it are observed through
                // DependencyPropertyDescriptor. That listener is detached again in
                // OnWindowClosed_.
                this.m_window = window;

                this.m_window.KeyDown += this.OnWindowKeyDown_;
                this.m_window.Closed += this.OnWindowClosed_;
                // If the instance is created before the window has a native handle,
                // UpdateAvailability_ skips the style bits. This subscription reapplies them once
                // the handle exists.
                this.m_window.SourceInitialized += this.OnSourceInitialized_;

                DependencyPropertyDescriptor
                    .FromProperty(Window.ResizeModeProperty, typeof(Window))
                    .AddValueChanged(window, this.OnWindowResizableChanged_);

                // The commands must exist before UpdateAvailability_ runs, because it writes their
                // Available flags.
                this.m_minimizeCommand = new Command(OnMinimize_);
                this.m_maximizeCommand = new Command(OnMaximize_);
                this.m_closeCommand = new Command(OnClose_);

                // Seeds the resize cache that OnWindowResizableChanged_ compares against. NoResize
                // and CanMinimize both count as not resizable.
                this.m_bCanResize = this.m_window.ResizeMode == ResizeMode.CanResize || this.m_window.ResizeMode == ResizeMode.CanResizeWithGrip;

                this.UpdateAvailability_();
            }

            /// <summary>
            /// The minimize command
            /// </summary>
            public ICommand MinimizeCommand => this.m_minimizeCommand;
            /// <summary>
            /// The maximize command
            /// </summary>
            public ICommand MaximizeCommand => this.m_maximizeCommand;
            /// <summary>
            /// The close command
            /// </summary>
            public Command CloseCommand
            {
                get
                {
                    return this.m_closeCommand;
                }

                set
                {
                    // Replacing the command does not reach buttons that already received the
                    // previous one. Only later CloseCommandWindow assignments pick up the new
                    // value.
                    this.m_closeCommand = value;
                }
            }

            /// <summary>
            /// Determines whether the window can close
            /// </summary>
            public bool CanClose
            {
                get
                {
                    return this.m_bCanClose;
                }

                set
                {
                    if (this.m_bCanClose == value)
                    {
                        return;
                    }

                    this.m_bCanClose = value;

                    // Closing is tied to WS_SYSMENU, so a change here rewrites the native caption
                    // style as well as the close command's availability.
                    this.UpdateAvailability_();
                }
            }
            /// <summary>
            /// Determines whether the window can minimize
            /// </summary>
            public bool CanMinimize
            {
                get
                {
                    return this.m_bCanMinimize;
                }

                set
                {
                    if (this.m_bCanMinimize == value)
                    {
                        return;
                    }

                    this.m_bCanMinimize = value;

                    this.UpdateAvailability_();
                }
            }
            /// <summary>
            /// Determines whether the window can maximize
            /// </summary>
            public bool CanMaximize
            {
                get
                {
                    return this.m_bCanMaximize;
                }

                set
                {
                    if (this.m_bCanMaximize == value)
                    {
                        return;
                    }

                    this.m_bCanMaximize = value;
                    this.UpdateAvailability_();

                }
            }

            private void OnSourceInitialized_(object sender, EventArgs e)
            {
                // Runs once the HWND has been created. Before that point, UpdateAvailability_
                // could only update the commands.
                this.UpdateAvailability_();
            }

            /// <summary>
            /// Handle minimization procedure
            /// </summary>
            private void OnMinimize_()
            {
                // m_window is cleared when the window closes, so a button still holding this
                // command does nothing afterwards.
                if (this.m_window != null)
                {
                    this.m_window.WindowState = WindowState.Minimized;
                }
            }
            /// <summary>
            /// Handle maximization procedure
            /// </summary>
            private void OnMaximize_()
            {
                if (this.m_window != null)
                {
                    // Works as a toggle: Maximized goes to Normal, and any other state, including
                    // Minimized, goes to Maximized.
                    this.m_window.WindowState = this.m_window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
                }
            }

            private void OnClose_()
            {
                if (this.m_window != null)
                {
                    this.m_window.Close();
                }
            }

            /// <summary>
            /// Handler for window states changed
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void OnWindowResizableChanged_(object sender, EventArgs e)
            {
                // Uses the same rule as the constructor, so only a switch between resizable and
                // non-resizable triggers an update. For example, changing CanResize to
                // CanResizeWithGrip returns early.
                bool bCanResize = this.m_window.ResizeMode == ResizeMode.CanResize || this.m_window.ResizeMode == ResizeMode.CanResizeWithGrip;

                if (bCanResize == this.m_bCanResize)
                {
                    return;
                }

                this.m_bCanResize = bCanResize;
                this.UpdateAvailability_();
            }

            /// <summary>
            /// Handles close of window with ALT + F4
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void OnWindowKeyDown_(object sender, KeyEventArgs e)
            {
                // While Alt is held, WPF reports F4 through SystemKey rather than Key, which is
                // why SystemKey is tested. The event is marked handled only when closing is
                // disallowed, so Alt+F4 is left alone otherwise.
                if (e.SystemKey == Key.F4 && Keyboard.Modifiers.HasFlag(ModifierKeys.Alt) && !this.m_bCanClose)
                {
                    e.Handled = true;
                }
            }
            /// <summary>
            /// Update command availability
            /// </summary>
            private void UpdateAvailability_()
            {
                if (this.m_window == null)
                {
                    return;
                }

                // Maximizing needs both the flag and a resizable mode, while minimizing also
                // accepts ResizeMode.CanMinimize. Example: with ResizeMode CanMinimize and all
                // flags true, bMaximize is false and bMinimize is true; with NoResize, both are
                // false.
                bool bMaximize = this.m_bCanMaximize && this.m_bCanResize;
                bool bMinimize = this.m_bCanMinimize && (m_bCanResize || m_window.ResizeMode == ResizeMode.CanMinimize);

                // The command flags are written even when no native handle exists yet, so they
                // reflect the current settings straight away.
                this.m_closeCommand.Available = this.m_bCanClose;
                this.m_maximizeCommand.Available = bMaximize;
                this.m_minimizeCommand.Available = bMinimize;

                // WindowInteropHelper.Handle is IntPtr.Zero until the native window is created. In
                // that case the style write is skipped here and redone from OnSourceInitialized_.
                var hWnd = new System.Windows.Interop.WindowInteropHelper(this.m_window).Handle;

                if (hWnd != IntPtr.Zero)
                {
                    // Reads the current style, changes only the three caption bits and writes it
                    // back, so all other style bits are kept. Clearing WS_SYSMENU removes the
                    // system menu together with its caption buttons.
                    int flags = User32.GetWindowLong(hWnd, GWL.STYLE);

                    SetFlag_(ref flags, CombinedWindowStyle.WS_SYSMENU, this.m_bCanClose);
                    SetFlag_(ref flags, CombinedWindowStyle.WS_MAXIMIZEBOX, bMaximize);
                    SetFlag_(ref flags, CombinedWindowStyle.WS_MINIMIZEBOX, bMinimize);

                    User32.SetWindowLong(hWnd, GWL.STYLE, flags);
                }
            }

            /// <summary>
            /// Sets or clears the bits of value in flags. Example: flags 0b1010 with value 0b0010
            /// and bSet false gives 0b1000; with bSet true and value 0b0100 it gives 0b1110.
            /// </summary>
            private void SetFlag_(ref int flags, int value, bool bSet)
            {
                if(bSet)
                {
                    flags |= value;
                }
                else
                {
                    flags &= ~value;
                }
            }

            /// <summary>
            /// Handles closing of the window
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void OnWindowClosed_(object sender, EventArgs e)
            {
                if (this.m_window == null)
                {
                    return;
                }

                // DependencyPropertyDescriptor.AddValueChanged keeps a strong reference to its
                // handler, so the ResizeMode listener is removed explicitly here.
                this.m_window.Closed -= this.OnWindowClosed_;

                DependencyPropertyDescriptor
                    .FromProperty(Window.ResizeModeProperty, typeof(Window))
                    .RemoveValueChanged(this.m_window, this.OnWindowResizableChanged_);

                // Removing the map entry lets a later Instance call for the same window build a
                // fresh instance. Clearing m_window turns the existing commands into no-ops and
                // makes repeated calls return early.
                ms_windows.Remove(this.m_window);
                this.m_window = null;
            }
        }

        #endregion
        #region Dependency Properties

        /// <summary>
        /// WindowChrome and the three command-window properties default to null. Their callbacks
        /// act only on a real Window or Button value.
        /// </summary>
        public static readonly DependencyProperty WindowChromeProperty = DependencyProperty.RegisterAttached("WindowChrome", typeof(WindowChrome), typeof(WindowBehaviours), new UIPropertyMetadata(null, OnWindowChromeChanged_));
        public static readonly DependencyProperty MinimizeCommandWindowProperty = DependencyProperty.RegisterAttached("MinimizeCommandWindow", typeof(Window), typeof(WindowBehaviours), new UIPropertyMetadata(null, OnMinimizeCommandWindowChanged_));
        public static readonly DependencyProperty MaximizeCommandWindowProperty = DependencyProperty.RegisterAttached("MaximizeCommandWindow", typeof(Window), typeof(WindowBehaviours), new UIPropertyMetadata(null, OnMaximizeCommandWindowChanged_));
        public static readonly DependencyProperty CloseCommandWindowProperty = DependencyProperty.RegisterAttached("CloseCommandWindow", typeof(Window), typeof(WindowBehaviours), new UIPropertyMetadata(null, OnCloseCommandWindowChanged_));
        /// <summary>
        /// The Can* properties default to true. WPF calls their callbacks only when the value
        /// changes, so the first callback for a window is for a false value.
        /// </summary>
        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.RegisterAttached("CanClose", typeof(bool), typeof(WindowBehaviours), new UIPropertyMetadata(true, OnCanCloseChanged_));
        public static readonly DependencyProperty CanMinimizeProperty = DependencyProperty.RegisterAttached("CanMinimize", typeof(bool), typeof(WindowBehaviours), new UIPropertyMetadata(true, OnCanMinimizeChanged_));
        public static readonly DependencyProperty CanMaximizeProperty = DependencyProperty.RegisterAttached("CanMaximize", typeof(bool), typeof(WindowBehaviours), new UIPropertyMetadata(true, OnCanMaximizeChanged_));

        #endregion
        #region Methods
        /// <summary>
        /// Get the window chrome
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WindowChrome GetWindowChrome(DependencyObject obj)
        {
            return (WindowChrome)obj.GetValue(WindowChromeProperty);
        }
        /// <summary>
        /// Set the window chrome
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetWindowChrome(DependencyObject obj, WindowChrome value)
        {
            obj.SetValue(WindowChromeProperty, value);
        }
        /// <summary>
        /// Occurs if the window chrome is changed
        /// </summary>
        private static void OnWindowChromeChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Only windows take a chrome. A null NewValue passes the next check, so clearing the
            // property still reaches BindChrome with a null template.
            if (obj == null || !(obj is System.Windows.Window))
            {
                return;
            }

            if (e.NewValue != null && !(e.NewValue is WindowChrome))
            {
                return;
            }

            // Compares references, so reassigning the same WindowChrome object does nothing.
            if (e.NewValue == e.OldValue)
            {
                return;
            }

            Window window = obj as Window;
            WindowChrome template = e.NewValue as WindowChrome;
            WindowChromeInstance.BindChrome(window, template);
        }

        /// <summary>
        /// Get the window object for the minimize command
        /// </summary>
        public static Window GetMinimizeCommandWindow(DependencyObject obj)
        {
            return (Window)obj.GetValue(MinimizeCommandWindowProperty);
        }
        /// <summary>
        /// Set the window object for the minimize command
        /// </summary>
        public static void SetMinimizeCommandWindow(DependencyObject obj, Window value)
        {
            obj.SetValue(MinimizeCommandWindowProperty, value);
        }
        /// <summary>
        /// Handle changed window for minimize command
        /// </summary>
        public static void OnMinimizeCommandWindowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Only a Button paired with a non-null window is wired. Setting the property back to
            // null leaves the earlier command on the button.
            if (!(obj is Button) || !(e.NewValue is Window))
            {
                return;
            }

            Button button = (Button)obj;
            Window window = (Window)e.NewValue;

            // Instance creates the WindowInstance on first use, so no Can* value has to be set on
            // the window beforehand.
            button.Command = WindowInstance.Instance(window).MinimizeCommand;
        }

        /// <summary>
        /// Get the window object for the maximize command
        /// </summary>
        public static Window GetMaximizeCommandWindow(DependencyObject obj)
        {
            return (Window)obj.GetValue(MaximizeCommandWindowProperty);
        }
        /// <summary>
        /// Set the window object for the maximize command
        /// </summary>
        public static void SetMaximizeCommandWindow(DependencyObject obj, Window value)
        {
            obj.SetValue(MaximizeCommandWindowProperty, value);
        }
        /// <summary>
        /// Handle changed window for maximize command
        /// </summary>
        public static void OnMaximizeCommandWindowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is Button) || !(e.NewValue is Window))
            {
                return;
            }

            Button button = (Button)obj;
            Window window = (Window)e.NewValue;

            button.Command = WindowInstance.Instance(window).MaximizeCommand;
        }

        /// <summary>
        /// Get the window object for the close command
        /// </summary>
        public static Window GetCloseCommandWindow(DependencyObject obj)
        {
            return (Window)obj.GetValue(CloseCommandWindowProperty);
        }
        /// <summary>
        /// Set the window object for the close command
        /// </summary>
        public static void SetCloseCommandWindow(DependencyObject obj, Window value)
        {
            obj.SetValue(CloseCommandWindowProperty, value);
        }
        /// <summary>
        /// Handle changed window for close command
        /// </summary>
        public static void OnCloseCommandWindowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is Button) || !(e.NewValue is Window))
            {
                return;
            }

            Button button = (Button)obj;
            Window window = (Window)e.NewValue;

            // Reads CloseCommand at this moment. For a replacement from SetCancelOnClose to reach
            // this button, that call must happen before this property is set.
            button.Command = WindowInstance.Instance(window).CloseCommand;
        }

        public static bool GetCanClose(DependencyObject obj)
        {
            return (bool)obj.GetValue(CanCloseProperty);
        }
        public static void SetCanClose(DependencyObject obj, bool value)
        {
            obj.SetValue(CanCloseProperty, value);
        }
        public static void OnCanCloseChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is Window) || !(e.NewValue is bool))
            {
                return;
            }

            bool bValue = (bool)e.NewValue;

            // The instance setter returns early on an unchanged value; otherwise it updates the
            // commands and the caption style.
            WindowInstance.Instance((Window)obj).CanClose = bValue;
        }

        public static bool GetCanMinimize(DependencyObject obj)
        {
            return (bool)obj.GetValue(CanMinimizeProperty);
        }
        public static void SetCanMinimize(DependencyObject obj, bool value)
        {
            obj.SetValue(CanMinimizeProperty, value);
        }
        public static void OnCanMinimizeChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is Window) || !(e.NewValue is bool))
            {
                return;
            }

            bool bValue = (bool)e.NewValue;

            WindowInstance.Instance((Window)obj).CanMinimize = bValue;
        }

        public static bool GetCanMaximize(DependencyObject obj)
        {
            return (bool)obj.GetValue(CanMaximizeProperty);
        }
        public static void SetCanMaximize(DependencyObject obj, bool value)
        {
            obj.SetValue(CanMaximizeProperty, value);
        }
        public static void OnCanMaximizeChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is Window) || !(e.NewValue is bool))
            {
                return;
            }

            bool bValue = (bool)e.NewValue;

            WindowInstance.Instance((Window)obj).CanMaximize = bValue;
        }

        /// <summary>
        /// Replaces the window's close command with one that runs cancelOnCloseCommand's Execute.
        /// The properties of the current close command that a bound button displays are copied
        /// over, so the button looks the same. A null cancelOnCloseCommand changes nothing.
        /// </summary>
        public static void SetCancelOnClose(Window window, Command cancelOnCloseCommand)
        {
            WindowInstance instance = WindowInstance.Instance(window);

            if (instance != null && cancelOnCloseCommand != null)
            {
                Command command;

                if(instance.CloseCommand != null)
                {
                    // The wrapper runs cancelOnCloseCommand.Execute in place of OnClose_, so
                    // invoking it no longer calls Window.Close.
                    command = new Command(actionWithArgs: cancelOnCloseCommand.Execute)
                    {
                        Enabled = instance.CloseCommand.Enabled,
                        Available = instance.CloseCommand.Available,
                        Image = instance.CloseCommand.Image,
                        AutomationId = instance.CloseCommand.AutomationId,
                        Selected = instance.CloseCommand.Selected,
                        Text = instance.CloseCommand.Text,
                        ToolTip =  instance.CloseCommand.ToolTip
                    };
                }
                else
                {
                    // When there is no current close command to copy from, the given command is
                    // used as is.
                    command = cancelOnCloseCommand;
                }

                instance.CloseCommand = command;
            }
        }

        #endregion
    }
}
