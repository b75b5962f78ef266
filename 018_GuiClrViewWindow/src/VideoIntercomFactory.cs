/*
 * Finds or creates an empty view slot and puts an image panel into it that streams the calling
 * device's intercom. An existing empty panel is used first. Only when none exists and the app has
 * the ApscCreatePanels capability is a new view panel added to the active window, taking focus. If
 * no slot with a parent window is found, the passed panel, possibly null, is returned unchanged.
 */
using GuiClr.App;
using GuiClr.ImagePanel;
using System.Linq;

namespace GuiClr.ViewWindow
{
    public class VideoIntercomFactory : IVideoIntercomFactory
    {
        public IImagePanel CreateVideoIntercomPanel(DeviceGid device, IImagePanel imagePanel = null)
        {
            var retImagePanel = imagePanel;
            var childPanelToUse = ViewWindowOps.FindFirstEmptyPanel(true);
            if (  childPanelToUse == null
                && GuiManager.Instance.HasCap(AppCaps_t.ApscCreatePanels))
            {
                var viewPanel = GuiManager.Instance.CreateViewPanel();
                // Add the empty panel in the active window with focus (we're intentionally stealing it)
                GuiManager.Instance.ActiveWindow.AddPanelWithFocus(viewPanel);
                childPanelToUse = viewPanel.ChildPanels.FirstOrDefault();
            }

            if (childPanelToUse?.ParentViewPanel?.ParentViewWindow != null)
            {
                retImagePanel = retImagePanel ?? new ImagePanel.ImagePanel();
                retImagePanel.AllowAppearanceSearch = true;

                childPanelToUse.ParentViewPanel.SwapChildPanel(childPanelToUse, retImagePanel, true);

                retImagePanel.ParentTabPanel.ParentViewWindow.FocusedPanel = retImagePanel.ParentTabPanel;
                retImagePanel.DeviceId = device;
                retImagePanel.StreamMode = StreamMode.StreamIntercom;
            }

            // With no slot and no panel passed in, this returns null, which the session and
            // controller treat as failure.
            return retImagePanel;
        }
    }
}
