/*
 * Supplies a read-only Details string for focus attention grid views.
 */
namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    public interface IDetailsText
    {
        string Details { get; }
    }
}
