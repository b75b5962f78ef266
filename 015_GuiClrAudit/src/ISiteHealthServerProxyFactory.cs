/*
 * Factory contract that builds one SiteHealthServerProxy from an IServerInfo.
 */
using GuiClr.App;

namespace GuiClr.Audit
{
    public interface ISiteHealthServerProxyFactory
    {
        SiteHealthServerProxy Create(IServerInfo serverInfo);
    }
}
