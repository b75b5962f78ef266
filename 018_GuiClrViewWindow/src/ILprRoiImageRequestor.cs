using GuiClr.App.Search;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The image request of a plate read: its padding around the plate comes from the LPR
    /// padding setting (LprRoiImageRequestor).
    /// </summary>
    public interface ILprRoiImageRequestor : IRoiImageRequestor
    {
    }
}
