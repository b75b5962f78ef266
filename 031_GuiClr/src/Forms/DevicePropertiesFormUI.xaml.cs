/*
 * Code-behind for a user control; its constructor does nothing but load the control's markup
 * through InitializeComponent.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Controls;
using GuiClr.Iotas;
using EagleCs;

namespace GuiClr.Forms
{
    public partial class DevicePropertiesFormUI : UserControl
    {
        #region UI Construct

        public DevicePropertiesFormUI()
        {
            InitializeComponent();
        }

        #endregion
    }
}
