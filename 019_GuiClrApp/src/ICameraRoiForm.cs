/*
 * Declares a closable form whose device, export job, region rectangle, stream mode, parent tab
 * panel and caption are all settable.
 */
using EagleClr;
using GuiClr.Controls;
using System.Windows;

namespace GuiClr.App
{
    public interface ICameraRoiForm : IClosable
    {
        DeviceGid Device { get; set; }
        Uuid ExportJob { get; set; }
        Rect ROI { get; set; }
        StreamMode StreamMode { get; set; }
        ITabPanel ParentTabPanel { get; set; }
        string Caption { get; set; }
    }
}
