using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace GuiClr.Controls
{
    /// <summary>
    /// A number box with up and down buttons: the arrows, the Up and Down keys and the buttons
    /// step Value by SmallChange within Minimum..Maximum.
    /// </summary>
    public class NumericUpDown : RangeBase
    {
        static NumericUpDown()
        {
            var text = new FrameworkElementFactory(typeof(TextBox));
            text.SetBinding(TextBox.TextProperty, new Binding("Value")
                { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });

            var up = new FrameworkElementFactory(typeof(RepeatButton));
            up.SetValue(ContentControl.ContentProperty, "\u25B2");
            up.SetValue(ButtonBase.CommandProperty, ms_increase);
            var down = new FrameworkElementFactory(typeof(RepeatButton));
            down.SetValue(ContentControl.ContentProperty, "\u25BC");
            down.SetValue(ButtonBase.CommandProperty, ms_decrease);

            var buttons = new FrameworkElementFactory(typeof(UniformGrid));
            buttons.SetValue(UniformGrid.ColumnsProperty, 1);
            buttons.SetValue(DockPanel.DockProperty, Dock.Right);
            buttons.AppendChild(up);
            buttons.AppendChild(down);

            var panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.AppendChild(buttons);
            panel.AppendChild(text);

            TemplateProperty.OverrideMetadata(typeof(NumericUpDown),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(NumericUpDown)) { VisualTree = panel }));
            MaximumProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(100.0));
            SmallChangeProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(1.0));

            CommandManager.RegisterClassCommandBinding(typeof(NumericUpDown),
                new CommandBinding(ms_increase, (s, e) => ((NumericUpDown)s).Value += ((NumericUpDown)s).SmallChange));
            CommandManager.RegisterClassCommandBinding(typeof(NumericUpDown),
                new CommandBinding(ms_decrease, (s, e) => ((NumericUpDown)s).Value -= ((NumericUpDown)s).SmallChange));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new KeyBinding(ms_increase, Key.Up, ModifierKeys.None));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new KeyBinding(ms_decrease, Key.Down, ModifierKeys.None));
        }

        private static readonly RoutedCommand ms_increase = new RoutedCommand("Increase", typeof(NumericUpDown));
        private static readonly RoutedCommand ms_decrease = new RoutedCommand("Decrease", typeof(NumericUpDown));

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new NumericUpDownAutomationPeer(this);
        }
    }
}
