// Stand-in for the native directory-object picker behind 006 GuiClr.Client.Forms.DirectoryObjectDialog
// (an opaque native struct in Forms/Directory.cs; the picker searched LDAP users or groups through the
// site's directory gateway or the OS object picker, a host that is not rebuilt here; see README). With no
// directory reachable, the picker offers nothing: it returns false (nothing picked) and no objects.
using System;
using System.Collections.Generic;

namespace GuiClr.Client.Forms
{
    partial struct DirectoryObjectDialog
    {
        public static bool Show(IntPtr hParent, string p1, string p2, string p3, DirectoryObjectType type, DirectoryObjectSource source, out IEnumerable<DomainObject> domainObjects)
        {
            domainObjects = new DomainObject[0];
            return false;
        }
    }
}
