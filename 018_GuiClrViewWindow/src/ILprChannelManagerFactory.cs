/*
 * Creates an Lpr channel manager for one server id.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public interface ILprChannelManagerFactory
    {
        ILprChannelManager Create(ServerGid serverGid);
    }
}
