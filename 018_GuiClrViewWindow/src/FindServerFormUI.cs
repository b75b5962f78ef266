/*
 * Hosts the find-server view markup, loaded by InitializeComponent at construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    public partial class FindServerFormUI : UserControl
    {
        public FindServerFormUI()
        {
            InitializeComponent();
        }
    }
}
