/*
 * Holds one login session's details as read-only properties over private fields: who logged in,
 * from which computer and when, the client kind, dual-auth and EO state, and group membership. The
 * native constructor creates only the empty group list, so every other property returns its type's
 * default after it.
 */
using System.Collections.Generic;
using System;

namespace GuiClr.App
{
    public partial class LoginSessionInfo: ILoginSessionInfo
    {
        /// <summary>
        /// Built from the native record as its store passes it. The record's layout is not known on
        /// this side, so the fields keep their defaults (collections start empty).
        /// </summary>
        internal unsafe LoginSessionInfo(NativeLayouts.NativeBlockNinetyOne* nativeInfo)
        {
            // Only this field is set here, so GroupGids is never null after this constructor,
            // while the id and string fields stay null.
            m_groupGids = new List<GroupGid>();
        }

        private LoginSessionGid m_id;
        private string m_userName;
        private UserGid m_userId;
        private string m_userDomainName;
        private string m_computerName;
        private DateTime m_loginTime;
        private bool m_isLocalSession;

        private ClientType m_clientType;
        private bool m_isAvailable;

        private bool m_isDualAuthRequired;
        private string m_dualAuthUsername;
        
        private bool m_isEoEligible;
        private GroupGid m_eoGroupId;

        private ClientApplicationGid m_clientId;
        private List<GroupGid> m_groupGids;

        public virtual LoginSessionGid Id => m_id;

        public virtual UserGid UserId => m_userId;

        public virtual string UserName => m_userName;

        public virtual string UserDomainName => m_userDomainName;

        public virtual string ComputerName => m_computerName;

        public virtual DateTime LoginTime => m_loginTime;

        public virtual bool IsLocalSession => m_isLocalSession;

        public virtual bool IsAvailable => m_isAvailable;

        public virtual ClientType TypeOfClient => m_clientType;

        public virtual bool IsDualAuthRequired => m_isDualAuthRequired;

        /// <summary>
        /// True for any non-empty dual-auth user name; null and empty both count as not authorized.
        /// </summary>
        public virtual bool IsDualAuthorized => !String.IsNullOrEmpty(m_dualAuthUsername);

        public virtual string DualAuthUsername => m_dualAuthUsername;

        public virtual bool IsEoEligible => m_isEoEligible;

        /// <summary>
        /// The &amp;&amp; reads m_eoGroupId only when the session is eligible, so a null group id
        /// is not dereferenced while eligibility is false.
        /// </summary>
        public virtual unsafe bool IsEoEnabled => m_isEoEligible && m_eoGroupId.NativeGid->IsUsable();

        public virtual ClientApplicationGid ClientId => m_clientId;

        /// <summary>
        /// Returns the stored list itself, so changes a caller makes to it show up in this object.
        /// </summary>
        public virtual List<GroupGid> GroupGids => m_groupGids;
    }
}
