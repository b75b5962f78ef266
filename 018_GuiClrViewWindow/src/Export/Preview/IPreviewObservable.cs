/*
 * Registers preview observers and notifies them of display resolution, rotation and InputRoi
 * updates.
 */
namespace GuiClr.ViewWindow.Export.Preview
{
    public interface IPreviewObservable
    {
        void Attach(IPreviewObserver observer);
        void Detach(IPreviewObserver observer);
        void NotifyDisplayResolutionUpdated();
        void NotifyRotationUpdated();
        void NotifyInputRoiUpdated();
    }
}
