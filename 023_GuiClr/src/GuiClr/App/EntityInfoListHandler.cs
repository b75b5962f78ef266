/*
 * Reports entity changes, with added entities as full info and removed ones by device id.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void EntityInfoListHandler(IEnumerable<IEntityInfo> pAddedEntities, IEnumerable<DeviceGid> pRemovedEntities);
}
