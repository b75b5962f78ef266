/*
 * Pushes one set of groups, with their privileges, to several sites. Each site gets its own
 * UserManager and a per-site list of group status entries. Once that manager raises
 * UsersGroupsLoaded, groups are applied one at a time, with each completion callback starting the
 * next. A group is added or updated, then given its privileges if it has any, and only then marked
 * done. When every tracked site is marked complete, OnGroupsApplied_ is raised, and Dispose
 * releases each site's manager.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.UserMgmt;
using EagleClr;
using GuiClr.ImagePanel;


namespace GuiClr.Setup.UserMgmt
{
  /// <summary>
  /// This class takes a list of groups that has already been established and applies them to each of the sites in the list one after another
  /// </summary>
  public class CrossSiteGroupsImporter : IDisposable
  {
    //------- BEGIN IDisposable Implementation
    private bool m_disposed;
    protected virtual void Dispose( bool disposing )
    {
      if ( !m_disposed )
      {
        if ( disposing )
        {
          // Each UserManager is created and owned by this importer, so it is released here with
          // it.
          foreach ( var clusterGroupProxy in m_clusters )
          {
            clusterGroupProxy.Manager.Dispose();
          }
          m_clusters.Clear();
        }
      }
      m_disposed = true;
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    //------- END IDisposable Implementation

    #region Static fields

    private static EagleClr.Logger ms_logger = new EagleClr.Logger( "GuiClr.Setup.UserMgmt.CrossSiteGroupsImporter" );

    #endregion

    /// <summary>
    /// Raised from OnUpdateGroupComplete_ once all sites are complete; a site with an empty group
    /// list is never marked complete, so it keeps this from firing.
    /// </summary>
    public VoidHandler OnGroupsApplied_;
    private IList<ClusterGroupProxy> m_clusters;

    public CrossSiteGroupsImporter()
    {
      m_clusters = new List<ClusterGroupProxy>();
      m_clusters.Clear();
    }

    /// <summary>
    /// This only sets up each site; no group is sent until that site's manager reports its users
    /// and groups loaded.
    /// </summary>
    public void ApplyGroupsAndPermissionsToSites( IList<GroupProxy> groups, IList<ClusterInfo> sites )
    {
      foreach ( var clusterInfo in sites )
        AssociateGroups_( clusterInfo, groups );
    }

    private void AssociateGroups_( ClusterInfo clusterInfo, IList<GroupProxy> groups )
    {
      var clusterProxy = new ClusterGroupProxy
      {
        ClusterGid = clusterInfo.Id,
        SiteName = clusterInfo.Name,
        Groups = groups.Select( g => new GroupStatusProxy( g.Group, g.Privileges, clusterInfo.Id ) ).ToList(),
        UserManagerLoaded = false,
        Manager = new UserManager( clusterInfo.Id, false, CreationOptions.SendEmails )
      };

      // The lambda captures this site's proxy so the shared handler knows which site finished
      // loading.
      clusterProxy.Manager.UsersGroupsLoaded += ( error ) => OnUsersGroupsLoaded_( clusterProxy, error );
      m_clusters.Add( clusterProxy );
    }

    private void OnUpdateGroupResult_( ClusterGroupProxy proxy, GroupStatusProxy groupStatusProxy, Error result )
    {
      groupStatusProxy.Error = result;
      if ( result != Error.OK )
      {
        ms_logger.Error( string.Format( "Error adding group to site {0}", proxy.SiteName ) );
      }

      // A failed add is logged but does not stop the chain; with no privileges the group is
      // finished here, otherwise its privileges are set first.
      if ( groupStatusProxy.Privileges == null )
      {
        OnUpdateGroupComplete_( proxy, groupStatusProxy, result );
      }
      else
      {
        proxy.Manager.SetGroupPrivilegesIgnoreObjectGids( groupStatusProxy.Group.Id, groupStatusProxy.Privileges, error => OnUpdateGroupPrivilegesResult_( proxy, groupStatusProxy, error ) );
      }
    }

    private void OnUpdateGroupPrivilegesResult_( ClusterGroupProxy proxy, GroupStatusProxy groupStatusProxy, Error result )
    {
      if ( result != Error.OK )
      {
        ms_logger.Error( string.Format( "Error setting permissions on group {0} for site {1}", groupStatusProxy.Group.Name, proxy.SiteName ) );
      }
      OnUpdateGroupComplete_( proxy, groupStatusProxy, result );
    }

    private void OnUpdateGroupComplete_( ClusterGroupProxy proxy, GroupStatusProxy groupStatusProxy, Error result )
    {
      groupStatusProxy.GroupUpdated = true;
      // Failed groups still count as updated, so a site completes even if some of its groups
      // failed.
      if ( proxy.Groups.All( g => g.GroupUpdated ) )
      {
        proxy.Complete = true;
      }

      if ( m_clusters.All( c => c.Complete ) && OnGroupsApplied_ != null )
      {
        OnGroupsApplied_();
      }

      ApplyNextGroup_( proxy );
    }

    private void ApplyNextGroup_( ClusterGroupProxy proxy )
    {
      foreach ( var groupStatusProxy in proxy.Groups )
      {
        if ( !groupStatusProxy.GroupUpdated )
        {
          // find the group in question, if it exists, we must use this to avoid the 2 x group situation
          // as we are applying the exact same group to multiple seperate groups
          if ( proxy.Manager.Groups.Any( g => g.Id.Equals( groupStatusProxy.Group.Id ) ) == false )
          {
            // Search for a matching group name
            Group group = proxy.Manager.Groups.FirstOrDefault( g => g.Name.Equals(groupStatusProxy.Group.Name) );
            if ( group != null )
            {
              groupStatusProxy.Group = group;
            }
          }
          proxy.Manager.AddUpdate( groupStatusProxy.Group, result => OnUpdateGroupResult_( proxy, groupStatusProxy, result ) );
          // Only one request per site is in flight at a time; the next group is started from this
          // group's completion callback.
          break;
        }
      }
    }

    private void OnUsersGroupsLoaded_( ClusterGroupProxy proxy, Error result )
    {
      if ( result != Error.OK )
      {
        ms_logger.Error( string.Format( "Error loading User Manager for site {0}", proxy.SiteName ) );
      }
      // in fact ignore all errors
      if ( !proxy.UserManagerLoaded )
      {
        // The flag makes sure a repeated loaded event does not start a second chain for the same
        // site.
        proxy.UserManagerLoaded = true;
        ApplyNextGroup_( proxy );
      }
    }
  }
}
