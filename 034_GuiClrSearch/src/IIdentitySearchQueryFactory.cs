/*
 * Creates one identity search query from a door event, its cameras and a permissions manager.
 */
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface IIdentitySearchQueryFactory
    {
        IIdentitySearchQuery CreateIdentitySearchQuery(IDoorEventInfo doorEventInfo, List<DeviceGid> cameras, IPermissionsManager permissionManager);
    }
}
