using GuiClr.App;
using Localization = EagleClr.Localization;
using GuiClr.Containers; // For ObservableMap

namespace GuiClr.Setup
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using GuiClr.Controls;

  /// <summary>
  /// Description of ClusterSelectionForm encapsulates cluster selection specifically for
  /// cluster management
  /// </summary>
  public class ClusterSelectionForm : ProxyBase, IDisposable, IClosable, ICancelOnParentWindowClose
  {
    /// <summary>
    /// Event fired when the selected cluster has changed 
    /// </summary>
    public event VoidHandler SelectedClusterChanged;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="clusterInfo">The cluster to get information from</param>
    /// <param name="validClusters">The clusters that can be selected</param>
    /// <param name="selectionLabel">The translated label</param>
    /// <param name="requireAuthentication">Whether selectable clusters have to be authenticated</param>
    public ClusterSelectionForm( ClusterInfo clusterInfo, IList<ClusterInfo> validClusters, 
                                 string selectionLabel, bool requireAuthentication )
    {
      // With a null cluster the constructor stops early: no commands, no list and no catalog
      // subscription.
      m_clusterInfo = clusterInfo;
      if ( m_clusterInfo == null )
        return;

      m_selectionLabel = selectionLabel;

      Init_( validClusters, requireAuthentication );
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="serverInfo">The server to get information from</param>
    public ClusterSelectionForm( IServerInfo serverInfo )
    {
      m_serverInfo = serverInfo;
      // Same early exit for a null server.
      if ( m_serverInfo == null )
        return;

      // The server's own cluster is looked up so that it can be left out of the list.
      m_clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster( serverInfo.Id.ToClusterGid );
      m_selectionLabel = Localization.GetString( "ClusterSelectionFormComboLabel" );

      // With no supplied list, every other catalog cluster is offered, and authentication is
      // required.
      Init_( null, true );
    }

    /// <summary>
    /// Destructor
    /// </summary>
    public virtual void Dispose()
    {
      // Close always ends here, so the handlers of all wrappers are released along with the
      // catalog subscription.
      GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= OnClusterInfoListChanged_;

      foreach ( var cluster in m_availableClusters )
      {
        cluster.Dispose();
      }
    }

    /// <summary>
    /// The currently selected cluster
    /// </summary>
    /// <c>null</c> if no cluster is selected 
    public ClusterInfo SelectedCluster
    {
      get { return m_selectedCluster; }
      set
      {
        m_selectedCluster = value;
        RaisePropertyChanged_( "SelectedCluster" );
        RaisePropertyChanged_( "OkCommand" );

        if ( SelectedClusterChanged != null )
          SelectedClusterChanged();
      }
    }

    /// <summary>
    /// Gets the label associated with the combo box
    /// </summary>
    /// <value>The translated label</value>
    public string SelectionLabel { get { return m_selectionLabel; } }

    /// <summary>
    /// Whether the selector can handle multiple clusters or just one cluster (read-only)
    /// </summary>
    public bool CanSelectCluster
    {
      get { return m_canSelectCluster; }
      private set { SetValue_( ref m_canSelectCluster, value, () => CanSelectCluster ); }
    }

    /// <summary>
    /// The cluster's list
    /// </summary>
    public System.Collections.IEnumerable AvailableClusters { get { return m_availableClusters; } }

    /// <summary>
    /// Event used to close a window.
    /// </summary>
    public event BoolHandler RequestClose;

    /// <summary>
    /// Implemention of IClose
    /// </summary>
    public void Closed()
    {
    }

    /// <summary>
    /// The command to save the current selection and close the form
    /// </summary>
    public Command OkCommand { get { return new Command( OnOkCommand_, null, CanAcceptChanges_ ); } }

    /// <summary>
    /// Handler to close the form, but instructs to save the current selection first
    /// </summary>
    private void OnOkCommand_()
    {
      // Must be set before Close, which otherwise discards the selection.
      m_bSaveSelection = true;
      Close();
    }

    /// <summary>
    /// Gets the command to cancel the dialog. If the user cancels, the selection will be nullified
    /// </summary>
    public Command CancelCommand { get { return m_cancelCommand; } }

    /// <summary>
    /// Handler to close the form
    /// </summary>
    private void OnCancelCommand_()
    {
      Close();
    }

    /// <summary>
    /// Close the form
    /// </summary>
    public virtual void Close()
    {
      // On cancel the field is cleared without notification, so callers read a null
      // SelectedCluster as a cancel.
      if ( !m_bSaveSelection )
      {
        m_selectedCluster = null;
      }

      if ( RequestClose != null )
      {
        RequestClose( true );
      }
      
      // Disposed only after RequestClose, so listeners can still read SelectedCluster.
      Dispose();
    }

    /// <summary>
    /// Initialize members and update available clusters on open
    /// </summary>
    /// <param name="validClusters">The list of valid clusters the user can select from</param>
    /// <param name="requireAuthentication">Whether valid clusters have to be authenticated or not</param>
    protected void Init_( IList<ClusterInfo> validClusters, bool requireAuthentication )
    {
      // Initialize command
      m_cancelCommand = new Command( OnCancelCommand_ );
      m_cancelCommand.Available = true;

      // Make sure the list of available clusters is sorted alphabetically
      m_availableClusters.Comparison = ( c1, c2 ) =>
      {
        return c1.Name.CompareTo( c2.Name );
      };

      m_validClusters = validClusters;

      // Subscribed before the initial fill, so changes made during setup are also received.
      GuiManager.Instance.SystemCatalog.ClusterInfoListChanged += OnClusterInfoListChanged_;

      // If a valid cluster list has been provided, use that exclusively
      if ( validClusters != null )
      {
        // An empty removal list is passed because the handler iterates it without a null check.
        OnClusterInfoListChanged_( validClusters, new List<ClusterGid>() );
        // The count is taken from the supplied list, before the own cluster is filtered out.
        CanSelectCluster =  validClusters.Count() > 1 ;
      }
      // Otherwise make all clusters available
      else
      {
        // CanSelectCluster keeps its default of true on this path.
        OnClusterInfoListChanged_(
          GuiManager.Instance.SystemCatalog.Clusters.Where( c => c.Id != m_clusterInfo.Id ), 
          new List<ClusterGid>() );
      }

      // Select an available site
      foreach( var cluster in m_availableClusters.Where( w => IsClusterAvailable_( w, requireAuthentication ) ) )
      {
        // Selects the first qualifying cluster in name order; if none qualifies, SelectedCluster
        // stays null.
        SelectedCluster = cluster.Info;
        break;
      }
    }

    /// <summary>
    /// Whether a cluster is available or not
    /// </summary>
    /// <param name="cluster">The cluster</param>
    /// <param name="requireAuthentication">Whether cluster have to be authenticated or not</param>
    /// <returns>true if available, false otherwise</returns>
    private bool IsClusterAvailable_( ClusterInfoWrapper cluster, bool requireAuthentication )
    {
      return ( !requireAuthentication || cluster.IsAuthenticated );
    }

    /// <summary>
    /// Where the parent's selection can accept the changes.
    /// </summary>
    /// <param name="args">Unused argument</param>
    /// <returns>true if the current setup is valid, false otherwise.</returns>
    protected virtual bool CanAcceptChanges_( object args )
    {
      // The base form always accepts; derived forms may override this.
      return true;
    }

    /// <summary>
    /// Catalog method to update clusters being available
    /// </summary>
    /// <param name="addedClusters">Added clusters</param>
    /// <param name="removedClusters">Removed clusters</param>
    protected virtual void OnClusterInfoListChanged_( IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters )
    {
      // Iterate removed clusters
      foreach ( ClusterGid id in removedClusters )
      {
        // Removals run first, so an id that is both removed and added in one call ends up present.
        m_availableClusters.Remove( id );
      }

      // Iterate added clusters
      foreach ( ClusterInfo cluster in addedClusters )
      {
        // The own cluster is never offered; with a server, only compatible clusters are added.
        if ( m_clusterInfo.Id != cluster.Id && IsValidCluster_( cluster.Id ) )
        {
          if ( m_serverInfo == null ||
               m_serverInfo != null && ClusterOps.IsCompatible( m_serverInfo, cluster ) )
          {
            m_availableClusters.Add( cluster.Id, new ClusterInfoWrapper( cluster ) );
          }
        }
      }
    }

    /// <summary>
    /// Whether a cluster is in the valid list given to Init_; with no list, every cluster is.
    /// </summary>
    /// <param name="id">The cluster</param>
    /// <returns>true if the cluster may be offered, false otherwise</returns>
    protected bool IsValidCluster_( ClusterGid id )
    {
      return m_validClusters == null || m_validClusters.Any( v => v.Id == id );
    }

    /// <summary>
    /// The close command which is supposed to undo all saving un-saved state on dispose
    /// </summary>
    public Command CancelAndClose { get { return CancelCommand; } }

    /// <summary>
    /// Leaves every field unset; a derived form must call Init_ itself.
    /// </summary>
    protected ClusterSelectionForm() { }

    protected ObservableMap<ClusterGid, ClusterInfoWrapper> m_availableClusters = new ObservableMap<ClusterGid, ClusterInfoWrapper>();
    private readonly IServerInfo m_serverInfo;
    private IList<ClusterInfo> m_validClusters;
    protected bool m_bSaveSelection;
    protected ClusterInfo m_selectedCluster;
    protected ClusterInfo m_clusterInfo;
    private Command m_cancelCommand;
    private string m_selectionLabel;
    protected bool m_canSelectCluster = true;
  }
}
