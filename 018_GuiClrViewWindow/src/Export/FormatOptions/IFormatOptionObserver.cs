/*
 * Observer that attaches to format options and reacts to snapshot mode and InputRoi updates.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IFormatOptionObserver
    {
        void AttachToFormatOptions();
        void DetachFromFormatOptions();
        void SnapshotModeUpdate();
        void InputRoiUpdate();
    }
}
