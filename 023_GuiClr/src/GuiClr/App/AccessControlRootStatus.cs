namespace GuiClr.App
{
    public class AccessControlRootStatus : ConnectionInfoObject, IAccessControlRootStatus
    {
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
