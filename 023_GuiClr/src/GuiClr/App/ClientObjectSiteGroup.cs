/*
 * Holds a native weak pointer to a site object group and reports SiteGroup as RefType. The Group
 * property resolves that pointer through Module1.GetSiteObjectGroup on each read, and Dispose
 * follows the standard dispose pattern.
 */
using System;

using GuiClr.Base;

namespace GuiClr.App
{
    public partial class ClientObjectSiteGroup : ClientRefObject, IDisposable
    {
        unsafe public boost.SiteObjectGroupWeakPtr* m_pGroup;
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.SiteGroup;
            }
        }

        unsafe public SiteObjectGroup* Group
        {
            get
            {
                return Module1.GetSiteObjectGroup(m_pGroup);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
