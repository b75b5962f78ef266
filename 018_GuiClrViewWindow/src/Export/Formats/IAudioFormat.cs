using GuiClr.App.Export.Formats;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// Export of the sound alone.
    /// </summary>
    public interface IAudioFormat : IFormat
    {
    }
}
