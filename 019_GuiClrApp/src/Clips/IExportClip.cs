using GuiClr.App.Export;

namespace GuiClr.App.Clips
{
    /// <summary>
    /// A clip owned by an export, which is where format and preview options live.
    /// </summary>
    public interface IExportClip : IClip
    {
        /// <summary>
        /// Hides IClip.Clone so the copy can be bound to a different export.
        /// </summary>
        new IExportClip Clone(IExport export);

        /// <summary>
        /// Just a wrapper around SavedView.
        /// </summary>
        IExport Export { get; }
    }
}
