/*
 * Creates an alert panel from a panel alert and an image panel.
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    public interface IAlertPanelFactory
    {
        IAlertPanel Create(IPanelAlert alert, IImagePanel imagePanel);
    }
}
