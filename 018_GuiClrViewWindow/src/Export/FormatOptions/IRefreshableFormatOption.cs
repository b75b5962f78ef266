/*
 * Marks a format option that can be asked to refresh itself.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IRefreshableFormatOption
    {
        void Refresh();
    }
}
