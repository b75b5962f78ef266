using GuiClr.App;

namespace GuiClr.Client.Controls
{
    /// <summary>
    /// A setup page control that shows and edits one directory entry: the page's
    /// AttachToDirectory_ (006 DirectorySetupPage and GidDirectorySetupPage, 021 DirectorySetupPage) hands
    /// it the entry's proxy, disposing the one it had.
    /// </summary>
    public interface IDirectorySetupPageControl
    {
        IotaParameterProxy DirectoryProxy { get; set; }
    }
}
