/*
 * Exposes only whether dewarping is available, with no setter.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IDewarping
    {
        bool IsAvailable { get; }
    }
}
