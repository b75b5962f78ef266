using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// The row of buttons under a search panel's criteria (Search and the like), side by side.
    /// </summary>
    public class PaneControl : ItemsControl
    {
        public PaneControl()
        {
            var panel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));
            panel.SetValue(System.Windows.Controls.StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }

        public IList Buttons
        {
            get { return Items; }
        }
    }

    /// <summary>
    /// A button of a PaneControl, showing its Text.
    /// </summary>
    public class PaneButton : Button
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(PaneButton), new PropertyMetadata(null, OnTextChanged_));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PaneButton)d).Content = e.NewValue;
        }
    }
}
