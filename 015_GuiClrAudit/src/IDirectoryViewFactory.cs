/*
 * Declares the contract for getting a read-only directory view for a given server id.
 */
using GuiClr.App;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.Directory.IReadOnlyDirectoryView;

namespace GuiClr.Audit
{
    public interface IDirectoryViewFactory
    {
        IReadOnlyDirectoryView CreateReadOnlyDirectoryView(ServerGid serverId);
    }
}
