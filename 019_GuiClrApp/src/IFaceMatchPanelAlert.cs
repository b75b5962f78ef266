/*
 * Declares a panel alert that carries a face-match start event.
 */
namespace GuiClr.App
{
    public interface IFaceMatchPanelAlert : IPanelAlert
    {
        IEventDeviceFaceMatchStart FaceMatchEvent { get; }
    }
}
