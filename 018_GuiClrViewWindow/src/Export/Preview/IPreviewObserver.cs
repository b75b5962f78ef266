/*
 * Observer that attaches to a preview and reacts to resolution, rotation, InputRoi and PanelRoi
 * changes.
 */
namespace GuiClr.ViewWindow.Export.Preview
{
    public interface IPreviewObserver
    {
        void AttachToPreview();
        void DisplayResolutionUpdated();
        void RotationUpdated();
        void InputRoiChanged();
        void PanelRoiChanged();
        void DetachFromPreview();
    }
}
