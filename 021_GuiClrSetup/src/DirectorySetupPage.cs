/*
 * Binds setup-page values to directory entries through one shared DirectorySetupVC, which
 * CreateVC_ builds on demand from the selected cluster, server or device. Each AttachToDirectory_
 * overload wraps a directory path in an IotaParameterProxy and records it in
 * m_iotaParameterProxiesList. That list drives the rest of the page: OpenView_ opens the VC on the
 * distinct proxy paths, OnCommit_ batches the proxies flagged NeedsCommit into one request,
 * OnRestoreDefaults_ resets them, OnApplyToDevices_ hands those with a value to a dialog, and
 * Dispose tears them down. Proxies must be attached before OpenView_, because the open request
 * carries only the paths already in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Windows.Controls;

using EagleClr;
using GuiClr.Client.ViewControls;
using GuiClr.Directory;
using GuiClr.Controls;
using GuiClr.Iotas;
using GuiClr.App;
using GuiClr.Client.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
  public abstract class DirectorySetupPage : SetupPage
  {
    public ZoomModeActions ZoomModeActions { get; }

    /// <summary>
    /// bImmediateSubmit is passed to every proxy this page creates; when it is true, OnCommit_
    /// sends nothing.
    /// </summary>
    public DirectorySetupPage(bool bImmediateSubmit = false) 
    {
      m_bImmediateSubmit = bImmediateSubmit;
      SetupButtons = SetupButtonType.Restore | SetupButtonType.Submit;

      ZoomModeActions = new ZoomModeActions();
    }

    #region Dispose

    /// <summary>
    /// Disposes every proxy and dependency property and empties both lists, then closes the VC if
    /// one was built, and only then disposes ZoomModeActions and the base page.
    /// </summary>
    public override void Dispose()
    {
      foreach( IotaParameterProxy proxy in m_iotaParameterProxiesList )
      {
        proxy.Dispose();
      }
      m_iotaParameterProxiesList.Clear();

      foreach(IDirectoryDependencyProperty property in m_dependencyProperties)
      {
        property.Dispose();
      }
      m_dependencyProperties.Clear();

      if( null != m_directoryVC )
      {
        m_directoryVC.Close();
      }

      ZoomModeActions?.Dispose();

      base.Dispose();
    }

    #endregion Dispose

    #region Directory Management

    /// <summary>
    /// Returns true at once if the VC already exists, so every attach call shares one VC. A server
    /// or device selection is resolved through the catalog. If the lookup returns nothing,
    /// clusterGid stays null, no VC is built and the result is false. Selections of any other type
    /// also give false.
    /// </summary>
    protected virtual bool CreateVC_()
    {
      if( null == SelectedObject )
        return false;

      if( null != m_directoryVC )
        return true;

      ClusterGid clusterGid = null;
      ServerGid serverGid = null;

      if( GidType.Cluster == SelectedObject.Type )
      {
        clusterGid = SelectedObject as ClusterGid;
      }
      else
      if( GidType.Server == SelectedObject.Type )
      {
        IServerInfo serverInfo = m_catalog.GetServer( SelectedObject as ServerGid );
        serverGid = serverInfo?.Id;
        if( null != serverInfo )
        {
          clusterGid = serverInfo.Id.ToClusterGid;
        }
      }
      else
      if( GidType.Device == SelectedObject.Type )
      {
        // A device maps to its server, so device pages and server pages get the same server-level
        // VC.
        ServerGid gid = (SelectedObject as DeviceGid).ToServerGid;
        IServerInfo serverInfo = m_catalog.GetServer( gid );
        serverGid = serverInfo?.Id;
        if( null != serverInfo )
        {
          clusterGid = serverInfo.Id.ToClusterGid;
        }
      }

      if( null != clusterGid )
      {
        // The VC is bound to the server when one was resolved; a cluster selection leaves
        // serverGid null and gets a cluster-level VC.
        if( null != serverGid )
        {
          m_directoryVC = new DirectorySetupVC( serverGid );
        }
        else
        {
          m_directoryVC = new DirectorySetupVC( clusterGid );
        }
        AddVC_( m_directoryVC );
      }

      return null != m_directoryVC;
    }

    /// <summary>
    /// Replaces any proxy the control already has, removing the old one from
    /// m_iotaParameterProxiesList and disposing it first.
    /// </summary>
    protected bool AttachToDirectory_( Client.Controls.IDirectorySetupPageControl pageControl, string directoryPath )
    {
      if( null == pageControl || null == directoryPath || string.IsNullOrEmpty( directoryPath ) )
        return false;

      // If no VC can be built, the method returns false and the control keeps its existing proxy.
      if( !CreateVC_() )
        return false;

      if( null != pageControl.DirectoryProxy )
      {
        // The old proxy is taken out of the list first, so commit and restore no longer reach a
        // proxy that has been disposed.
        m_iotaParameterProxiesList.Remove( pageControl.DirectoryProxy );
        pageControl.DirectoryProxy.Dispose();
      }

      pageControl.DirectoryProxy = new IotaParameterProxy( m_directoryVC, directoryPath, m_bImmediateSubmit );
      m_iotaParameterProxiesList.Add( pageControl.DirectoryProxy );

      return true;
    }

    protected bool AttachToDirectory_( out IotaParameterProxy iotaParameterProxy, string directoryPath )
    {
      // The out value stays null whenever the method returns false.
      iotaParameterProxy = null;

      if( null == directoryPath || string.IsNullOrEmpty( directoryPath ) )
        return false;

      if( !CreateVC_() )
        return false;

      iotaParameterProxy = new IotaParameterProxy( m_directoryVC, directoryPath, m_bImmediateSubmit );
      m_iotaParameterProxiesList.Add( iotaParameterProxy );

      return true;
    }

    protected bool AttachToDirectory_( string directoryPath, string dependencyPropertyName, IDirectoryDependencyProperty property)
    {
      return AttachToDirectory_(directoryPath, dependencyPropertyName, property, false);
    }

    /// <summary>
    /// bPrivate is stored on the proxy. In OnCommit_, a private proxy writes its value under
    /// "privateVal" instead of "val". The property is kept in m_dependencyProperties so Dispose can
    /// release it.
    /// </summary>
    protected bool AttachToDirectory_( string directoryPath, string dependencyPropertyName, IDirectoryDependencyProperty property, bool bPrivate)
    {
      if( string.IsNullOrEmpty( directoryPath ) || string.IsNullOrEmpty( dependencyPropertyName ) || null == property )
        return false;

      if( !CreateVC_() )
        return false;

      IotaParameterProxy proxy = new IotaParameterProxy( m_directoryVC, directoryPath, m_bImmediateSubmit, bPrivate );
      property.Register( proxy, dependencyPropertyName, this );
      // Edits to the bound property reach the page through this handler, which can mark changes as
      // pending.
      property.ValueChanged += new BoolHandler( OnDependencyPropertyValueChanged_ );

      m_iotaParameterProxiesList.Add( proxy );
      m_dependencyProperties.Add( property );

      return true;
    }

    /// <summary>
    /// Needs a VC that already exists, because m_directoryVC is used without a check. It sends a
    /// one-path list as the fourth argument with the first argument true; OnCommit_ instead passes
    /// false and fills the second and third arguments.
    /// </summary>
    protected virtual void RemoveDirectory_( string directoryPath )
    {
      List<string> pathList = new List<string>();
      pathList.Add( directoryPath );
      m_directoryVC.Request( true, null, null, pathList, null );
    }

    private void OnDependencyPropertyValueChanged_( bool isLoadingValues )
    {
      // Do not change the "pending changes" state if we are loading setup state from directory
      //
      if( SetupDataSourceOps.IsSetupPageEnabled(PageState) && !isLoadingValues )
        ForceChangesPending = true;
    }

    protected override void OnVCCommitDone_( string key, Result result )
    {
      base.OnVCCommitDone_( key, result );

      // Goes on only for a valid result that holds a promptable element or an Error-severity
      // element; any other result leaves every proxy as it is.
      if( null == result || !result.IsValid || (!result.ContainsPromptableResultElem() && !result.ContainsResultOfSeverity( Severity.Error )) )
        return;

      // If several proxies share the key path, only the first one is flagged again. OnCommit_ will
      // then resend it.
      IotaParameterProxy proxy = m_iotaParameterProxiesList.FirstOrDefault( (p) => p.Path.Equals(key) );

      if( null == proxy )
        return;

      proxy.NeedsCommit = true;
    }

    /// <summary>
    /// Returns true only when a request was actually sent to the VC.
    /// </summary>
    protected override bool OnCommit_( bool bIgnoreNonErrorResults )
    {
      if( m_bImmediateSubmit )
        return false;

      if( null == m_directoryVC )
        return false;

      List<DirectoryEntry> receivedPropertyList = new List<DirectoryEntry>();
      List<DirectoryEntry> unreceivedPropertyList = new List<DirectoryEntry>();

      foreach( IotaParameterProxy proxy in m_iotaParameterProxiesList )
      {
        if( proxy.NeedsCommit )
        {
          DirectoryEntry directoryEntry = new DirectoryEntry();
          directoryEntry.Path = proxy.Path;
          directoryEntry.Attributes = new Dictionary<string, Iota>();
          // For example, a non-private proxy with Value v and PrivateValue p produces {"val": v,
          // "privateVal": p}, while a private proxy produces only {"privateVal": Value}.
          if( proxy.Private )
            directoryEntry.Attributes[ "privateVal" ] = proxy.Value;
          else
            directoryEntry.Attributes[ "val" ] = proxy.Value;
          if( !proxy.Private && null != proxy.PrivateValue )
            directoryEntry.Attributes[ "privateVal" ] = proxy.PrivateValue;
          
          // Entries are split by whether the proxy's value was received, and they go to Request as
          // its second and third arguments.
          if( proxy.Received )
            receivedPropertyList.Add( directoryEntry );
          else
            unreceivedPropertyList.Add( directoryEntry );

          // The flag is cleared once the entry is queued; OnVCCommitDone_ sets it again if the
          // commit result needs attention.
          proxy.NeedsCommit = false;
        }
      }

      if( receivedPropertyList.Count > 0 || unreceivedPropertyList.Count > 0 )
      {
        m_directoryVC.Request( false, receivedPropertyList, unreceivedPropertyList, null, null );
        return true;
      }

      return false;
    }

    protected override void OnRestoreDefaults_()
    {
      base.OnRestoreDefaults_();

      // Resets every proxy, including those that belong to a dependency property or a page
      // control.
      foreach( IotaParameterProxy proxy in m_iotaParameterProxiesList )
      {
        proxy.SetToDefault();
      }
    }

    #endregion Directory Management

    #region View Operations

    protected void OpenView_()
    {
      OpenView_( ViewType.SingleView );
    }

    protected virtual void OpenView_(ViewType viewType)
    {
      if( !CreateVC_() )
        return;

      List<string> directoryList = new List<string>();

      // Get a list of all the paths to be watched
      // The tree won't have the correct path's because none of the properties are received
      // Have the setup objects put them into the list when they create them
      foreach( IotaParameterProxy iotaParameterProxy in m_iotaParameterProxiesList )
      {
        // Removes duplicate paths, so proxies on A, B and A give the list [A, B].
        bool bIsFound = false;
        if( directoryList.Exists( delegate( string s )
          {
            return s == iotaParameterProxy.Path;
          }
        ) )
        {
          bIsFound = true;
        }

        if( !bIsFound )
          directoryList.Add( iotaParameterProxy.Path );
      }

      // The directory list must contain something or the open won't do anything
      if( directoryList.Count > 0 )
        m_directoryVC.Open( viewType, directoryList ); 

      return;
    }

    /// <summary>
    /// m_directoryVC is not cleared here, so a later CreateVC_ returns true and reuses this same
    /// VC.
    /// </summary>
    protected virtual void CloseView_()
    {
      if( null != m_directoryVC )
        m_directoryVC.Close();
    }

    protected override void OnClose_()
    {
      CloseView_();
      base.OnClose_();
    }

    /// <summary>
    /// Builds a SetupDirectoryView separate from m_directoryVC and registers it through AddVC_. A
    /// device maps to its server view, and an empty or unhandled selection returns null.
    /// </summary>
    protected Directory.DirectoryView CreateNewView_()
    {
      if( null == SelectedObject )
        return null;

      SetupDirectoryView directoryView = null;

      if( GidType.Cluster == SelectedObject.Type )
      {
        directoryView = new SetupDirectoryView( SelectedObject as ClusterGid );
      }
      else
      if( GidType.Server == SelectedObject.Type )
      {
        directoryView = new SetupDirectoryView( SelectedObject as ServerGid );
      }
      else
      if( GidType.Device == SelectedObject.Type )
      {
        directoryView = new SetupDirectoryView( (SelectedObject as DeviceGid).ToServerGid );
      }

      if( null == directoryView )
        return null;

      AddVC_( directoryView );

      return directoryView;
    }

    #endregion View Operations

    #region Device Operations

    protected override void OnApplyToDevices_()
    {
      // This is null when the selection is not a device, because the cast uses "as".
      DeviceGid deviceGid = SelectedObject as DeviceGid;

      // create a copy of the list which includes only set properties
      List<IotaParameterProxy> iotaParameterProxiesList = new List<IotaParameterProxy>();
      foreach( IotaParameterProxy currIotaParameterProxy in m_iotaParameterProxiesList )
      {
        if( null == currIotaParameterProxy.Value )
          continue;

        iotaParameterProxiesList.Add( currIotaParameterProxy );
      }

      ViewWindow.ApplyToAllCamerasDialog applyToAllCamerasDialog = null;

      applyToAllCamerasDialog = new ViewWindow.ApplyToAllCamerasDialog( deviceGid, iotaParameterProxiesList );

      // When no other cameras are available, a localized error is shown and the dialog is never
      // opened.
      if( 0 == applyToAllCamerasDialog.AvailableCameras.Count )
      {
        DialogManager.ShowModalMessageBox( Localization.GetString( "ApplyToDevicesNoDevicesAvailableError" ), null, DialogManager.Buttons.AppModal );
        return;
      }

      DialogManager.ShowModal( applyToAllCamerasDialog );

      return;
    }

    #endregion Device Operations

    /// <summary>
    /// Every proxy created by an AttachToDirectory_ overload, including those in derived classes,
    /// is added here.
    /// </summary>
    protected List<IotaParameterProxy> m_iotaParameterProxiesList = new List<IotaParameterProxy>();
    private List<IDirectoryDependencyProperty> m_dependencyProperties = new List<IDirectoryDependencyProperty>();
    protected Client.ViewControls.DirectorySetupVC m_directoryVC;
    protected bool m_bImmediateSubmit;
    /// <summary>
    /// Read once when the page is constructed and used by CreateVC_ to resolve servers.
    /// </summary>
    private GuiClr.App.ISystemCatalog m_catalog = GuiClr.App.GuiManager.Instance.SystemCatalog;
  }
}
