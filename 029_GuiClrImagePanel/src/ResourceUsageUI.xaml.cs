/*
 * Code-behind for the ResourceUsageUI user control; the constructor only loads the XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// ResourceUsageUI.xaml 的互動邏輯
    /// </summary>
    public partial class ResourceUsageUI : UserControl
    {
        public ResourceUsageUI()
        {
            InitializeComponent();
        }
    }
}
