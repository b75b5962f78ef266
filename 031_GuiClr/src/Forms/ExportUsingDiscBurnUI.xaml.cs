using GuiClr.App;
using GuiClr.Directory;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Controls;
using GuiClr.Iotas;
using EagleCs;

namespace GuiClr.Forms
{
    public partial class ExportUsingDiscBurnUI : UserControl
    {
        /// <summary>
        /// Builds the disc export panel from its markup, which holds only an empty name box.
        /// </summary>
        public ExportUsingDiscBurnUI()
        {
            InitializeComponent();
        }
    }
}
