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
        /// Builds the disc export panel from its markup: the file name, the recorders to pick from and the free size of the disc in the one picked.
        /// </summary>
        public ExportUsingDiscBurnUI()
        {
            InitializeComponent();
        }
    }
}
