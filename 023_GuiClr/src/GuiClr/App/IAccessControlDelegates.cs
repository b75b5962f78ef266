/*
 * Four public callbacks for access control root and entity statuses. The single-item callbacks
 * take one status, and the list callbacks take the added statuses plus the removed ids.
 */
using System.Collections.Generic;

using EagleClr;

using CmnSys.Rpc;

namespace GuiClr.App
{
    public delegate void AccessControlRootStatusHandler(IAccessControlRootStatus pAccessControlRootStatus);
    public delegate void AccessControlRootStatusListHandler(IEnumerable<IAccessControlRootStatus> pAddedAccessControlRootStatuses, IEnumerable<AccessControlGid> pRemovedAccessControlRootStatuses);

    public delegate void AccessControlEntityStatusHandler(IAccessControlEntityStatus pAccessControlEntityStatus);
    /// <summary>
    /// Both list callbacks report removals by AccessControlGid, the same id type the status
    /// interfaces expose as Id.
    /// </summary>
    public delegate void AccessControlEntityStatusListHandler(IEnumerable<IAccessControlEntityStatus> pAddedAccessControlEntityStatuses, IEnumerable<AccessControlGid> pRemovedAccessControlEntityStatuses);
}
