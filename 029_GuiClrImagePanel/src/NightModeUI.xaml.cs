/*
 * Code-behind for the NightModeUI user control; it only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// NightModeUI.xaml 的互動邏輯
    /// </summary>
    public partial class NightModeUI : UserControl
    {
        public NightModeUI()
        {
            InitializeComponent();
        }
    }
}
