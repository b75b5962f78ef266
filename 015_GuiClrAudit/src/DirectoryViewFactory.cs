/*
 * Builds a read-only directory view for a server id, giving null instead of a view when no id is
 * passed.
 */
using GuiClr.App;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.Directory.IReadOnlyDirectoryView;

namespace GuiClr.Audit
{
    public class DirectoryViewFactory : IDirectoryViewFactory
    {
        public IReadOnlyDirectoryView CreateReadOnlyDirectoryView(ServerGid serverId)
        {
            // A null id returns null rather than throwing, so the result must be checked.
            if (serverId == null)
            {
                return null;
            }
            return new GuiClr.Directory.ReadOnlyDirectoryView(serverId);
        }
    }
}
