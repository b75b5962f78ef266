/*
 * Creates image panels: the parameterless overload returns a default panel. The other binds the
 * panel to a device and stream mode and turns on the appearance search, unusual filter and
 * watchlist tools.
 */
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    public class ImagePanelFactory : IImagePanelFactory
    {
        public IImagePanel Create()
        {
            return new ImagePanel();
        }

        public IImagePanel Create(DeviceGid deviceId, StreamMode streamMode)
        {
            return new ImagePanel()
            {
                DeviceId = deviceId,
                StreamMode = streamMode,
                AllowAppearanceSearch = true,
                AllowUnusualFilter = true,
                AllowAddToWatchlistTool = true,
                AllowAppearanceSearchFromImageTool = true
            };
        }
    }
}
