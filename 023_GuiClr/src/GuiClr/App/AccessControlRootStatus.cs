namespace GuiClr.App
{
    public partial class AccessControlRootStatus : ConnectionInfoObject, IAccessControlRootStatus
    {
        /// <summary>
        /// The status for a native record as its store passes it: none for a missing record. The
        /// record's layout is not known on this side, so the fields keep their defaults.
        /// </summary>
        internal static unsafe AccessControlRootStatus Create(global::OpaqueBlock16_081* nativeInfo)
        {
            if (nativeInfo == null)
                return null;
            return new AccessControlRootStatus();
        }

        public virtual AccessControlGid Id { get { return m_gid; } }
        public virtual string Name { get { return m_name; } }
        /// <summary>
        /// Returns the endpoint string as held; this class does no parsing or validation of it.
        /// </summary>
        public virtual string Endpoint { get { return m_endpointStr;  } }

        private AccessControlGid m_gid;
        private string m_name;
        private string m_endpointStr;
    }
}
