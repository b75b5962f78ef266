/*
 * Creates IdentitySearchQuery instances, so IdentitySearchQueries can be given another factory
 * through its constructor.
 */
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Search
{
    public class IdentitySearchQueryFactory : IIdentitySearchQueryFactory
    {
        public IIdentitySearchQuery CreateIdentitySearchQuery(IDoorEventInfo doorEventInfo, List<DeviceGid> cameras, IPermissionsManager permissionManager)
        {
            return new IdentitySearchQuery(doorEventInfo, cameras, permissionManager);
        }
    }
}
