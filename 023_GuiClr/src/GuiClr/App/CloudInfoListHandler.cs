/*
 * Reports cloud info changes, with added entries as full info and removed ones only by server id.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void CloudInfoListHandler(
        IEnumerable<CloudInfo> pAddedServers,
        IEnumerable<ServerGid> pRemovedServers
    );
}
