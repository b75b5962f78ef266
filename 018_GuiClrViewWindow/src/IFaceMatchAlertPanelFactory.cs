/*
 * Creates a child panel that shows a face match panel alert.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public interface IFaceMatchAlertPanelFactory
    {
        IChildPanel Create(IFaceMatchPanelAlert faceMatchPanelAlert);
    }
}
