/*
 * Provides attached properties that let dialog markup mark buttons as accept or cancel, pick the
 * element that takes focus on load, select text on focus, and store title, sizing and centering
 * values on elements. The accept and cancel handlers walk up from the clicked button to a Window
 * and set its DialogResult, closing the window directly if that assignment throws. The focus and
 * selection properties subscribe to element events when set to true. The title, size, resize and
 * centering properties have no change callback, so they only hold values for other code or
 * templates to read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GuiClr.Utils;

namespace GuiClr.Behaviours {
  /// <summary>
  ///   A companion behaviour class for dialog windows styled with the generic.xaml dialog templates.
  /// </summary>
  public class DialogBehaviours {
    #region Setting an ancestor 'Ok/Cancel' button

    /// <summary>
    /// Setting this to true on a Button makes it the dialog's accept button, both for clicks and,
    /// through IsDefault, for the Enter key.
    /// </summary>
    public static readonly DependencyProperty OkButtonProperty =
        DependencyProperty.RegisterAttached("OkButton", typeof(bool), typeof(Button),
                                            new UIPropertyMetadata(false, OnOkButtonPropertyChanged_));

    /// <summary>
    /// Like OkButton it closes the dialog with a true result on click, but it leaves IsDefault
    /// untouched, so Enter still goes to the primary accept button.
    /// </summary>
    public static readonly DependencyProperty SecondaryOkButtonProperty =
        DependencyProperty.RegisterAttached("SecondaryOkButton", typeof(bool), typeof(Button),
                                            new UIPropertyMetadata(false, OnSecondaryOkButtonPropertyChanged_));

    /// <summary>
    /// Setting this to true on a Button makes it the dialog's cancel button, both for clicks and,
    /// through IsCancel, for the Escape key.
    /// </summary>
    public static readonly DependencyProperty CancelButtonProperty =
        DependencyProperty.RegisterAttached("CancelButton", typeof(bool), typeof(Button),
                                            new UIPropertyMetadata(false, OnCancelButtonPropertyChanged_));

    public static bool GetOkButton(DependencyObject obj) {
      return (bool)obj.GetValue(OkButtonProperty);
    }

    public static void SetOkButton(DependencyObject obj, bool value) {
      obj.SetValue(OkButtonProperty, value);
    }

    private static void OnOkButtonPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      // The callback runs only when the effective value changes, so repeated sets of true do not
      // add the click handler twice; non-Button targets are ignored.
      if (!(obj is Button) || !(e.NewValue is bool)) return;
      var button = (Button)obj;
      var enableDialog = (bool)e.NewValue;
      if (enableDialog)
        button.Click += OnAcceptButtonClicked_;
      else
        button.Click -= OnAcceptButtonClicked_;
      // IsDefault follows the flag, so clearing the property also stops Enter from activating this
      // button.
      button.IsDefault = enableDialog;
    }

    public static bool GetSecondaryOkButton(DependencyObject obj) {
      return (bool)obj.GetValue(SecondaryOkButtonProperty);
    }

    public static void SetSecondaryOkButton(DependencyObject obj, bool value) {
      obj.SetValue(SecondaryOkButtonProperty, value);
    }

    private static void OnSecondaryOkButtonPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      // Same guard as the primary button; only the Click subscription changes here.
      if (!(obj is Button) || !(e.NewValue is bool)) return;
      var button = (Button)obj;
      if ((bool)e.NewValue)
        button.Click += OnAcceptButtonClicked_;
      else
        button.Click -= OnAcceptButtonClicked_;
    }

    /// <summary>
    /// Shared by the primary and secondary accept buttons, so both end the dialog in the same way.
    /// </summary>
    private static void OnAcceptButtonClicked_(object sender, RoutedEventArgs e) {
      if (!(sender is DependencyObject)) return;
      // Moving focus to the clicked button makes whichever element held focus lose it before the
      // window closes.
      if (e.OriginalSource is Button original) original.Focus();
      // The predicate accepts every candidate, so the first Window that ControlOps.FindParent
      // finds above the button is used; if none is found the click does nothing further.
      var window = ControlOps.FindParent<Window>(sender as DependencyObject, c => { return true; });
      if (window != null)
        try {
          // For a window opened with ShowDialog, assigning DialogResult also closes it and makes
          // ShowDialog return true.
          window.DialogResult = true;
        }
        catch (Exception) {
          // WPF throws when DialogResult is set on a window not shown modally; closing it directly
          // still dismisses it, just without a result.
          window.Close();
        }
    }

    public static bool GetCancelButton(DependencyObject obj) {
      return (bool)obj.GetValue(CancelButtonProperty);
    }

    public static void SetCancelButton(DependencyObject obj, bool value) {
      obj.SetValue(CancelButtonProperty, value);
    }

    private static void OnCancelButtonPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      if (!(obj is Button) || !(e.NewValue is bool)) return;
      var button = (Button)obj;
      var enableDialog = (bool)e.NewValue;
      if (enableDialog)
        button.Click += OnCancelButtonClicked_;
      else
        button.Click -= OnCancelButtonClicked_;
      // IsCancel lets Escape trigger the same click path as a mouse click.
      button.IsCancel = enableDialog;
    }

    /// <summary>
    /// Mirrors the accept handler with a false result, but does not move focus first.
    /// </summary>
    private static void OnCancelButtonClicked_(object sender, RoutedEventArgs e) {
      if (!(sender is DependencyObject)) return;
      var window = ControlOps.FindParent<Window>(sender as DependencyObject, c => { return true; });
      if (window != null)
        try {
          window.DialogResult = false;
        }
        catch (Exception) {
          window.Close();
        }
    }

    #endregion

    #region Ensuring focus on load 

    /// <summary>
    /// When set to true on a FrameworkElement, the element takes keyboard focus each time its
    /// Loaded event fires.
    /// </summary>
    public static readonly DependencyProperty FirstFocusProperty =
        DependencyProperty.RegisterAttached("FirstFocus", typeof(bool), typeof(FrameworkElement),
                                            new UIPropertyMetadata(false, OnFirstFocusChanged_));

    public static bool GetFirstFocus(DependencyObject obj) {
      return (bool)obj.GetValue(FirstFocusProperty);
    }

    public static void SetFirstFocus(DependencyObject obj, bool value) {
      obj.SetValue(FirstFocusProperty, value);
    }

    /// <summary>
    /// Only a change to true attaches a Loaded handler; a change to false does not remove one added
    /// earlier.
    /// </summary>
    private static void OnFirstFocusChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      if (!(obj is FrameworkElement) || !(e.NewValue is bool)) return;
      var element = (FrameworkElement)obj;
      if ((bool)e.NewValue)
        element.Loaded += (sender, args) => {
          Keyboard.Focus(element);
          // For a TextBox, SelectAll is queued on the dispatcher so it runs after the current
          // focus work has been processed rather than inside it.
          if (element is TextBox)
            element.Dispatcher.BeginInvoke(new Action(() => { ((TextBox)element).SelectAll(); }));
        };
    }

    /// <summary>
    /// When set to true on a TextBox, its whole text is selected every time it gains keyboard
    /// focus, not only on the first load.
    /// </summary>
    public static readonly DependencyProperty SelectAllProperty =
        DependencyProperty.RegisterAttached("SelectAll", typeof(bool), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(false, OnSelectAllChanged_));

    public static bool GetSelectAll(DependencyObject obj) {
      return (bool)obj.GetValue(SelectAllProperty);
    }

    public static void SetSelectAll(DependencyObject obj, bool value) {
      obj.SetValue(SelectAllProperty, value);
    }

    /// <summary>
    /// Targets that are not TextBoxes are ignored, and as with FirstFocus only the change to true
    /// subscribes a handler.
    /// </summary>
    private static void OnSelectAllChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      if (!(obj is TextBox) || !(e.NewValue is bool)) return;
      var tb = (TextBox)obj;
      // The selection is queued on the dispatcher rather than made inside the focus event, so it
      // runs after that event has been handled.
      if ((bool)e.NewValue)
        tb.GotKeyboardFocus += (sender, args) => tb.Dispatcher.BeginInvoke(new Action(() => tb.SelectAll()));
    }

    #endregion

    #region Dialog custom title bar

    /// <summary>
    /// Stores a dialog title on an element; there is no change callback, so nothing here reacts to
    /// it, and the default is null.
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.RegisterAttached("Title", typeof(string), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(null));

    public static string GetTitle(DependencyObject obj) {
      return (string)obj.GetValue(TitleProperty);
    }

    public static void SetTitle(DependencyObject obj, string value) {
      obj.SetValue(TitleProperty, value);
    }

    /// <summary>
    /// Defaults to true, so a title is treated as shown unless it is turned off explicitly.
    /// </summary>
    public static readonly DependencyProperty ShowTitleProperty =
        DependencyProperty.RegisterAttached("ShowTitle", typeof(bool), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(true));

    public static bool GetShowTitle(DependencyObject obj) {
      return (bool)obj.GetValue(ShowTitleProperty);
    }

    public static void SetShowTitle(DependencyObject obj, bool value) {
      obj.SetValue(ShowTitleProperty, value);
    }

    #endregion

    #region Centering dialog windows on resize

    /// <summary>
    /// A plain stored flag with no callback; any centering on resize must be done by code that
    /// reads it.
    /// </summary>
    public static readonly DependencyProperty CenterOnResizeProperty =
        DependencyProperty.RegisterAttached("CenterOnResize", typeof(bool), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(false));

    public static bool GetCenterOnResize(DependencyObject obj) {
      return (bool)obj.GetValue(CenterOnResizeProperty);
    }

    public static void SetCenterOnResize(DependencyObject obj, bool value) {
      obj.SetValue(CenterOnResizeProperty, value);
    }

    /// <summary>
    /// A plain stored flag that defaults to false; this class does not change any window's resize
    /// mode from it.
    /// </summary>
    public static readonly DependencyProperty CanResizeProperty =
        DependencyProperty.RegisterAttached("CanResize", typeof(bool), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(false));

    public static bool GetCanResize(DependencyObject obj) {
      return (bool)obj.GetValue(CanResizeProperty);
    }

    public static void SetCanResize(DependencyObject obj, bool value) {
      obj.SetValue(CanResizeProperty, value);
    }

    #endregion

    #region Adjust dialog dynamic size according to monitor display

    /// <summary>
    /// Defaults to NaN rather than 0, so an unset width can be told apart from any real number,
    /// since NaN equals no value.
    /// </summary>
    public static readonly DependencyProperty MonitorWidthProperty =
        DependencyProperty.RegisterAttached("MonitorWidth", typeof(double), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(Double.NaN));

    public static double GetMonitorWidth(DependencyObject obj) {
      return (double)obj.GetValue(MonitorWidthProperty);
    }

    public static void SetMonitorWidth(DependencyObject obj, double value) {
      obj.SetValue(MonitorWidthProperty, value);
    }

    /// <summary>
    /// Same convention as MonitorWidth: NaN until a height is assigned.
    /// </summary>
    public static readonly DependencyProperty MonitorHeightProperty =
        DependencyProperty.RegisterAttached("MonitorHeight", typeof(double), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(Double.NaN));

    public static double GetMonitorHeight(DependencyObject obj) {
      return (double)obj.GetValue(MonitorHeightProperty);
    }

    public static void SetMonitorHeight(DependencyObject obj, double value) {
      obj.SetValue(MonitorHeightProperty, value);
    }
    #endregion


    #region Minimum window size


    /// <summary>
    /// Stored minimum width with a default of 0; no callback applies it to a window here.
    /// </summary>
    public static readonly DependencyProperty MinWidthProperty =
        DependencyProperty.RegisterAttached("MinWidth", typeof(double), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(0.0d));

    public static double GetMinWidth(DependencyObject obj) {
      return (double)obj.GetValue(MinWidthProperty);
    }

    public static void SetMinWidth(DependencyObject obj, double value) {
      obj.SetValue(MinWidthProperty, value);
    }

    /// <summary>
    /// Stored minimum height with a default of 0, used the same way as MinWidth.
    /// </summary>
    public static readonly DependencyProperty MinHeightProperty =
        DependencyProperty.RegisterAttached("MinHeight", typeof(double), typeof(DialogBehaviours),
                                            new UIPropertyMetadata(0.0d));

    public static double GetMinHeight(DependencyObject obj) {
      return (double)obj.GetValue(MinHeightProperty);
    }

    public static void SetMinHeight(DependencyObject obj, double value) {
      obj.SetValue(MinHeightProperty, value);
    }

    #endregion

  }
}
