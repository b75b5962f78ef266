/*
 * Code-behind for the recipient settings WPF view; its constructor only loads the XAML-defined
 * components.
 */
using System.Windows.Controls;

namespace GuiClr.Alarms
{
    public partial class AlarmRecipientsSettingsView : UserControl
    {
        public AlarmRecipientsSettingsView()
        {
            InitializeComponent();
        }
    }
}
