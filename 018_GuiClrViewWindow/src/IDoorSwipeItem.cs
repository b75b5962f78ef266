/*
 * One door swipe entry with user id, person name, time, description and badge image; the image is
 * requested through a GUI manager.
 */
using System;
using System.Windows.Media;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public interface IDoorSwipeItem
    {
        AccessControlGid UserId { get; }
        uint BadgeImageInitialSize { get; }
        string PersonName { get; }
        ImageSource Image { get; }
        DateTime DateTime { get; }
        string EventDescription { get; }
        void RequestImage(IGuiManagerBase guiManager);
    }
}
