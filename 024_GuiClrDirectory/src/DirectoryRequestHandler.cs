/*
 * Callback type through which IDirectoryView's Submit and Commit hand back their
 * ViewRequestResult.
 */
using GuiClr.App;

namespace GuiClr.Directory
{
    public delegate void DirectoryRequestHandler (ViewRequestResult result);
}
