using System.Linq;
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Lookups over the places of the view windows' view panels, for the actions that open a camera
    /// or an alert in one.
    /// </summary>
    internal static class ViewWindowOps
    {
        /// <summary>
        /// The first empty place of a view panel: the active window and its focused view panel are
        /// looked at first. With bVisibleOnly only the places the layouts show count.
        /// </summary>
        public static IChildPanel FindFirstEmptyPanel(bool bVisibleOnly)
        {
            var manager = GuiClr.App.GuiManager.Instance;
            var active = manager.ActiveWindow;
            foreach (var window in manager.ViewWindows.OrderBy(w => w == active ? 0 : 1))
            {
                var focused = window.FocusedViewPanel;
                foreach (var viewPanel in window.ViewPanels.OrderBy(p => p == focused ? 0 : 1))
                {
                    var children = bVisibleOnly ? viewPanel.VisibleChildPanels : viewPanel.ChildPanels;
                    var empty = children.FirstOrDefault(c => c.IsEmpty);
                    if (empty != null)
                        return empty;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the image panel of the active window's focused view panel that shows the device.
        /// Where none does, the device opens in the panel's first empty place, or else in its
        /// highest priority place.
        /// </summary>
        public static void SelectImagePanel(DeviceGid device, GuiClr.App.GuiManager guiManager, IImagePanelFactory imagePanelFactory)
        {
            var viewPanel = guiManager.ActiveWindow?.FocusedViewPanel;
            if (device == null || viewPanel == null)
                return;

            IChildPanel panel = viewPanel.VisibleChildPanels.OfType<IImagePanel>().FirstOrDefault(p => device.Equals(p.DeviceId));
            if (panel == null)
            {
                var place = viewPanel.VisibleChildPanels.FirstOrDefault(c => c.IsEmpty) ?? (viewPanel as GuiClr.App.ViewPanel)?.HighestPriorityViewPanel;
                if (place == null)
                    return;
                panel = imagePanelFactory.Create(device, viewPanel.ViewMode);
                viewPanel.SwapChildPanel(place, panel, true);
            }
            panel.SelectPanel();
        }
    }
}
