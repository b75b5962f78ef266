/*
 * Creates a video intercom image panel for a device, optionally given an existing image panel,
 * which is null by default.
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    public interface IVideoIntercomFactory
    {
        IImagePanel CreateVideoIntercomPanel(DeviceGid device, IImagePanel imagePanel = null);
    }
}
