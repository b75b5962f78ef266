using System;

namespace GuiClr.Client.Forms
{
    /// <summary>
    /// Kind of directory object the directory-object picker looks for (see DomainObject.Type).
    /// </summary>
    public enum DirectoryObjectType
    {
        LdapUser,
        LdapGroup
    }

    /// <summary>
    /// Where the directory-object picker looks the objects up; Gateway: through the site's
    /// directory (LDAP) gateway.
    /// </summary>
    public enum DirectoryObjectSource
    {
        Gateway
    }
}
