using System;

namespace GuiClr.App
{
    /// <summary>
    /// Identifier for an access control entity; the native pointer is handed to the base class,
    /// which holds it.
    /// </summary>
    public unsafe class AccessControlGid : AccessControlGidBase
    {
        public AccessControlGid(CmnSys.AccessControlGidInterop* id) : base(id)
        {

        }

        /// <summary>
        /// An access control id over a native id block holding the uuid, in its site's cluster and
        /// under its root (none for a root itself).
        /// </summary>
        public AccessControlGid(EagleClr.Uuid id, ClusterGid clusterGid, AccessControlGid rootGid) : base((CmnSys.AccessControlGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
        {
            if (rootGid != null)
                ToAccessControlRootGid = rootGid;
        }

        /// <summary>
        /// The door as a plain id (019's map door menu looks links up and adds the door to a view by it).
        /// </summary>
        public Gid ToGid()
        {
            return this;
        }

        public override GidType Type
        {
            get
            {
                return GidType.AccessControl;
            }
        }

        public bool IsRoot
        {
            get
            {
                // True only when the native identifier reports itself as the root session.
                return NativeGid->IsRootSessionId();
            }
        }
    }
}
