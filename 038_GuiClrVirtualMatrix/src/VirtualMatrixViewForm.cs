namespace GuiClr.VirtualMatrix
{
    /// <summary>
    /// The window of one Virtual Matrix monitor: the view window's form (GuiManager.CreateViewForm_
    /// creates it and calls Initialize with the VirtualMatrixViewWindow, whose UI it shows).
    /// </summary>
    public class VirtualMatrixViewForm : ViewWindow.Form
    {
    }
}
