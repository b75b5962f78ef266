using GuiClr.App.Export;

namespace GuiClr.ViewWindow.Export.Items
{
    /// <summary>
    /// Export of one clip (its SelectedClip): a video export is rebuilt from that clip when its
    /// format changes or it is dropped on the queue.
    /// </summary>
    public interface ISingleClipExport : IExport
    {
    }
}
