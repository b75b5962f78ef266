/*
 * Chooses between a Save As and a plain Save.
 */
namespace GuiClr.ViewWindow
{
    public enum SaveType
    {
        SaveAs,
        Save,
    }
}
