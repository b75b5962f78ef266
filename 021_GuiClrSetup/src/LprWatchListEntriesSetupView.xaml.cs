/*
 * Code-behind for the entries view; its constructor only calls InitializeComponent to build the
 * control from its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for LprWatchListEntriesSetupView.xaml
    /// </summary>
    public partial class LprWatchListEntriesSetupView : UserControl
    {
        public LprWatchListEntriesSetupView()
        {
            InitializeComponent();
        }
    }
}
