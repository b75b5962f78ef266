using GuiClr.App.Export.Formats;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// Video export (a clip of frames and sound) that can be burnt to disc and played as a clip.
    /// </summary>
    public interface IVideoFormat : IFormat
    {
    }
}
