using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.UserMgmt
{
    /// <summary>
    /// A VMS group of one cluster: its members, rank and privilege masks. Edits change this object
    /// only; UserManager.AddUpdate sends them.
    /// </summary>
    public class Group : IDisposable
    {
        /// <summary>
        /// A group the cluster's directory already holds.
        /// </summary>
        public Group(GroupGid id)
        {
            Id = id;
            Users = new HashSet<UserGid>();
            DualAuthGroups = new HashSet<GroupGid>();
            m_attributes = new VmsGroupAttributes();
            m_privilegesDefined = new VmsGroupPrivileges();
            m_privilegesEditable = new VmsGroupPrivileges();
        }

        /// <summary>
        /// A copy of another group, with the other group's id (the pages that make a new group from a
        /// template set a new one).
        /// </summary>
        public Group(Group other)
        {
            Id = other.Id;
            Name = other.Name;
            Description = other.Description;
            Domain = other.Domain;
            LdapBaseDn = other.LdapBaseDn;
            RankId = other.RankId;
            LegacyRank = other.LegacyRank;
            MinimumPasswordStrength = other.MinimumPasswordStrength;
            IsDualAuthEnabled = other.IsDualAuthEnabled;
            IsTotpRequired = other.IsTotpRequired;
            IsEmergencyOverrideEnabled = other.IsEmergencyOverrideEnabled;
            ThirdPartyId = other.ThirdPartyId;
            Users = new HashSet<UserGid>(other.Users);
            DualAuthGroups = new HashSet<GroupGid>(other.DualAuthGroups);
            m_attributes = new VmsGroupAttributes(other.m_attributes);
            m_privilegesDefined = new VmsGroupPrivileges(other.m_privilegesDefined);
            m_privilegesEditable = new VmsGroupPrivileges(other.m_privilegesEditable);
        }

        public GroupGid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The name that tells groups of a site apart: the name, qualified by its domain when it has
        /// one.
        /// </summary>
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(Domain) ? Name : Domain + "\\" + Name; }
        }

        public string Description { get; set; }

        public string Domain { get; set; }

        public string LdapBaseDn { get; set; }

        /// <summary>
        /// The rank of the group in the rank hierarchy; null when hierarchical ranks are not used.
        /// </summary>
        public Gid RankId { get; set; }

        /// <summary>
        /// The rank number of servers without a rank hierarchy (0 is the highest).
        /// </summary>
        public uint LegacyRank { get; set; }

        public ulong MinimumPasswordStrength { get; set; }

        public bool IsDualAuthEnabled { get; set; }

        public bool IsTotpRequired { get; set; }

        public bool IsEmergencyOverrideEnabled { get; set; }

        /// <summary>
        /// The access control role this group stands for, if any.
        /// </summary>
        public Gid ThirdPartyId { get; set; }

        public HashSet<UserGid> Users { get; set; }

        public HashSet<GroupGid> DualAuthGroups { get; set; }

        public VmsGroupAttributes VmsAttributes { get { return m_attributes; } }

        /// <summary>
        /// The privileges the group may hold at all, and those its editors may change.
        /// </summary>
        public VmsGroupPrivileges VmsPrivilegesDefined { get { return m_privilegesDefined; } }

        public VmsGroupPrivileges VmsPrivilegesEditable { get { return m_privilegesEditable; } }

        public void Dispose()
        {
        }

        private readonly VmsGroupAttributes m_attributes;
        private readonly VmsGroupPrivileges m_privilegesDefined;
        private readonly VmsGroupPrivileges m_privilegesEditable;
    }
}
