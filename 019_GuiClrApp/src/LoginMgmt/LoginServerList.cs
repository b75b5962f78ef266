/*
 * Holds the servers offered at login and the selected one, without any checks.
 */
namespace GuiClr.App.LoginMgmt
{
    using System.Collections.Generic;

    public class LoginServerList
    {
        public IEnumerable<IServerInfo> Servers { get; set; }
        public IServerInfo SelectedServer { get; set; }
    }
}
