/*
 * Keeps a view panel (a grid of child panels plus a playback transport) and a SavedViewM model in
 * two-way sync, and drives saving, sharing and collaboration for that view. Local panel and
 * playback events are pushed into the model only while m_bUpdate is true. Model events are applied
 * to the panel with m_bUpdate cleared, so they are not echoed back. Each grid cell has a
 * ChildPanelSynchronizer in a list indexed by position, and armed panels of a shared session get
 * their own synchronizers in a dictionary keyed by Gid. Every constructor sets m_viewPanel before
 * calling Init_, which wires all handlers that Dispose later removes.
 */
using EagleClr; using EagleCs;
using Uuid = EagleClr.Uuid;
using System;
using System.Collections.Generic;
namespace GuiClr.ViewWindow
{
#region Using Directives

using GuiClr.Controls;
using GuiClr.Forms;
using GuiClr.Maps;
using GuiClr.SavedViews;
using GuiClr.ViewWindow.WebBrowser;
using System.Linq;
using System.Windows;

#endregion

/// <summary>
/// Owns the model, the child synchronizers and, while shared, an ArmedPanelManager. Dispose
/// detaches every handler it added to the panel, the playback, the model and the catalog, so it
/// must be called when the panel goes away.
/// </summary>
public class ViewPanelSynchronizer : IDisposable
{
    private static Logger ms_logger = new Logger( "GuiClr.ViewWindow.ViewPanelSynchronizer" );

/// <summary>
/// Raised with the new id when the model or the saved-view catalog reports a logical id change; a
/// change made on the panel itself is only forwarded to the model and does not raise this.
/// </summary>
public event UInt32Handler LogicalIdChanged;    
/// <summary>A local change to the layout or the panels, sent to the model.</summary>
public event VoidHandler Altered;

/// <summary>
/// Starts an unsaved, unshared view: m_savedViewGid stays DefaultGid, so a later prompting Save
/// goes through SaveAs.
/// </summary>
public ViewPanelSynchronizer( ViewPanel viewPanel )
{
   m_viewPanel = viewPanel;
   Init_( viewPanel );
}
/// <summary>
/// Loads the saved view by id and applies it to the panel. A view created by GuiTimeline is also
/// joined to the shared session derived from its gid. If the model returns no view, or a view with
/// a different gid, loading is retried from the catalog's change notification for this id.
/// </summary>
public ViewPanelSynchronizer( ViewPanel viewPanel, GuiClr.App.SavedViewGid id )
{
   m_viewPanel = viewPanel;
   Init_( viewPanel );
   m_model.Load( id );
   SavedView view = m_model.View;
   if( view != null )
   {
      // Suppresses the local-change handlers while the panel is rebuilt from the loaded view.
      m_bUpdate = false;
      SetToView_( view );
      m_bUpdate = true;
      if( view.CreatingApplication == GuiClr.SavedViews.Creator.GuiTimeline )
      {
         // The session gid is derived from the saved view gid, so every client loading the same
         // timeline view joins the same session.
         m_model.Share( view.SavedViewGid.ToSharedViewSessionGid, false );
         // The session gid is now set, so this creates the ArmedPanelManager and attaches it to
         // the panel.
         UpdateArmedPanelManager_();
      }
   }
   // Keeps the name and logical id in step with catalog edits to this saved view; Dispose removes
   // it through m_savedViewGid.
   GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged[ id ] += OnSavedViewInfoChanged_;
   if( view == null || !view.SavedViewGid.Equals( id ) )
   {
      // Recording the pending id lets Dispose unsubscribe the delay-load handler if the view never
      // arrives.
      m_delayLoadedSavedViewGid = id;
      GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged[ id ] += OnDelayLoadSavedView_;   
   }
}
/// <summary>
/// Joins an existing shared session without a saved view, so m_savedViewGid remains DefaultGid; the
/// manager is created because the session gid is now set.
/// </summary>
public ViewPanelSynchronizer( ViewPanel viewPanel, GuiClr.App.SharedViewSessionGid sharedViewSessionGid, bool bExpectStatePresent )
{
	m_viewPanel = viewPanel;
	Init_( viewPanel );
	m_model.Share( sharedViewSessionGid, bExpectStatePresent );
	UpdateArmedPanelManager_();
}

/// <summary>
/// Stays DefaultGid until SetToView_, Save(ClusterGid) or SaveAs assigns a real gid.
/// </summary>
public GuiClr.App.SavedViewGid SavedViewGid { get { return m_savedViewGid; } }
public GuiClr.App.SharedViewSessionGid SharedViewSessionGid { get { return m_model.SharedViewSessionGid; } }
public Uuid LastStateChangeId { get { return m_model.ViewStateChangeId; } }

public void Dispose()
{
   // The manager is detached from the panel before it is disposed, so the panel stops using it
   // first.
   if( m_armedPanelManager != null )
   {
      m_viewPanel.ArmedPanelManager = null;
      m_armedPanelManager.ActiveArmedPanelChanged -= OnActiveArmedPanelChanged_;
      m_armedPanelManager.Dispose();
      m_armedPanelManager = null;
   }
   
   // Non-null only while a delay load is still waiting, because OnDelayLoadSavedView_ clears it
   // after a successful load.
   if( m_delayLoadedSavedViewGid != null )
   {
      GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged[ m_delayLoadedSavedViewGid ] -= OnDelayLoadSavedView_;
      m_delayLoadedSavedViewGid = null;
   }

   // Removes the catalog handler added by the loading constructor, Save(ClusterGid) or SaveAs.
   if( m_savedViewGid != null ) 
      GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged[ m_savedViewGid ] -= OnSavedViewInfoChanged_;
   
   m_viewPanel.Playback.PlayPauseChangedByUser -= OnPlayPauseChangedByUser_;
   m_viewPanel.Playback.CurrentTimeChangedByUser -= OnCurrentTimeChangedByUser_;
   m_viewPanel.Playback.SpeedChangedByUser -= OnSpeedChangedByUser_;

      m_viewPanel.LayoutChanged -= OnLayoutChanged_;
      m_viewPanel.PanelChanged -= OnPanelChanged_;
      m_viewPanel.PanelsSwapped -= OnPanelsSwapped_;
      m_viewPanel.FocusedPanelChanged -= OnFocusedPanelChanged_;
      // A freshly built delegate removes the earlier one, because delegates compare equal by
      // target and method.
      m_viewPanel.NameChanged -= new GuiClr.App.PanelNameChangedHandler( OnNameChanged_ );
      m_viewPanel.LogicalIdChanged -= OnLogicalIdChanged_;

      m_model.ViewChanged -= OnModelViewChanged_;
      m_model.LayoutChanged -= OnModelLayoutChanged_;
      m_model.NameChanged -= OnModelNameChanged_;
      m_model.LogicalIdChanged -= OnModelLogicalIdChanged_;
      m_model.PanelChanged -= OnModelPanelChanged_;
      m_model.PanelsSwapped -= OnModelPanelsSwapped_;
      m_model.MaximizedPanelChanged -= OnModelMaximizedPanelChanged_;
      m_model.TransportSpeedChanged -= OnModelTransportSpeedChanged_;
      m_model.TransportStateChanged -= OnModelTransportStateChanged_;
      m_model.TransportTimeChanged -= OnModelTransportTimeChanged_;
      m_model.ArmedPanelAdded -= OnModelArmedPanelAdded_;
      m_model.ArmedPanelRemoved -= OnModelArmedPanelRemoved_;

   // The model is disposed only after its events are detached, so no model callback reaches this
   // object during teardown.
   if( m_model != null )
   {
      m_model.Dispose();
      m_model = null;
   }

   // Removing from the end means no remaining synchronizer shifts index while the others are
   // unsubscribed and disposed.
   while( m_childPanelSyncers.Count > 0 )
      RemoveChildSyncer_( m_childPanelSyncers.Count-1 );
}

/// <summary>
/// Saves without any dialog. A view that already has a gid is updated through Save(false). A new
/// view is stored in the given cluster under the panel's current name and logical id, and the
/// returned gid becomes m_savedViewGid.
/// </summary>
public GuiClr.App.SavedViewGid Save( GuiClr.App.ClusterGid clusterId )
{
    if( m_savedViewGid != GuiClr.SavedViews.SavedViewM.DefaultGid )
    {
        Save(false);
        return m_savedViewGid;
    }

    // The model must hold the current panel snapshot before SaveAs writes it out.
    m_model.SetView( GetViewForSaving_() );
    // The name and logical id are taken from the panel rather than m_name and m_logicalId, because
    // the user (or the Virtual Matrix) may have set them without a model round trip.
    m_name = m_viewPanel.Text;
    m_logicalId = m_viewPanel.LogicalId;
    // Name and logical id are set against the current gid, still DefaultGid here, because the new
    // gid only exists after SaveAs.
    m_model.SetName( m_savedViewGid, m_name );
    m_model.SetLogicalId( m_savedViewGid, m_logicalId );

    m_savedViewCreator = GuiClr.App.GuiManager.Instance.SavedViewCreator;
    // Storing the returned gid makes later Save calls take the update path instead of prompting
    // again.
    m_savedViewGid = m_model.SaveAs( clusterId, m_savedViewCreator );
    GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged [ m_savedViewGid ] += OnSavedViewInfoChanged_;
    return m_savedViewGid;
}

public bool SaveAs()
{
   // Only authenticated clusters in which the user may modify the location tree are offered as
   // destinations.
   var clusters = GuiClr.App.GuiManager.Instance.SystemCatalog.Clusters.Where( c =>  c.IsAuthenticated && GuiClr.App.GuiManager.Instance.PermissionsManager.IsAllowed(
         GuiClr.App.Privilege.Location_ModifyLocationTree, c.Id ) ).ToList();

   // bNewView true starts the dialog with k_defaultLogicalId rather than the view's current
   // logical id.
   SavedViewPanelSettings settings = GetSavedViewPanelSettings_( clusters, true );
   // Cancelling leaves the model, the gid and the panel untouched.
   if( !DialogManager.ShowModal( settings, EagleClr.Localization.GetString( "SaveMenuItemSaveAsNewViewText" ) ) )
   {
      return false;
   }

   // The dialog's name and logical id go into the model and the panel before SaveAs, so the stored
   // view carries them.
   UpdateSavedViewUI_( settings );

   m_savedViewCreator = GuiClr.App.GuiManager.Instance.SavedViewCreator;
   // The cluster comes from the settings after the dialog; GetSavedViewPanelSettings_ preselects
   // the first permitted cluster.
   m_savedViewGid = m_model.SaveAs( settings.SelectedCluster.Id, m_savedViewCreator );
   GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged [ m_savedViewGid ] += OnSavedViewInfoChanged_;

   // Picks an authenticated, connected server belonging to the chosen cluster, if one exists.
   var server = GuiClr.App.GuiManager.Instance.SystemCatalog.Servers.FirstOrDefault( s => s.IsAuthenticated && s.IsConnected &&
      s.Id.ToClusterGid.Equals( settings.SelectedCluster.Id ) );

   // The view is already saved at this point, so true is returned even though no site tree entry
   // is made.
   if( server == null || server.Caps [ (int) GuiClr.App.ServerCap.SiteTree ] == false )
      return true;         // not connected or does not support expected site tree storage method

   // Adds the view to the site tree asynchronously. A failure shows a message only when the
   // application has the siteView capability; the message reads m_name when the callback runs.
   GuiClr.App.GuiManager.Instance.ClusterManager.AddSiteViewItem( settings.SelectedCluster.Id, new List<GuiClr.App.AddSiteViewItem_t> {
         new GuiClr.App.AddSiteViewItem_t( m_savedViewGid, settings.DisplayName, settings.ParentGid, settings.SiblingGid ) }, e =>
      {
         if( e != Error.Success )
            // should have location tree add permission in this context, so if command fails its an
            // error - we may defer this alert to later, if this view is shared, and/or if user does not have 
            // a specific property that this locatin tree needs: 
            if( GuiClr.App.GuiManager.Instance.HasCap( GuiClr.App.AppCaps_t.siteView ) )
               DialogManager.ShowModalMessageBox( EagleClr.Localization.GetString( "SaveViewSaveFailureText" ) % m_name, EagleClr.Localization.GetString( "MainWindowTitle" ) );
      } );

   return true;
}
/// <summary>
/// Three paths. An unsaved view (DefaultGid) goes to SaveAs, or returns false when prompting is
/// off. A gid the model does not report as saved gets the settings dialog for its own cluster and a
/// site tree entry. Otherwise the model is saved directly.
/// </summary>
public bool Save( bool bShowSavePrompt )
{
   if( m_savedViewGid == GuiClr.SavedViews.SavedViewM.DefaultGid )
   {
      if( !bShowSavePrompt )
         return false;
      return SaveAs();
   }

   // IsSavedView asks the model about m_savedViewGid, so a view that has a gid but is not yet
   // stored takes this branch.
   if( !IsSavedView )
   {
      // The only destination offered is the cluster the existing gid belongs to.
      List<GuiClr.App.ClusterInfo> clusters = new List<GuiClr.App.ClusterInfo>();
      clusters.Add( GuiClr.App.GuiManager.Instance.SystemCatalog.GetCluster( m_savedViewGid.ToClusterGid ) );
      var settings = GetSavedViewPanelSettings_( clusters, false );
      // With bShowSavePrompt false the dialog is skipped and the prefilled settings, with the
      // current name and logical id, are used as they stand.
      if( bShowSavePrompt && !DialogManager.ShowModal( settings ) )
      {
         return false;
      }

      UpdateSavedViewUI_( settings );
      var server = GuiClr.App.GuiManager.Instance.SystemCatalog.Servers.FirstOrDefault( s => s.IsAuthenticated
            && s.IsConnected && s.Id.ToClusterGid.Equals( settings.SelectedCluster.Id ) );

      // On this path the model's Save runs only inside the callback below, so without a capable
      // server the method returns true after UpdateSavedViewUI_ alone.
      if( server == null || server.Caps [ (int)GuiClr.App.ServerCap.SiteTree ] == false )
         return true;                                   // not connected or does not support site tree method

      GuiClr.App.GuiManager.Instance.ClusterManager.AddSiteViewItem( settings.SelectedCluster.Id, new List<GuiClr.App.AddSiteViewItem_t> { new GuiClr.App.AddSiteViewItem_t( m_savedViewGid, 
            settings.DisplayName, settings.ParentGid, settings.SiblingGid ) }, 
            e =>
            {
               // The model is persisted only once the site tree entry has been added.
               if( e == EagleClr.Error.Success )
                  m_model.Save();
               else
               {
                  if( GuiClr.App.GuiManager.Instance.HasCap( GuiClr.App.AppCaps_t.siteView ) )
                     DialogManager.ShowModalMessageBox( EagleClr.Localization.GetString( "SaveViewSaveFailureText" ) % m_name,
                                                        EagleClr.Localization.GetString( "MainWindowTitle" ) );
               }
            } );

      return true;
   }
   else
   {
      m_model.Save();
   }
   return true;
}
public bool IsSavedView
{
   // Asks the model whether this gid is stored. For a new view the gid is DefaultGid.
   get{ return m_model.IsSaved( m_savedViewGid ); }
}
public void Share( GuiClr.App.SharedViewSessionGid sharedViewSessionGid, bool bExpectStatePresent )
{
	// The manager update must follow Share, because UpdateArmedPanelManager_ decides from the
	// model's session gid.
	m_model.Share( sharedViewSessionGid, bExpectStatePresent );
	UpdateArmedPanelManager_();
}
public bool IsShared
{
	// True once the model holds a session gid from a constructor, Share or Collaborate.
	get { return m_model.SharedViewSessionGid != null; }
}
/// <summary>
/// Builds the list of login sessions that could be invited, lets the user pick one, then requests
/// collaboration through a shared session. A session is created first if the view is not shared
/// yet. Returns false when nobody qualifies or the dialog is cancelled.
/// </summary>
public bool Collaborate()
{
    IList<LoginSession> possibleLoginSessions;
    // A saved view only offers sessions in its own cluster; an unsaved view offers sessions from
    // the whole catalog.
    if( m_savedViewGid != GuiClr.SavedViews.SavedViewM.DefaultGid )
    {
        // Candidates are remote GUI sessions whose cluster grants Video_AccessShareView, each
        // labelled with user and computer names through the localized format.
        possibleLoginSessions = GuiClr.App.GuiManager.Instance.SystemCatalog.GetLoginSessions( m_savedViewGid.ToClusterGid ).Cast<GuiClr.App.LoginSessionInfo>()
                                                             .Where( info => !info.IsLocalSession && info.TypeOfClient == GuiClr.App.ClientType.Gui )
                                                             .Where( info => GuiClr.App.GuiManager.Instance.PermissionsManager.IsAllowed(
                                                                GuiClr.App.Privilege.Video_AccessShareView, info.Id.ToClusterGid ) )
                                                             .Select( info =>
                                                             new LoginSession()
                                                             {
                                                                Id = info.Id,
                                                                Name = EagleClr.Localization.GetString( "ShareViewPanelRequestUserLabel" ) %
                                                                            info.UserName % info.ComputerName
                                                             } ).ToList();
    }
    else
    {
        possibleLoginSessions = GuiClr.App.GuiManager.Instance.SystemCatalog.LoginSessions.Cast<GuiClr.App.LoginSessionInfo>()
                                                             .Where( info => !info.IsLocalSession && info.TypeOfClient == GuiClr.App.ClientType.Gui )
                                                             .Where( info => GuiClr.App.GuiManager.Instance.PermissionsManager.IsAllowed(
                                                                GuiClr.App.Privilege.Video_AccessShareView, info.Id.ToClusterGid ) )
                                                             .Select( info =>
                                                             new LoginSession()
                                                             {
                                                                Id = info.Id,
                                                                Name = EagleClr.Localization.GetString( "ShareViewPanelRequestUserLabel" ) %
                                                                            info.UserName % info.ComputerName
                                                             } ).ToList();

    }

    // People already collaborating in the current session are dropped from the list. For example,
    // with three candidates, one of whom is already a collaborator, two remain.
    if( possibleLoginSessions.Any() && m_model.SharedViewSessionGid != null )
    {
         foreach( var sessionGid in GuiClr.App.GuiManager.Instance.SharedViewCollaborators.GetCollaborators( m_model.SharedViewSessionGid ).ToList() )
            if( possibleLoginSessions.Any( s => s.Id == sessionGid ) )
               possibleLoginSessions.Remove( possibleLoginSessions.First( s => s.Id == sessionGid ) );
    }

    // With no one left to invite, an error is shown and nothing is shared.
    if( !possibleLoginSessions.Any() )
    {
        GuiClr.Controls.DialogManager.ShowModalMessageBox( EagleClr.Localization.GetString( "ShareViewPanelRequestNoUsersError" ) );
        return false;
    }

    var panel = new CollaboratePanelRequest( possibleLoginSessions );
    if( !DialogManager.ShowModal( panel ) )
    {
        return false;
    }

    // A new session is only generated when the view is not shared yet. SetView runs first so the
    // session starts from the current layout, and the session is created in the chosen user's
    // cluster.
    if( m_model.SharedViewSessionGid == null )
    {
        m_model.SetView( GetViewForSaving_() );
        m_model.Share( GuiClr.App.SharedViewSessionGid.Generate( panel.SelectedLoginSession.Id.ToClusterGid ), false );
    }

    GuiClr.App.GuiManager.Instance.SavedViewCollaboration.RequestCollaboration( m_model.SharedViewSessionGid, m_name, "", panel.SelectedLoginSession.Id );
    // Creates the armed panel manager if this call just created the session.
    UpdateArmedPanelManager_();
    
    return true;
}

#region Private Methods

   /// <summary>
   /// Records the panel's name and logical id and creates the model with GetViewForSycing_ as the
   /// callback through which it reads the current state. Subscribes to model, panel and playback
   /// events, then creates a synchronizer for every existing child panel. It subscribes through the
   /// field m_viewPanel, so callers must assign that field first.
   /// </summary>
   private void Init_( ViewPanel viewPanel )
   {
      m_name = viewPanel.Text;
      m_logicalId = viewPanel.LogicalId;
      m_model = new GuiClr.SavedViews.SavedViewM( new GuiClr.SavedViews.GetCurrentViewStateHandler( GetViewForSycing_ ) );
      m_model.ViewChanged += OnModelViewChanged_;
      m_model.LayoutChanged += OnModelLayoutChanged_;
      m_model.NameChanged += OnModelNameChanged_;
      m_model.LogicalIdChanged += OnModelLogicalIdChanged_;
      m_model.PanelChanged += OnModelPanelChanged_;
      m_model.PanelsSwapped += OnModelPanelsSwapped_;
      m_model.MaximizedPanelChanged += OnModelMaximizedPanelChanged_;
      m_model.TransportSpeedChanged += OnModelTransportSpeedChanged_;
      m_model.TransportStateChanged += OnModelTransportStateChanged_;
      m_model.TransportTimeChanged += OnModelTransportTimeChanged_;
      m_model.ArmedPanelAdded += OnModelArmedPanelAdded_;
      m_model.ArmedPanelRemoved += OnModelArmedPanelRemoved_;

      m_viewPanel.LayoutChanged += OnLayoutChanged_;
      m_viewPanel.PanelChanged += OnPanelChanged_;
      m_viewPanel.PanelsSwapped += OnPanelsSwapped_;
      m_viewPanel.FocusedPanelChanged += OnFocusedPanelChanged_;
      m_viewPanel.NameChanged += new GuiClr.App.PanelNameChangedHandler( OnNameChanged_ );
      m_viewPanel.LogicalIdChanged += OnLogicalIdChanged_;

      m_viewPanel.Playback.PlayPauseChangedByUser += OnPlayPauseChangedByUser_;
      m_viewPanel.Playback.CurrentTimeChangedByUser += OnCurrentTimeChangedByUser_;
      m_viewPanel.Playback.SpeedChangedByUser += OnSpeedChangedByUser_;

      // Positions run 0, 1, 2, ..., so each AddChildSyncer_ call finds position equal to the list
      // count and appends. Ids are null, so new ones are generated.
      uint idx = 0;
      foreach( var child in m_viewPanel.ChildPanels )
      {
         var syncer = CreateChildSynchronizer_( child, true, idx, null );
         AddChildSyncer_( syncer );
         ++idx;
      }
   }

   /// <summary>
   /// Runs on each catalog change for the pending id. When the model still has no view after Load,
   /// the handler stays subscribed and tries again on the next notification.
   /// </summary>
   private void OnDelayLoadSavedView_( GuiClr.SavedViews.ISavedViewInfo info )
   {
      m_model.Load( info.Id );
      GuiClr.SavedViews.SavedView view = m_model.View;
      if( view != null )
      {
         m_bUpdate = false;
         SetToView_( view );
         m_bUpdate = true;

         if( view.CreatingApplication == GuiClr.SavedViews.Creator.GuiTimeline )
         {
            m_model.Share( view.SavedViewGid.ToSharedViewSessionGid, false );
            UpdateArmedPanelManager_();
         }

         // The handler is removed only after a successful load, which ends the retries.
         GuiClr.App.GuiManager.Instance.SystemCatalog.SavedViewChanged [ info.Id ] -= OnDelayLoadSavedView_;
         m_delayLoadedSavedViewGid = null;
      }
   }

   /// <summary>
   /// Prefills the save dialog with an empty gid, the offered clusters with the first one
   /// preselected, the current name and grid size. A new view starts from k_defaultLogicalId; an
   /// existing view keeps its logical id.
   /// </summary>
   private SavedViewPanelSettings GetSavedViewPanelSettings_( List<GuiClr.App.ClusterInfo> clusters, bool bNewView )
   {
      SavedViewPanelSettings settings = new SavedViewPanelSettings( GuiClr.App.SavedViewGid.EmptyGid );
      settings.Clusters = clusters;
      GuiClr.App.ClusterInfo cluster = clusters.FirstOrDefault();
      if( cluster != null )
         settings.SelectedCluster = cluster;
      settings.DisplayName = m_name;
      settings.LogicalId = bNewView ? k_defaultLogicalId : m_logicalId;
      settings.NumRows = (int)m_viewPanel.Layout.Rows;
      settings.NumCols = (int)m_viewPanel.Layout.Columns;

      return settings;
   }

   private void UpdateSavedViewUI_( SavedViewPanelSettings settings )
   {
      // The model receives a fresh snapshot before the name and id edits are applied.
      m_model.SetView( GetViewForSaving_() );

      // The comparisons use the old fields, so they must run before m_name and m_logicalId are
      // overwritten below.
      if( m_name != settings.DisplayName )
         m_model.SetName( m_savedViewGid, settings.DisplayName );

      if( m_logicalId != settings.LogicalId )
         m_model.SetLogicalId( m_savedViewGid, settings.LogicalId );

      m_name = settings.DisplayName;
      m_logicalId = settings.LogicalId;
      m_viewPanel.Text = settings.DisplayName;
      m_viewPanel.LogicalId = m_logicalId;
   }

   /// <summary>
   /// Rebuilds the panel from a saved view. It loads all content, adopts the view's gid and
   /// creator, and recreates child synchronizers by index. Each one reuses the saved child id at
   /// that index, and cells beyond the saved list get new ids. For example, two saved children and
   /// four panel cells give new ids at positions 2 and 3. The caller's m_bUpdate value is restored
   /// at the end.
   /// </summary>
   private void SetToView_( GuiClr.SavedViews.SavedView view )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      m_viewPanel.LoadDataContent( view, GuiClr.App.SavedViewContentType.All );
      m_savedViewGid = view.SavedViewGid;
      m_savedViewCreator = view.CreatingApplication;

      // Copied to a list so saved ids can be looked up by index.
      List<ChildPanel> childPanels = view.ChildPanels.ToList();

	    // Every old synchronizer is unsubscribed and disposed before the list is rebuilt, so none
	    // keeps firing for a replaced panel.
	    while( m_childPanelSyncers.Count > 0 )
         RemoveChildSyncer_( m_childPanelSyncers.Count - 1 );
	  
	  int ii = 0;
      foreach( var child in m_viewPanel.ChildPanels )
      {
         var id = ii < childPanels.Count ? childPanels [ ii ].Id : null;
         var syncer = CreateChildSynchronizer_( child, true, (uint)ii, id );
         AddChildSyncer_( syncer );
         ++ii;
      }

    m_name = view.Name;
    m_logicalId = view.LogicalId;

    // The model-transport handler applies the saved play state, speed and time as if the model had
    // just sent them.
    OnModelTransportStateChanged_( view.TransportSettings );
    // The logical id is pushed to the panel only after m_logicalId is updated from the view.
    m_viewPanel.LogicalId = m_logicalId;
    m_bUpdate = bUpdate;
   }

   /// <summary>
   /// Takes the panel's save snapshot and stamps each child with the id and position of the
   /// synchronizer at the same index. Children beyond the synchronizer count keep what SaveData
   /// produced. The result carries the current gid.
   /// </summary>
   private GuiClr.SavedViews.SavedView GetViewForSaving_()
   {
      var view = m_viewPanel.SaveData( m_savedViewCreator );

      int ii = 0;
      foreach( var child in view.ChildPanels )
      {
         if( ii < m_childPanelSyncers.Count )
         {
            child.Id = m_childPanelSyncers [ ii ].Id;
            child.Position = (uint) ii;
         }
         ++ii;
      }

      view.SavedViewGid = m_savedViewGid;
      return view;
   }
   /// <summary>
   /// Same stamping as GetViewForSaving_, but from the panel's sync snapshot, and it adds the armed
   /// panels. The model calls this through the handler given in Init_ whenever it needs the live
   /// state.
   /// </summary>
   private GuiClr.SavedViews.SavedView GetViewForSycing_()
   {
      var view = m_viewPanel.SyncData( m_savedViewCreator );

      int ii = 0;
      foreach( var child in view.ChildPanels )
      {
         if( ii < m_childPanelSyncers.Count )
         {
            child.Id = m_childPanelSyncers [ ii ].Id;
            child.Position = (uint) ii;
         }
         ++ii;
      }

      var armedPanels = new List<KeyValuePair<GuiClr.App.Gid, ChildPanel>>();
      // Each armed panel is saved from its UI panel, given its synchronizer's id and keyed by its
      // armed Gid. The dictionary only gains entries in OnActiveArmedPanelChanged_, so it is empty
      // until a shared session arms a panel.
      foreach( var pair in m_armedPanelSyncer )
      {
            ChildPanel panel = pair.Value.UiPanel.SaveData();
            panel.Id = pair.Value.Id;
            armedPanels.Add( new KeyValuePair<GuiClr.App.Gid, ChildPanel>( pair.Key, panel ) );
      }
      view.ArmedPanels = armedPanels;
      view.SavedViewGid = m_savedViewGid;
      return view;
   }

   /// <summary>
   /// Places a synchronizer at its Position. A position equal to the count appends, a lower one
   /// replaces and disposes the old entry, and a higher one is ignored. For example, with a count
   /// of 3, position 3 appends, position 1 replaces, and position 5 is dropped. Null arrives when
   /// CreateChildSynchronizer_ meets an unknown panel type.
   /// </summary>
   private void AddChildSyncer_( ChildPanelSynchronizer syncer )
   {
      if( syncer == null )
      {
         ms_logger.Error( "Child panel synchronizer is null" );
         return;
      }

      int position = (int)syncer.Position;
      if( position > m_childPanelSyncers.Count )
         return;                // invalid position

      if( position == m_childPanelSyncers.Count )
         m_childPanelSyncers.Add( syncer );
      else
      {
         m_childPanelSyncers [ position ].PanelChanged -= OnPanelSyncPanelChanged_;
         m_childPanelSyncers [ position ].Dispose();
         m_childPanelSyncers[ position ] = syncer;
      }
      // Only synchronizers that are kept get subscribed, so each list entry carries exactly one
      // subscription.
      syncer.PanelChanged += OnPanelSyncPanelChanged_;
   }

   private void RemoveChildSyncer_( int index )
   {
      // An index past the end is ignored.
      if( index >= m_childPanelSyncers.Count )
         return;
      m_childPanelSyncers [ index ].PanelChanged -= OnPanelSyncPanelChanged_;
      m_childPanelSyncers[ index ].Dispose();
      m_childPanelSyncers.RemoveAt( index );
   }

   /// <summary>
   /// Builds a synchronizer from the model's description of a child. A UI panel is reused when it
   /// has the matching type; otherwise a new one is created. An unlisted type falls back to an
   /// empty-panel synchronizer. Position is not assigned here, and SavedPanel is set to the model's
   /// description.
   /// </summary>
   private ChildPanelSynchronizer CreateChildSynchronizer_( ChildPanel child, GuiClr.App.IChildPanel uiPanel = null )
   {
      ChildPanelSynchronizer syncer = null;
      switch( child.Type )
      {
      case ChildPanelType.ImagePanel:
         {
            syncer = new ImagePanelSynchronizer( m_model, child.Id, ( uiPanel as GuiClr.ImagePanel.ImagePanel ) ?? new GuiClr.ImagePanel.ImagePanel(), m_savedViewGid );
         } break;
      case ChildPanelType.MapPanel:
         {
            syncer = new MapPanelSynchronizer( m_model, child.Id, ( uiPanel as MapView ) ?? new MapView(), m_savedViewGid );
         } break;
      case ChildPanelType.WebPanel:
         {
            // A new WebPanel is made only when no web UI panel is supplied; it supplies the web
            // link gid and the DataContext of the new UI.
            GuiClr.ViewWindow.WebPanelUI panelUI = uiPanel as GuiClr.ViewWindow.WebPanelUI;
            GuiClr.ViewWindow.WebPanel panel =
               panelUI == null ? new WebPanel() : null;
            syncer = new WebPanelSynchronizer( m_model, child.Id, panelUI ?? new GuiClr.ViewWindow.WebPanelUI( panel.WebLinkGid ) { DataContext = panel }, m_savedViewGid );
         } break;
      case ChildPanelType.TransactionPanel:
         {
            syncer = new TransactionViewSynchronizer( m_model, child.Id, ( uiPanel as GuiClr.TextTransact.TransactionView ) ?? new GuiClr.TextTransact.TransactionView(), m_savedViewGid );
         } break;
      // The model's Empty type maps to an armed synchronizer, while the fallback below uses an
      // empty-panel synchronizer.
      case ChildPanelType.Empty:
         {
            syncer = new ArmedPanelSynchronizer( m_model, child.Id, ( uiPanel as EmptyPanel ) ?? new EmptyPanel( true ) );
         }break;
	  case ChildPanelType.DoorSwipes:
		 {
			var doorSwipesPanel = uiPanel as DoorSwipesPanel;
			if( doorSwipesPanel == null )
			{

				// The cast requires the model's door-swipes entries to be
				// DoorSwipesPanelSavedView; they supply the access control id and badge size for
				// the new container.
				var panel = (GuiClr.SavedViews.DoorSwipesPanelSavedView)child;
				var containerViewModel = m_viewPanel.DoorSwipeController.CreateContainer( panel.AccessControlId );
				containerViewModel.BadgeSize = panel.BadgeSize;
				doorSwipesPanel = new DoorSwipesPanel( containerViewModel );
			}
			syncer = new DoorSwipesPanelSynchronizer( m_model, child.Id, (DoorSwipesPanel)doorSwipesPanel, m_savedViewGid );
		} break;
      }

      if( syncer == null )
      {
         syncer = new EmptyPanelSynchronizer( m_model, child.Id, ( uiPanel as EmptyPanel ) ?? new EmptyPanel( true ) );
      }

      syncer.SavedPanel = child;

      return syncer;
   }
   /// <summary>
   /// Builds a synchronizer for a live UI panel. A null id gets a new Uuid. The armed check comes
   /// first when bIncludeArmed is set, and the type checks run in order, with face-match alerts
   /// wrapped through their inner image panel. Unlisted types return null, which AddChildSyncer_
   /// logs and skips.
   /// </summary>
   private ChildPanelSynchronizer CreateChildSynchronizer_( GuiClr.App.IChildPanel child, bool bIncludeArmed, uint position, Uuid id = null )
   {
      if( id == null )
         id = Uuid.Generate();

      ms_logger.Debug( $"Child panel is type '{child?.GetType()}'" );

      ChildPanelSynchronizer syncer = null;
      // An armed panel is synced as armed regardless of its content type.
      if( bIncludeArmed && child.Armed )
      {
         syncer = new ArmedPanelSynchronizer( m_model, id, child );
      }
      else if( child is FaceMatchAlertPanel )
		{
			var panel = (FaceMatchAlertPanel) child;
			syncer = new ImagePanelSynchronizer( m_model, id, (GuiClr.ImagePanel.ImagePanel)panel.ImagePanel, m_savedViewGid );
		}
		else if( child is GuiClr.ImagePanel.ImagePanel )
      {
         syncer = new ImagePanelSynchronizer( m_model, id, ( GuiClr.ImagePanel.ImagePanel )child, m_savedViewGid );
      }
      else if( child is GuiClr.Maps.MapView )
      {
         syncer = new MapPanelSynchronizer( m_model, id, ( MapView )child, m_savedViewGid );
      }
      else if( child is GuiClr.ViewWindow.WebPanelUI )
      {
         syncer = new GuiClr.ViewWindow.WebPanelSynchronizer( m_model, id, ( GuiClr.ViewWindow.WebPanelUI )child, m_savedViewGid );
      }
      else if( child is EmptyPanel )
      {
         syncer = new EmptyPanelSynchronizer( m_model, id, ( EmptyPanel )child );
      }
      else if( child is GuiClr.TextTransact.TransactionView )
      {
         syncer = new TransactionViewSynchronizer( m_model, id, ( GuiClr.TextTransact.TransactionView )child, m_savedViewGid );
      }
	  else if (child is DoorSwipesPanel)
	  {
		  syncer = new DoorSwipesPanelSynchronizer(m_model, id, (DoorSwipesPanel)child, m_savedViewGid);
	  }

      // Position is set only when a synchronizer was created, so AddChildSyncer_ can place it.
      if( syncer != null )
         syncer.Position = position;

      return syncer;
   }

   /// <summary>
   /// Every model handler saves m_bUpdate, clears it, applies the change and restores the saved
   /// value. Restoring rather than setting true keeps suppression in place when these run inside
   /// SetToView_.
   /// </summary>
   private void OnModelViewChanged_( GuiClr.SavedViews.SavedView view )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      SetToView_( view );
      m_bUpdate = bUpdate;
   }
   private void OnModelLayoutChanged_( GuiClr.SavedViews.Layout layout )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      m_viewPanel.Layout = layout;
      m_bUpdate = bUpdate;
   }
   private void OnModelNameChanged_( String name )
   {
      m_name = name;
      m_viewPanel.Text = name;
   }
   /// <summary>
   /// Only the field and the LogicalIdChanged event are updated; the panel's own logical id is left
   /// as is.
   /// </summary>
   private void OnModelLogicalIdChanged_( uint logicalId )
   {
      m_logicalId = logicalId;
      if( LogicalIdChanged != null )
         LogicalIdChanged( logicalId );
   }
   /// <summary>
   /// Replaces one cell from the model's description. Positions past the list are ignored. An Empty
   /// update does not overwrite a locally armed panel. The new synchronizer takes over the list
   /// slot and its UI panel is swapped into the grid.
   /// </summary>
   private void OnModelPanelChanged_( ChildPanel panel )
   {
      if( panel.Position >= m_childPanelSyncers.Count )
         return;

      if( panel.Type == ChildPanelType.Empty && m_childPanelSyncers[ (int)panel.Position ].UiPanel.Armed )
         return;

      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      ChildPanelSynchronizer syncer = CreateChildSynchronizer_( panel );
      AddChildSyncer_( syncer );

      // Armed is read before the swap and written back after it, so the swap cannot change it.
      bool armed = syncer.UiPanel.Armed;
      m_viewPanel.SwapChildPanel( (int) panel.Position, syncer.UiPanel );

      syncer.UiPanel.Armed = armed;
      
      m_bUpdate = bUpdate;
   }
   private void OnModelPanelsSwapped_( int indexOne, int indexTwo )
   {
      // Both indexes are bounds-checked, because a swap from another client may refer to cells
      // this grid lacks.
      if( indexOne < 0 || indexOne >= m_childPanelSyncers.Count || indexTwo < 0 ||
          indexTwo >= m_childPanelSyncers.Count )
         return;

      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      var temp = m_childPanelSyncers [ indexOne ];
      m_childPanelSyncers [ indexOne ] = m_childPanelSyncers [ indexTwo ];
      m_childPanelSyncers [ indexTwo ] = temp;
      // Positions are rewritten so each synchronizer's Position matches its new list index.
      m_childPanelSyncers [ indexOne ].Position = (uint)indexOne;
      m_childPanelSyncers [ indexTwo ].Position = (uint)indexTwo;
      m_viewPanel.SwapChildPanels( indexOne, indexTwo );
      m_bUpdate = bUpdate;
   }
   private void OnModelMaximizedPanelChanged_( int index )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      m_viewPanel.FocusedIndex = index;
      m_bUpdate = bUpdate;
   }
   /// <summary>
   /// Applies the shared playback speed with local handlers suppressed.
   /// </summary>
   private void OnModelTransportSpeedChanged_( float speed, DateTime streamTimeWhenStateApplied, DateTime timeStateApplied )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;

      var elapsedTime = DateTime.Now - timeStateApplied;
      var additionalTime = elapsedTime.TotalMilliseconds * speed;
      var currentStreamTime = streamTimeWhenStateApplied + TimeSpan.FromMilliseconds( additionalTime );
      m_viewPanel.Playback.Speed = speed;

      m_bUpdate = bUpdate;
   }
   /// <summary>
   /// Applies a full transport state in order: pause, then speed, then time, then play. The current
   /// time is extrapolated from when the state was applied. For example, stream time 10:00:00
   /// applied 4 s ago at speed 2 while playing gives 10:00:08; when paused, nothing is added.
   /// </summary>
   private void OnModelTransportStateChanged_( GuiClr.SavedViews.TransportSettings transportSettings )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;

      bool bPause = false;
      if( transportSettings.State == PlayState.Paused )
      {
         bPause = true;
         m_viewPanel.Playback.Pause();
      }

      m_viewPanel.Playback.Speed = transportSettings.Speed;

      var elapsedTime = DateTime.Now - transportSettings.TimeStateApplied;
      var additionalTime = bPause ? 0 : elapsedTime.TotalMilliseconds * transportSettings.Speed;
      var currentStreamTime = transportSettings.StreamGroupTime + TimeSpan.FromMilliseconds( additionalTime );
      // A globally synced playback keeps its own time and only takes the play state and speed.
      if( !m_viewPanel.Playback.IsGloballySynced )
         m_viewPanel.Playback.SetCurrentTime( currentStreamTime, transportSettings.TimeMatching, false );

      // Play is issued last, so playback starts from the time set above.
      if( transportSettings.State == PlayState.Playing )
         m_viewPanel.Playback.Play();

      m_bUpdate = bUpdate;
   }
   private void OnModelTransportTimeChanged_( DateTime streamTimeWhenStateApplied, SetTimeType setTimeType, DateTime timeStateApplied )
   {
      bool bUpdate = m_bUpdate;
      m_bUpdate = false;
      // Extrapolates with the local paused flag and speed. While paused the received time is used
      // exactly; at speed 1, 3 s after it was applied, 3 s are added.
      var elapsedTime = DateTime.Now - timeStateApplied;
      var additionalTime = m_viewPanel.Playback.Paused ? 0 : elapsedTime.TotalMilliseconds * m_viewPanel.Playback.Speed;
      var currentStreamTime = streamTimeWhenStateApplied + TimeSpan.FromMilliseconds( additionalTime );

      m_viewPanel.Playback.SetCurrentTime( currentStreamTime, setTimeType, false );
      m_bUpdate = bUpdate;
   }

   /// <summary>
   /// Only armed panels already known locally are updated. The new synchronizer reuses the existing
   /// UI panel, and the old one is disposed before it is replaced.
   /// </summary>
   private void OnModelArmedPanelAdded_( GuiClr.App.Gid id, GuiClr.SavedViews.ChildPanel childPanel )
   {
      ChildPanelSynchronizer syncer;
      if( !m_armedPanelSyncer.TryGetValue( id, out syncer ) )
         return;
      
      ChildPanelSynchronizer newSync = CreateChildSynchronizer_( childPanel, syncer.UiPanel );
      syncer.Dispose();
      m_armedPanelSyncer[ id ] = newSync;
   }
   private void OnModelArmedPanelRemoved_( GuiClr.App.Gid id )
   {
   }

   /// <summary>
   /// Local layout edit. Synchronizers are first extended to cover any new cells, then the layout
   /// is sent to the model.
   /// </summary>
   private void OnLayoutChanged_( byte index )
   {
      if( !m_bUpdate )
         return;
      UpdateSynchronizers_();
      m_model.SetLayout( m_savedViewGid, m_viewPanel.Layout );
      Altered?.Invoke();
   }

   /// <summary>
   /// Appends synchronizers for cells beyond the current count and never removes any. For example,
   /// going from 4 synchronizers to a 9-cell layout creates new ones at positions 4 through 8.
   /// </summary>
   private void UpdateSynchronizers_()
   {
      int childCount = m_childPanelSyncers.Count;

      var panelsToAdd = m_viewPanel.ChildPanels.Skip( childCount );
      foreach( var child in panelsToAdd )
      {
         var syncer = CreateChildSynchronizer_( child, true, (uint)childCount, null );
         AddChildSyncer_( syncer );
         ++childCount;
      }
   }

   /// <summary>
   /// Local cell change. Synchronizers catch up with the layout, and out-of-range indexes are
   /// ignored. An armed panel over an armed synchronizer is rebuilt with the same id and not sent
   /// to the model. Any other change gets a new id and is sent with SetPanel.
   /// </summary>
   private void OnPanelChanged_( int panelIndex, GuiClr.App.IChildPanel panel )
   {
      if( !m_bUpdate )
         return;
      UpdateSynchronizers_();

      if( panelIndex < 0 || panelIndex >= m_childPanelSyncers.Count )
         return;

      ChildPanelSynchronizer syncer;
      if( panel.Armed && m_childPanelSyncers[ panelIndex ] is ArmedPanelSynchronizer )
      {
         syncer = CreateChildSynchronizer_( panel, true, (uint) panelIndex, m_childPanelSyncers[ panelIndex ].Id );
         AddChildSyncer_( syncer );
         return;
      }

      var newSyncer = CreateChildSynchronizer_( panel, true, (uint) panelIndex, null );
	  AddChildSyncer_( newSyncer );
      m_model.SetPanel( m_savedViewGid, newSyncer.SavedPanel );
      Altered?.Invoke();
   }
   /// <summary>
   /// A child synchronizer reported a change at its index. The synchronizer is rebuilt from the
   /// same UI panel under a new id, and its saved description is sent to the model.
   /// </summary>
   private void OnPanelSyncPanelChanged_( uint index )
   {
      if( !m_bUpdate )
         return;

      int iindex = (int)index;
      if( iindex < 0 || iindex >= m_childPanelSyncers.Count )
         return;

      ChildPanelSynchronizer syncer = CreateChildSynchronizer_( m_childPanelSyncers[ (int)index ].UiPanel, true, (uint)iindex, null );
	  AddChildSyncer_( syncer );
      m_model.SetPanel( m_savedViewGid, syncer.SavedPanel );
      Altered?.Invoke();
   }
   /// <summary>
   /// Position fields are rewritten here, as in the model-side swap.
   /// </summary>
   private void OnPanelsSwapped_( int rhsIndex, int lhsIndex )
   {
      if( !m_bUpdate )
         return;

      if( rhsIndex >= m_childPanelSyncers.Count || lhsIndex >= m_childPanelSyncers.Count )
         return;
      // The local list is swapped and positions rewritten before the model receives the same pair
      // of indexes.
      var temp = m_childPanelSyncers [ rhsIndex ];
      m_childPanelSyncers [ rhsIndex ] = m_childPanelSyncers [ lhsIndex ];
      m_childPanelSyncers [ lhsIndex ] = temp;
      m_childPanelSyncers [ rhsIndex ].Position = (uint)rhsIndex;
      m_childPanelSyncers [ lhsIndex ].Position = (uint)lhsIndex;
      m_model.SwapPanels( m_savedViewGid, rhsIndex, lhsIndex );
      Altered?.Invoke();
   }
   /// <summary>
   /// The focused cell is stored in the model as the maximized panel.
   /// </summary>
   private void OnFocusedPanelChanged_()
   {
      if( !m_bUpdate )
         return;
      m_model.SetMaximizedPanel( m_savedViewGid, m_viewPanel.FocusedIndex );
   }
   private void OnNameChanged_( String name )
   {
      if( !m_bUpdate )
         return;
      m_model.SetName( m_savedViewGid, name );
   }
   private void OnLogicalIdChanged_( uint logicalId )
   {
      if( !m_bUpdate )
         return;
      m_model.SetLogicalId( m_savedViewGid, logicalId );
   }

   /// <summary>
   /// A local play or pause becomes a full transport state: stream time dt, SetCacheTime, a
   /// zero-length range at now, the current speed, and now as the time applied, from which other
   /// clients extrapolate.
   /// </summary>
   private void OnPlayPauseChangedByUser_( bool bPause, DateTime dt )
   {
      if( !m_bUpdate )
         return;
      var state = new GuiClr.SavedViews.TransportSettings( bPause ?
         GuiClr.SavedViews.PlayState.Paused : GuiClr.SavedViews.PlayState.Playing, dt,
         GuiClr.SavedViews.SetTimeType.SetCacheTime, new EagleCs.TimeRange( DateTime.Now, DateTime.Now ),
         (float)m_viewPanel.Playback.Speed, DateTime.Now );
      
      m_model.SetTransportState( m_savedViewGid, state );
   }
   private void OnCurrentTimeChangedByUser_( DateTime dt, DateTime timeStateApplied, GuiClr.SavedViews.SetTimeType type )
   {
      if( !m_bUpdate )
         return;
      // The caller's timeApplied is passed on, so receivers can add the elapsed playback time.
      m_model.SetTransportTime( m_savedViewGid, dt, type, timeStateApplied );
   }
   private void OnSpeedChangedByUser_( double speed, DateTime streamTime, DateTime timeStateApplied )
   {
      if( !m_bUpdate )
         return;
      m_model.SetTransportSpeed( m_savedViewGid, (float)speed, streamTime, timeStateApplied );
   }

   /// <summary>
   /// Keeps a manager exactly while the model has a session gid. The call does nothing when that
   /// already holds, creates and attaches a manager when sharing starts, and detaches and disposes
   /// it when sharing ends.
   /// </summary>
   private void UpdateArmedPanelManager_()
   {
      bool bManagerExists = m_armedPanelManager != null;
      bool bNeedManager = m_model.SharedViewSessionGid != null;
      if( bNeedManager == bManagerExists )
         return;

      if( bNeedManager )
      {
         m_armedPanelManager = new ArmedPanelManager( GuiClr.App.PanelAlertType.NoneDefaultAlert, UnarmedPanelAlertBehaviour.IgnoreAlert );
         m_armedPanelManager.ActiveArmedPanelChanged += OnActiveArmedPanelChanged_;
         m_viewPanel.ArmedPanelManager = m_armedPanelManager;
      }
      else
      {
         m_viewPanel.ArmedPanelManager = null;
         m_armedPanelManager.ActiveArmedPanelChanged -= OnActiveArmedPanelChanged_;
         m_armedPanelManager.Dispose();
         m_armedPanelManager = null;
      }
   }

   /// <summary>
   /// The armed panel under this Gid changed. With a panel, any old synchronizer is disposed. If
   /// the model already has that armed panel, it is rebuilt from the model's copy, swapping in a
   /// new UI when one was created. Otherwise a new id is made and the panel's snapshot is added to
   /// the model. A null panel removes the entry locally and in the model.
   /// </summary>
   private void OnActiveArmedPanelChanged_( GuiClr.App.Gid id, GuiClr.App.IChildPanel panel )
   {
      if( panel != null )
      {
         ChildPanelSynchronizer syncer;
         if( m_armedPanelSyncer.TryGetValue( id, out syncer ) )
         {
            syncer.Dispose();
         }

         var child = m_model.GetArmedPanel( id );
         if( child != null )
         {
            // We are already in sync with the child
            var newSyncer = CreateChildSynchronizer_( child, panel );
            if( panel != newSyncer.UiPanel )
               m_viewPanel.SwapChildPanel( panel, newSyncer.UiPanel, true );
            m_armedPanelSyncer[ id ] = newSyncer;
         }
         else
         {
            Uuid childId = Uuid.Generate();
               // bIncludeArmed false makes the synchronizer follow the panel's content type
               // instead of wrapping it as armed; position 0 is unused outside the grid list.
               m_armedPanelSyncer[ id ] = CreateChildSynchronizer_( panel, false, 0, childId );
               var childPanel = panel.SaveData();
               childPanel.Id = childId;
               m_model.AddArmedPanel( m_savedViewGid, id, childPanel );
         }
      }
      else
      {
         ChildPanelSynchronizer syncer;
         if( m_armedPanelSyncer.TryGetValue( id, out syncer ) )
         {
            syncer.Dispose();
            m_armedPanelSyncer.Remove( id );
         }
         m_model.RemoveArmedPanel( m_savedViewGid, id );
      }
   }

   /// <summary>
   /// Catalog edits to the saved view. Nothing happens once Dispose has cleared the model. A
   /// changed name goes to the panel and the model. A changed logical id goes to the model and
   /// raises LogicalIdChanged.
   /// </summary>
   private void OnSavedViewInfoChanged_( GuiClr.SavedViews.ISavedViewInfo info )
   {
      if( m_model == null || m_savedViewGid == null )
         return;

      if( info.Name != m_name )
      {
         m_name = info.Name;
         m_viewPanel.Text = m_name;
         m_model.SetName( m_savedViewGid, m_name );
      }

      if( info.LogicalId != m_logicalId )
      {
         m_logicalId = info.LogicalId;
         m_model.SetLogicalId( m_savedViewGid, m_logicalId );
         if( LogicalIdChanged != null )
            LogicalIdChanged( m_logicalId );
      }
   }   
#endregion

#region Private Members

   /// <summary>
   /// Fixed for the object's lifetime; all panel and playback subscriptions target it.
   /// </summary>
   private readonly ViewPanel m_viewPanel;
   private SavedViewM m_model;
   /// <summary>
   /// Index equals each synchronizer's Position; the add, remove and swap methods keep that true.
   /// </summary>
   private readonly List<ChildPanelSynchronizer> m_childPanelSyncers = new List<ChildPanelSynchronizer>();
   /// <summary>
   /// Synchronizers for armed panels of a shared session, keyed by the armed Gid; they are separate
   /// from the grid list.
   /// </summary>
   private readonly Dictionary<GuiClr.App.Gid, ChildPanelSynchronizer> m_armedPanelSyncer = new Dictionary<GuiClr.App.Gid, ChildPanelSynchronizer>();
   private String m_name;
   /// <summary>
   /// True when panel events are the user's own; cleared while model changes are applied.
   /// </summary>
   private bool m_bUpdate = true;
   /// <summary>
   /// Logical id given to new views and used before any view supplies one.
   /// </summary>
   private const uint k_defaultLogicalId = 0xFFFFFFFE;
   private uint m_logicalId = k_defaultLogicalId;
   /// <summary>
   /// DefaultGid marks a view that has never been saved or loaded; Save and Collaborate branch on
   /// it.
   /// </summary>
   private GuiClr.App.SavedViewGid m_savedViewGid = GuiClr.SavedViews.SavedViewM.DefaultGid;
   /// <summary>
   /// Non-null only while waiting for a delay-loaded view.
   /// </summary>
   private GuiClr.App.SavedViewGid m_delayLoadedSavedViewGid;

   /// <summary>
   /// Passed to the panel's SaveData and SyncData. It comes from a loaded view or from the
   /// application when saving.
   /// </summary>
   private GuiClr.SavedViews.Creator m_savedViewCreator;
   
   /// <summary>
   /// Non-null exactly while UpdateArmedPanelManager_ has seen a session gid in the model.
   /// </summary>
   private ArmedPanelManager m_armedPanelManager;
   
#endregion
}
}
