namespace GuiClr.UserMgmt
{
    /// <summary>
    /// The attribute flags of a VMS user, one bit each (the names its callers test and set).
    /// </summary>
    public enum VmsUserAttribute
    {
        Adim, Admin, AirTrafficControl, AxisAdmin, AxisDistributedLogin, AxisLocalLogin, CloudEnabled,
        Disablable, Disabled, EnableCloud, ExternallyManaged, ForcePasswordChange, GalrarelBlue,
        HasLdapSynchronizedGroup, HasRole, IsInternal, IsTemporary, Ldap, NeverExpires, Policy,
        ReadOnlyGroupUser, TemporarilyDisabled, Timeout, TotpKeyExists, TotpResetRequired, Unclaimed,
        Undeletable, VMS_ATTR_LOGGED_CLIENT
    }

    /// <summary>
    /// The attribute flags of a VMS group, one bit each (the names its callers test and set).
    /// </summary>
    public enum VmsGroupAttribute
    {
        ACS, ALARM, Active, Adim, Admin, Assignable, IsAdministrator, IsBuiltIn, IsDefault, IsHidden,
        IsInternal, IsLocked, IsReadOnly, IsSystem, IsTemporary, IsVmsSynced, Ldap, LdapSynchronized,
        Locked, Monitor, NotDeletable, NotRenamable, OperatorSettings, RankRestricted, ReadOnly,
        ReadOnlyGroupUser, ReadOnlyObjectList, ReadOnlyPrivileges, RemoteImport, RequestSync, Retained,
        SiteView, Standalone, System
    }

    /// <summary>
    /// A user's attribute flags. A reference type, so `user.VmsAttributes[a] = v` changes the user.
    /// </summary>
    public class VmsUserAttributes
    {
        private ulong m_bits;

        public VmsUserAttributes()
        {
        }

        public VmsUserAttributes(VmsUserAttributes other)
        {
            m_bits = other.m_bits;
        }

        public bool this[VmsUserAttribute attribute]
        {
            get { return (m_bits & (1UL << (int)attribute)) != 0; }
            set { m_bits = value ? m_bits | (1UL << (int)attribute) : m_bits & ~(1UL << (int)attribute); }
        }
    }

    /// <summary>
    /// A group's attribute flags, changed in place like VmsUserAttributes.
    /// </summary>
    public class VmsGroupAttributes
    {
        private ulong m_bits;

        public VmsGroupAttributes()
        {
        }

        public VmsGroupAttributes(VmsGroupAttributes other)
        {
            m_bits = other.m_bits;
        }

        public bool this[VmsGroupAttribute attribute]
        {
            get { return (m_bits & (1UL << (int)attribute)) != 0; }
            set { m_bits = value ? m_bits | (1UL << (int)attribute) : m_bits & ~(1UL << (int)attribute); }
        }
    }
}
