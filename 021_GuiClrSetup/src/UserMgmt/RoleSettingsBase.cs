/*
 * Base for role-settings objects tied to one cluster's user manager, which the instance owns and
 * disposes. The constructor subscribes to the manager's AllLoaded event and decides once, from
 * server capabilities, whether hierarchical ranks apply. After a successful load, and only when
 * hierarchical ranks are off, it works out the signed-in user's legacy rank from group membership.
 * Subclasses supply the Add, Edit and Delete commands, and the CanAdd, CanEdit, CanDelete and
 * Validate defaults deny every action and accept every state.
 */
using System;
using System.Linq;
using System.Windows.Input;
using EagleClr;

namespace GuiClr.Setup.UserMgmt
{
    using GuiClr.UserMgmt;
    using App;
    using System.Windows;

    public abstract class RoleSettingsBase : ProxyBase, Controls.IValidatable, IDisposable, IRolesSettings
    {
        ClusterGid m_clusterId;
        UserManager m_userMgr;
        bool m_bUseHierarchicalRanks;
        /// <summary>
        /// uint.MaxValue means no rank is known: it is the starting value and also what GetRank_
        /// returns for a user in no group.
        /// </summary>
        uint m_legacyUserRank = uint.MaxValue;

        //--------------------------------------------------------------------------------
        protected RoleSettingsBase(ClusterGid clusterId, UserManager userManager,
            ISystemCatalog systemCatalog)
        {
            m_clusterId = clusterId;
            m_userMgr = userManager;

            m_userMgr.AllLoaded += OnUserManagerLoaded_;

            // All is true for an empty sequence, so a cluster with no listed servers counts as
            // hierarchical, and the legacy rank then stays at uint.MaxValue.
            m_bUseHierarchicalRanks = systemCatalog.GetServers(m_clusterId).All(s => s.Caps[ServerCap.DsaRanks]);
        }

        //--------------------------------------------------------------------------------
        public virtual void Dispose()
        {
            // Unhooks the handler before disposing the manager, so no later AllLoaded event
            // reaches this object.
            if (m_userMgr != null)
            {
                m_userMgr.AllLoaded -= OnUserManagerLoaded_;
                m_userMgr.Dispose();
            }
        }

        //--------------------------------------------------------------------------------
        virtual public bool CanAdd
        {
            get
            {
                return false;
            }
        } // CanAdd

        virtual public bool CanEdit
        {
            get
            {
                return false;
            }
        }

        virtual public bool CanDelete
        {
            get
            {
                return false;
            }
        }

        //--------------------------------------------------------------------------------
        public abstract ICommand Add { get; }
        public abstract ICommand Edit { get; }
        public abstract ICommand Delete { get; }

        //--------------------------------------------------------------------------------
        public uint LegacyUserRank 
        { 
            get
            {
                return m_legacyUserRank;
            }

            protected set
            {
                SetValue_(ref m_legacyUserRank, value, () => LegacyUserRank);
            }
        }

        //--------------------------------------------------------------------------------
        protected ClusterGid ClusterGid { get { return m_clusterId; } }

        //--------------------------------------------------------------------------------
        public bool UseHierarchicalRanks
        {
            get
            {
                return m_bUseHierarchicalRanks;
            }
        } // UseHierarchicalRanks

        //--------------------------------------------------------------------------------
        public UserManager UserManager
        {
            get
            {
                return m_userMgr;
            }
        } // UserManager

        //--------------------------------------------------------------------------------
        virtual public bool Validate()
        {
            return true;
        } // Validate

        //--------------------------------------------------------------------------------
        protected virtual void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
        {
            // On a failed load LegacyUserRank keeps its previous value.
            if (EagleClr.ErrorUtil.IsFailure(error))
            {
                return;
            }

            // m_clusterId is ClusterGid::InvalidId, so we must wait
            // until the user manager gets its actual cluster id (on the
            // server) before retrieving the authenticated user's id.
            UserGid userGid = GuiManager.Instance.PermissionsManager.GetUserId(m_userMgr.ClusterGid);

            // Without a user id, or with hierarchical ranks on, no legacy rank is computed.
            if (userGid != null && !m_bUseHierarchicalRanks) // 2.0.1 style hierarchy (non-grouped)
            {
                LegacyUserRank = GetRank_(userGid);
            }
        }

        //--------------------------------------------------------------------------------
        protected uint GetRank_(UserGid userGid)
        {
            // Collects every group whose Users contains this user; membership in several groups is
            // allowed.
            var groups = m_userMgr.Groups.Where(g => g.Users.Contains(userGid)).ToList();

            if (!groups.Any())
            {
                return uint.MaxValue;
            }

            // The lowest LegacyRank wins, so a user in groups ranked 3 and 1 gets 1.
            return groups.Min(g => g.LegacyRank);
        }
    } // class RoleSettingsBase
}
