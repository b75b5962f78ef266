/*
 * Defines a WPF control whose only members are three dependency properties (a text, the buttons
 * panel content and a close-selection command), which a template and bindings fill in. It holds no
 * logic beyond wrapping GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class ActionBar : Control
    {
        /// <summary>
        /// Defaults to an empty string rather than null, so a template binding to Text shows
        /// nothing until a value is set.
        /// </summary>
        static public readonly DependencyProperty TextProperty =
                                    DependencyProperty.Register(nameof(Text), typeof(string), typeof(ActionBar),
                                    new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Typed as object so any content, such as a panel of buttons or a single element, can be
        /// placed in the bar.
        /// </summary>
        static public readonly DependencyProperty ButtonsPanelProperty =
                                    DependencyProperty.Register(nameof(ButtonsPanel), typeof(object), typeof(ActionBar),
                                    new UIPropertyMetadata(null));

        static public readonly DependencyProperty CloseSelectionCommandProperty =
                                    DependencyProperty.Register(nameof(CloseSelectionCommand), typeof(Command), typeof(ActionBar),
                                    new UIPropertyMetadata(null));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public object ButtonsPanel
        {
            get { return GetValue(ButtonsPanelProperty); }
            set { SetValue(ButtonsPanelProperty, value); }
        }

        public Command CloseSelectionCommand
        {
            get { return (Command)GetValue(CloseSelectionCommandProperty); }
            set { SetValue(CloseSelectionCommandProperty, value); }
        }
    }
}
