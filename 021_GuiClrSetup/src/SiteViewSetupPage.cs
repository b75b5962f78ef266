/*
 * Offers a cluster's primary site view for editing and writes it back on commit. The static
 * availability handler shows the page only for a cluster selection whose servers are not of mixed
 * versions and whose user holds ManageCluster permission on it. On each selection change,
 * OnSelectObject_ drops the old SiteViewM, creates a new one for the cluster and sets Site to what
 * Clone returns for its primary site view. OnCommit_ then sends Site back through that same
 * SiteViewM.
 */
using GuiClr;
using GuiClr.App;
using GuiClr.Client;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Conv;
using GuiClr.Res;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// Setup page for the cluster site view.
    /// </summary>
    public class SiteViewSetupPage : SetupPage
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public SiteViewSetupPage()
        {
            // Only the OK and Cancel buttons are offered.
            SetupButtons = SetupButtonType.Ok | SetupButtonType.Cancel;
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public override void Dispose()
        {
            // The site view model is disposed after the base page.
            base.Dispose();

            if( m_siteViewM != null )
            {
                m_siteViewM.Dispose();
            }
        }

        /// <summary>
        /// Access to page information.
        /// </summary>
        public new static ISetupPageInfo Info
        {
            get
            {
                // Builds a new descriptor object on each read; SetupPanel reads it once, in its
                // static constructor.
                SetupPageInfo<SiteViewSetupPage> result = new SetupPageInfo<SiteViewSetupPage>(
            Localization.GetString( StringIds.ClusterSiteViewSetupText ),
            ResourceLoader.GetSvgSource( "SvgIconsSetupSiteEditor" ),
            Localization.GetString( StringIds.SetupCategoryOther ),
            new SetupAvailabilityHandler( OnSetupAvailabilityChanged_ ) );

                return result;
            }
        }

        /// <summary>
        /// Called after we are alerted that the selected object has been changed.
        /// </summary>
        protected override void OnSelectObject_()
        {
            // Site and the model are reset first, so a non-cluster selection keeps nothing from
            // the previous cluster.
            Site = null;
            if( m_siteViewM != null )
            {
                m_siteViewM.Dispose();
                m_siteViewM = null;
            }
            if( SelectedObject.Type != GidType.ClusterEntity )
            {
                return;
            }

            m_clusterId = SelectedObject as ClusterGid;

            // When SiteViewM has no site for this primary id, Site stays null and a later commit
            // returns false.
            SiteViewGid thisSiteId = SiteViewGid.CreatePrimary( m_clusterId );

            m_siteViewM = new SiteViewM( m_clusterId );

            SiteView thisSite = m_siteViewM.GetSiteView( thisSiteId );

            if( thisSite != null )
            {
                Site = (SiteView)thisSite.Clone();
            }
        }

        /// <summary>
        /// Called when the selected object's availablility changes.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        protected static bool OnSetupAvailabilityChanged_( ref SetupAvailabilityInfo info )
        {

            // The checks run in order, and any single failure hides the page.
            if( info.gid.Type != GidType.ClusterEntity )
            {
                return false;
            }
            if( info.mixedServerVersions )
            {
                return false;
            }

            if( !GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.ManageCluster, info.gid as ClusterGid ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get the site nodes from this object.
        /// </summary>
        public SiteView Site
        {
            get
            {
                return m_site;
            }
            set
            {
                // Notifies only when the new value differs under !=.
                if( m_site != value )
                {
                    m_site = value;
                    RaisePropertyChanged_( new string[] { "Site" } );
                }
            }
        }

        /// <summary>
        /// Commit changes to server.
        /// </summary>
        /// <param name="bIgnoreNonErrorResults"></param>
        /// <returns>true if commit was successful.</returns>
        protected override bool OnCommit_( bool bIgnoreNonErrorResults )
        {
            // Returns false when there is no site, either because the selection was not a cluster
            // or because it had no primary site; otherwise it reports success once SetSiteView
            // returns.
            if( m_site == null )
            {
                return false;
            }

            m_siteViewM.SetSiteView( m_site );

            return true;
        }

        protected override void OnClose_()
        {

        }


        SiteView m_site;
        ClusterGid m_clusterId;
        /// <summary>
        /// Owned by this page: it is disposed on reselection and again in Dispose.
        /// </summary>
        SiteViewM m_siteViewM;

    }
}
