/*
 * Login callback signature taking a cluster id and credentials, plus an interface exposing login
 * and logout capability flags.
 */
using GuiClr.App;

namespace GuiClr.Audit
{
    public delegate void LoginCompletedHandler(ClusterGid id, string username, string password);

    public interface ILoginObject
    {
        bool CanLogin { get; }
        bool CanLogout { get; }
        bool CloudLogin { get; }
        bool WindowsLogin { get; }
    }
}
