// Stand-in for Telerik UI for WPF (not served): the plain controls that the client's pages and views use,
// each built on the nearest WPF control, with only the members the client calls. WPF does not run here,
// so these only need to compile and behave plainly.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadComboBox : ComboBox
    {
    }

    public class RadListBox : ListBox
    {
    }

    public class RadListBoxItem : ListBoxItem
    {
    }

    public class RadTabControl : TabControl
    {
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadExpander : Expander
    {
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }

    public class RadTreeView : System.Windows.Controls.TreeView
    {
        public static readonly DependencyProperty IsDragDropEnabledProperty =
            DependencyProperty.Register(nameof(IsDragDropEnabled), typeof(bool), typeof(RadTreeView));

        public bool IsDragDropEnabled
        {
            get => (bool)GetValue(IsDragDropEnabledProperty);
            set => SetValue(IsDragDropEnabledProperty, value);
        }

        public event SelectionChangedEventHandler PreviewSelectionChanged;

        /// <summary>The selected item, bindable both ways as Telerik's is (TreeView's own is read-only); it follows the selection.</summary>
        public static new readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(RadTreeView),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public new object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            SelectedItem = e.NewValue;
        }
    }

    /// <summary>A button whose DropDownContent is open while IsOpen; a click toggles it (no popup is drawn here).</summary>
    public class RadDropDownButton : Button
    {
        public static readonly DependencyProperty DropDownContentProperty =
            DependencyProperty.Register(nameof(DropDownContent), typeof(object), typeof(RadDropDownButton));
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(RadDropDownButton));

        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        protected override void OnClick()
        {
            IsOpen = !IsOpen;
            base.OnClick();
        }
    }

    /// <summary>A text box whose Value is its text; Mask is kept but not enforced.</summary>
    public class RadMaskedTextInput : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(string), typeof(RadMaskedTextInput),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged_));

        public string Mask { get; set; }

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public event EventHandler<RadRoutedEventArgs> ValueChanged;

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            Value = Text;
        }

        private static void OnValueChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var input = (RadMaskedTextInput)d;
            if (input.Text != (string)e.NewValue)
            {
                input.Text = (string)e.NewValue;
            }
            input.ValueChanged?.Invoke(input, new RadRoutedEventArgs());
        }
    }

    public enum AlertScreenPosition
    {
        TopLeft,
        BottomRight,
    }

    /// <summary>A small window-like alert with a header, content and icon; a click runs its Command.</summary>
    public class RadDesktopAlert : ContentControl
    {
        public object Header { get; set; }
        public object Icon { get; set; }
        public System.Windows.Input.ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public bool CanAutoClose { get; set; } = true;

        /// <summary>In milliseconds.</summary>
        public int ShowDuration { get; set; } = 5000;

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }

    /// <summary>
    /// Shows each alert in a small window of its own (titled by its header), at the screen position
    /// and offset, the later ones stacked AlertsDistance apart; an alert that may close itself closes
    /// after its ShowDuration.
    /// </summary>
    public class RadDesktopAlertManager
    {
        private readonly List<Window> m_alerts = new List<Window>();

        public RadDesktopAlertManager(AlertScreenPosition screenPosition, Point offset)
        {
            ScreenPosition = screenPosition;
            Offset = offset;
        }

        public AlertScreenPosition ScreenPosition { get; }
        public Point Offset { get; }
        public double AlertsDistance { get; set; }

        public void ShowAlert(RadDesktopAlert alert, bool useAnimation)
        {
            var window = new Window { Content = alert, Title = alert.Header?.ToString(), SizeToContent = SizeToContent.WidthAndHeight, WindowStyle = WindowStyle.ToolWindow, ResizeMode = ResizeMode.NoResize, Topmost = true, ShowActivated = false, ShowInTaskbar = false };
            double stacked = 0;
            foreach (Window shown in m_alerts)
                stacked += shown.ActualHeight + AlertsDistance;
            window.Loaded += (s, e) =>
            {
                Rect area = SystemParameters.WorkArea;
                window.Left = ScreenPosition == AlertScreenPosition.TopLeft ? area.Left + Offset.X : area.Right - window.ActualWidth + Offset.X;
                window.Top = ScreenPosition == AlertScreenPosition.TopLeft ? area.Top + Offset.Y + stacked : area.Bottom - window.ActualHeight + Offset.Y - stacked;
            };
            window.Closed += (s, e) => m_alerts.Remove(window);
            m_alerts.Add(window);
            window.Show();
            if (alert.CanAutoClose)
            {
                var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(alert.ShowDuration) };
                timer.Tick += (s, e) => { timer.Stop(); window.Close(); };
                timer.Start();
            }
        }

        public void CloseAllAlerts(bool useAnimation)
        {
            foreach (Window window in m_alerts.ToArray())
                window.Close();
        }
    }

    /// <summary>Telerik's view-model base: raises PropertyChanged.</summary>
    public abstract class ViewModelBase : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            PropertyChanged = null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    public static class GeometryParser
    {
        public static Geometry GetGeometry(string pathData) => Geometry.Parse(pathData);
    }

    /// <summary>Visual tree look-ups.</summary>
    public static class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); ++i)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T match)
                {
                    yield return match;
                }
                foreach (T descendant in ChildrenOfType<T>(child))
                {
                    yield return descendant;
                }
            }
        }

        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (DependencyObject parent = VisualTreeHelper.GetParent(element); parent != null; parent = VisualTreeHelper.GetParent(parent))
            {
                if (parent is T match)
                {
                    return match;
                }
            }
            return null;
        }
    }
}

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>A wrapping items panel; 012 and 021 scroll it through its scroll owner.</summary>
    public class VirtualizingWrapPanel : WrapPanel
    {
        public ScrollViewer ScrollOwner => this.ParentOfType<ScrollViewer>();

        public void SetVerticalOffset(double offset)
        {
            ScrollOwner?.ScrollToVerticalOffset(offset);
        }
    }
}
