/*
 * Backs a login dialog. It mirrors the system catalog's clusters as nested ClusterInfo wrappers,
 * can add an extra "all clusters" entry, and counts how many clusters are available (reachable and
 * not yet authenticated). LoginCommand starts one or more logins through the login manager, and
 * each one raises a pending counter. Each OnLoginResult_ callback records a message and lowers
 * that counter; when it reaches zero with no failure flagged, the panel raises RequestClose.
 * Expired-password and too-many-sessions results open modal dialogs and retry with the remembered
 * credentials. Dispose must be called to unhook the catalog and login-manager events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GuiClr;
using GuiClr.Controls;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Base.Helpers;
using EagleClr;

namespace GuiClr.ViewWindow
{
  public partial class LoginPanelUI : UserControl
  {
    public LoginPanelUI()
    {
      InitializeComponent();
    }
  }
}

namespace GuiClr.ViewWindow
{
  public class LoginPanel : ProxyBase, IDisposable, Controls.IClosable
  {
    #region Private Fields

    const string k_lastLoginUsernameRegistryKey = "LastLoginUserName";
    const string k_lastLoginUseWinCredsRegistryKey = "LastLoginUseWindowsCredentials";
    const string k_administratorUserName = "administrator";

    /// <summary>
    /// Number of wrappers whose IsAvailable is true, kept by ClusterAvailableChanged_. The
    /// all-clusters entry sets its own flag directly and is never counted, so this reflects real
    /// clusters only.
    /// </summary>
    int m_numVisibleClusters = 0;
    string m_userName;
    string m_password;
    bool m_bWindowsLogin;

    /// <summary>
    /// When true, a cluster that becomes available may pop the panel up and select itself.
    /// </summary>
    bool m_bShowOnNewCluster;

    /// <summary>
    /// Set when a login was requested for a known cluster; stops later arrivals from switching the
    /// selection back to all clusters.
    /// </summary>
    bool m_isLoginRequested = false;

    LoginPanelCloseCondition m_closeCondition;

    ObservableMap<ClusterGid, ClusterInfo> m_clusters = new ObservableMap<ClusterGid, ClusterInfo>();

    bool m_cancelAvailable = true;
    bool m_findServersButtonAvailable = true;

    ClusterInfo m_selectedCluster;
    /// <summary>
    /// Null when the constructor was told not to show an all-clusters entry, so code that assigns
    /// it to SelectedCluster can clear the selection.
    /// </summary>
    ClusterInfo m_allClusters;

    /// <summary>
    /// Snapshot taken by DoLogin_ for callers to read after the dialog closes.
    /// </summary>
    ClusterInfo m_lastLoginCluster;
    string m_lastLoginUserName;
    string m_lastLoginPassword;

    /// <summary>
    /// Clusters that have already been reported available once, so the panel pops up at most once
    /// per cluster.
    /// </summary>
    HashSet<ClusterGid> m_shownClusters = new HashSet<ClusterGid>();

    /// <summary>
    /// Logins started but not yet answered through OnLoginResult_; IsIdle is true only at zero.
    /// </summary>
    int m_resultsPending = 0;
    /// <summary>
    /// Replaced at the start of each login attempt and each retry, so an earlier failure cannot
    /// block closing.
    /// </summary>
    LoginResults m_results = new LoginResults();

    /// <summary>
    /// Credentials actually sent by the last DoLogin_ (null for Windows login), reused by both
    /// retry paths.
    /// </summary>
    string m_lastUserName;
    string m_lastPassword;
    #endregion

    #region Constructors / Destructors

    /// <summary>
    /// Restores the last user name (default "administrator") and the Windows-credentials choice
    /// from the registry, builds wrappers for every catalog cluster, then subscribes to catalog and
    /// login-request events.
    /// </summary>
    public LoginPanel(bool bShowOnNewCluster, bool bShowAllClusters = true)
    {

      m_userName = RegistryHelper.GetRegistryValue(k_lastLoginUsernameRegistryKey, k_administratorUserName);
      m_bWindowsLogin = RegistryHelper.GetRegistryValue(k_lastLoginUseWinCredsRegistryKey, false);

      if (bShowAllClusters)
      {
        m_allClusters = new ClusterInfo(null, this);
        m_clusters.Add(m_allClusters.Id, m_allClusters);
        m_selectedCluster = m_allClusters;
      }

      // Must be set before the loop below, because each wrapper's constructor can report
      // availability back to ClusterAvailableChanged_, which reads this flag.
      m_bShowOnNewCluster = bShowOnNewCluster;

      foreach (GuiClr.App.ClusterInfo info in GuiManager.Instance.SystemCatalog.Clusters)
      {
        m_clusters.Add(info.Id, new ClusterInfo(info, this));
      }

      // fall back to first cluster if don't have an all clusters combo box
      if (m_selectedCluster == null && m_clusters.Count > 0) m_selectedCluster = m_clusters[0];

      GuiManager.Instance.SystemCatalog.ClusterInfoListChanged += new ClusterInfoListHandler(OnClustersChanged_);
      GuiManager.Instance.LoginManager.LoginRequested += new ClusterIdHandler(OnLoginRequested_);
    }

    /// <summary>
    /// Removing a freshly created delegate works because delegate equality compares target and
    /// method. Each wrapper is disposed to detach its per-cluster handler.
    /// </summary>
    public void Dispose()
    {
      GuiManager.Instance.LoginManager.LoginRequested -= new ClusterIdHandler(OnLoginRequested_);
      GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= new ClusterInfoListHandler(OnClustersChanged_);

      foreach (ClusterInfo info in m_clusters)
      {
        info.Dispose();
      }
      m_clusters.Clear();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Adds wrappers for new catalog clusters. For removed ones it moves the selection away, keeps
    /// the available count right, then disposes and drops the wrapper.
    /// </summary>
    void OnClustersChanged_(IEnumerable<GuiClr.App.ClusterInfo> added, IEnumerable<ClusterGid> removed)
    {
      foreach (GuiClr.App.ClusterInfo info in added)
      {
        m_clusters.Add(info.Id, new ClusterInfo(info, this));
      }
      foreach (ClusterGid id in removed)
      {
        if (m_selectedCluster != null && id == m_selectedCluster.Id)
        {
          SelectedCluster = m_allClusters;
        }
        ClusterInfo info;
        if (m_clusters.TryGetValue(id, out info))
        {
          // The count is lowered here because a disposed wrapper gets no further change
          // notifications that could lower it later.
          if (info != null && info.IsAvailable) ClusterAvailableChanged_(info, false);
          if (info != null) info.Dispose();
          m_clusters.Remove(id);
        }
      }
      // check that the selectedcluster didn't get removed, and we don't have an all clusters combo box
      if (m_allClusters == null && m_selectedCluster == null && m_clusters.Count > 0) SelectedCluster = m_clusters[0];
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Unlike WindowsLogin, UserName and Password raise no change notification when set.
    /// </summary>
    public string UserName
    {
      get { return m_userName; }
      set { m_userName = value; }
    }

    public string Password
    {
      get { return m_password; }
      set { m_password = value; }
    }

    public bool WindowsLogin
    {
      get { return m_bWindowsLogin; }
      set
      {
        if (m_bWindowsLogin == value) return;
        m_bWindowsLogin = value;
        RaisePropertyChanged_("WindowsLogin");
      }
    }

    public System.Collections.IEnumerable Clusters
    {
      get { return m_clusters; }
    }

    /// <summary>
    /// The comparison is by reference, so reassigning the same wrapper raises nothing.
    /// </summary>
    public ClusterInfo SelectedCluster
    {
      get { return m_selectedCluster; }
      set
      {
        if (m_selectedCluster == value) return;
        m_selectedCluster = value;
        RaisePropertyChanged_("SelectedCluster");
      }
    }

    public ClusterInfo LastLoginCluster
    {
      get { return m_lastLoginCluster; }
    }

    public string LastLoginUserName
    {
      get { return m_lastLoginUserName; }
    }

    public string LastLoginPassword
    {
      get { return m_lastLoginPassword; }
    }

    public bool MultipleClustersAvailable
    {
      get { return m_numVisibleClusters > 1; }
    }

    public bool AnyClustersAvailable
    {
      get { return m_numVisibleClusters > 0; }
    }


    /// <summary>
    /// Example: the first cluster becomes available, so the count goes 0→1, AnyClustersAvailable is
    /// raised, and if popping up is enabled, no auto-login runs and the cluster is new, the panel
    /// is shown and that cluster is selected. When a second cluster arrives, it auto-selects only
    /// if popups are on; otherwise, unless a specific login was requested, the selection moves to
    /// all clusters.
    /// </summary>
    void ClusterAvailableChanged_(ClusterInfo cluster, bool bAdd)
    {
      if (bAdd)
      {
        m_numVisibleClusters++;
        if (m_numVisibleClusters > 1) RaisePropertyChanged_("MultipleClustersAvailable");
        if (m_numVisibleClusters > 0) RaisePropertyChanged_("AnyClustersAvailable");

        bool autoSelectCluster =
          (GuiManager.Instance.ShowPopups || m_numVisibleClusters == 1) &&
          !GuiManager.Instance.LoginManager.IsAutoLoggingIn &&
          m_bShowOnNewCluster && !m_shownClusters.Contains(cluster.Id);

        // Because of short-circuit evaluation, the panel is only shown when autoSelectCluster is
        // true, and the selection changes only if showing succeeds.
        if (autoSelectCluster &&
          DialogManager.ShowSingletonChildModeless(this))
        {
          SelectedCluster = cluster;
        }
        else if (m_numVisibleClusters > 1 && !m_isLoginRequested)
        {
          SelectedCluster = m_allClusters;
        }
        m_shownClusters.Add(cluster.Id);
      }
      else
      {
        // The guard keeps the count from going below zero.
        if (m_numVisibleClusters > 0)
        {
          m_numVisibleClusters--;
          if (m_numVisibleClusters == 0) RaisePropertyChanged_("AnyClustersAvailable");
          if (m_numVisibleClusters <= 1) RaisePropertyChanged_("MultipleClustersAvailable");
          if (m_selectedCluster == cluster)
          {
            // select all clusters
            SelectedCluster = m_allClusters;
          }
        }
      }
    }
    #endregion

    #region Public commands

    /// <summary>
    /// Chooses which LoginResultCondition is passed to every Login call, including retries: finish
    /// on login completion or once system info is available.
    /// </summary>
    public LoginPanelCloseCondition CloseCondition
    {
      get { return m_closeCondition; }
      set { m_closeCondition = value; }
    }

    /// <summary>
    /// Hands out a new Command on each read.
    /// </summary>
    public ICommand LoginCommand
    {
      get { return new Command(DoLogin_); }
    }
    /// <summary>
    /// Stores the user name and Windows flag, never the password, in the registry. A Windows login
    /// sends null credentials. With the all-clusters entry selected, one login starts per
    /// unauthenticated, available catalog cluster; if there are none, nothing is pending and the
    /// panel stays open.
    /// </summary>
    void DoLogin_()
    {
      if (m_selectedCluster == null) return;
      m_lastLoginCluster = m_selectedCluster;
      m_lastLoginUserName = m_userName;
      m_lastLoginPassword = m_password;
      // A fresh result set so that failures from an earlier attempt do not stop the close in
      // SetPending_.
      m_results = new LoginResults();

      RegistryHelper.SetRegistryValue(k_lastLoginUsernameRegistryKey, m_userName);
      RegistryHelper.SetRegistryValue(k_lastLoginUseWinCredsRegistryKey, m_bWindowsLogin);

      var username = m_bWindowsLogin ? null : m_userName;
      var password = m_bWindowsLogin ? null : m_password;

      m_lastUserName = username;
      m_lastPassword = password;

      LoginManager lm = GuiManager.Instance.LoginManager;

      var countdown = m_closeCondition == LoginPanelCloseCondition.LoginComplete ? LoginResultCondition.LoginComplete : LoginResultCondition.SystemInfoAvailable;
      if (m_selectedCluster.IsAllClusters)
      {
        // Login to all the currently unathenticated clusters
        foreach (GuiClr.App.ClusterInfo info in GuiManager.Instance.SystemCatalog.Clusters.Where(info => !info.IsAuthenticated && info.IsAvailable))
        {
          lm.Login(info.Id, username, password, OnLoginResult_, countdown);
          SetPending_(true);
        }
      }
      else
      {
        ClusterGid id = m_selectedCluster.Id;
        ServerGid serverid = null;

        // Only when this config item is on and the cluster has more than one server does the user
        // pick a server. The login then targets that server's id instead of the cluster id.
        if ( ConfigItems.GetBoolConfigItem("GuiClr", "SelectLoginServer", false))
        {
          // do we need to login to a specific server in the cluster?
          var servers = GuiManager.Instance.SystemCatalog.GetServers(m_selectedCluster.Id).Select(serverInfo => serverInfo);
          if (servers.Count() > 1)
          {
            LoginServerList serverlistPanel = new LoginServerList();
            serverlistPanel.Servers = servers;
            serverlistPanel.SelectedServer = servers.FirstOrDefault();
            // Cancelling, or choosing nothing, returns before any login starts, so the pending
            // count is unchanged.
            if (!DialogManager.ShowModalMessageBox(serverlistPanel, null, DialogManager.Buttons.OkCancel) || serverlistPanel.SelectedServer == null)
              return;
            serverid = serverlistPanel.SelectedServer.Id;
          }
        }
        Gid login_id = serverid != null ? (Gid)serverid : id;
        lm.Login(login_id, username, password, OnLoginResult_, countdown);
        SetPending_(true);
      }
    }
    public ICommand FindServerCommand
    {
      get { return new Command(DoFindServer_); }
    }
    void DoFindServer_()
    {
      DialogManager.ShowModal(new FindServerForm());
    }

    /// <summary>
    /// Maps each result to a localized message carrying the cluster name, which is empty if the
    /// catalog no longer knows the cluster. Results not listed add nothing. The three dialog cases
    /// call SetFailure and may start a retry. That retry's SetPending_(true) runs before the
    /// decrement at the end of this method. Example: pending 1 → retry makes it 2 → end of this
    /// method makes it 1 → the retry's own result takes it to 0.
    /// </summary>
    void OnLoginResult_(ClusterGid id, LoginResult result, List<LoginResultOtherSession> otherSessions)
    {
      GuiClr.App.ClusterInfo info = GuiManager.Instance.SystemCatalog.GetCluster(id);
      string name = (info == null ? "" : info.Name);
      switch (result)
      {
        case LoginResult.Failed:
          {
            m_results.AddResult(Localization.GetString("LoginErrorMessage") % name);
          }
          break;
        case LoginResult.PasswordExpired:
          {
            m_results.SetFailure();
            HandleChangePasswordResult_(id, Localization.GetString("PasswordExpiredMessage") % name);
          }
          break;
        case LoginResult.PasswordExpiredSame:
          {
            m_results.SetFailure();
            HandleChangePasswordResult_(id, Localization.GetString("PasswordExpiredSameMessage"));
          }
          break;
        case LoginResult.UserDisabled:
          {
            // With Windows login no user name was sent, so the message omits it.
            if (m_bWindowsLogin)
            {
              m_results.AddResult(Localization.GetString("LoginOsUserDisabledMessage") % name);
            }
            else
            {
              m_results.AddResult(Localization.GetString("LoginUserDisabledMessage") % m_userName % name);
            }
          }
          break;
        case LoginResult.MaximumClientsReachedForSameMachine:
          {
            m_results.SetFailure();
            HandleMaxClientsResult_(id, otherSessions);

          }
          break;
        case LoginResult.UserNotFound:
          {
            m_results.AddResult(Localization.GetString("LoginUserNotFound") % name);
          }
          break;
        case LoginResult.NoDomain:
          {
            m_results.AddResult(Localization.GetString("LoginFailedValidateOsCreds") % name);
          }
          break;
        case LoginResult.AlreadyAuthenticated:
          {
            m_results.AddResult(Localization.GetString("LoginAlreadyAuthenticatedMessage") % name);
          }
          break;
        case LoginResult.SslError:
          {
            m_results.AddResult(Localization.GetString("LoginSslErrorMessage") % name);
          }
          break;
        case LoginResult.ServerClassConflict:
          {
            m_results.AddResult(Localization.GetString("LoginServerClassConflict") % name);
          }
          break;
        case LoginResult.ServerVendorIdConflict:
          {
            m_results.AddResult(Localization.GetString("LoginServerVendorIdConflict") % name);
          }
          break;
        case LoginResult.ServerMaxServersConflict:
          {
            m_results.AddResult(Localization.GetString("LoginServerMaxServersConflict") % name);
          }
          break;
        case LoginResult.LicenseViolation:
          {
            m_results.AddResult(Localization.GetString("LoginLicenseViolation") % name);
          }
          break;
        case LoginResult.Unknown:
          {
            m_results.AddResult(Localization.GetString("LoginUnknownErrorMessage") % name);
          }
          break;
      }
      SetPending_(false);
    }

    /// <summary>
    /// IsIdle is raised only on the 0→1 and 1→0 transitions. Reaching zero closes the panel through
    /// RequestClose(true) unless the current result set is flagged as failed or nobody is
    /// subscribed.
    /// </summary>
    void SetPending_(bool bAdd)
    {

      if (bAdd)
      {
        // add to m_resultsPending
        m_resultsPending++;
        if (m_resultsPending == 1)
        {
          RaisePropertyChanged_("IsIdle");
        }
      }
      else
      {
        // remove from result pending, and if nothing is left display the threads results
        if (m_resultsPending > 0)
        {
          m_resultsPending--;
          if (m_resultsPending == 0)
          {
            RaisePropertyChanged_("IsIdle");
            // Failed is set if a credential dialog is put up
            if (!m_results.Failure && RequestClose != null)
            {
              RequestClose(true);
            }
          }
        }
      }
    }

    /// <summary>
    /// Lists the other sessions. On OK it retries the same cluster, asking to log out the session
    /// the user selected. Cancel starts nothing, so the flagged result set keeps the panel open.
    /// </summary>
    void HandleMaxClientsResult_(ClusterGid id, List<LoginResultOtherSession> otherSessions)
    {
      LoginForceLogout lfl = new LoginForceLogout(otherSessions);
      bool bResult = DialogManager.ShowModalMessageBox(lfl, Buttons:DialogManager.Buttons.OkCancel, Icon: DialogManager.Icon.Warning);
      if (bResult)
      {
        List<LoginSessionGid> forceLogoutSessionList = new List<LoginSessionGid>();

        var countdown = m_closeCondition == LoginPanelCloseCondition.LoginComplete ? LoginResultCondition.LoginComplete : LoginResultCondition.SystemInfoAvailable;

        forceLogoutSessionList.Add(lfl.SelectedSession.Value.Id);

        // Resets the failure flag set by the caller, so a successful retry can close the panel.
        m_results = new LoginResults();

        LoginManager lm = GuiManager.Instance.LoginManager;

        lm.Login(id, m_lastUserName, m_lastPassword, null, forceLogoutSessionList, OnLoginResult_, countdown);
        SetPending_(true);
      }
    }
    /// <summary>
    /// Asks for a new password. On OK it retries with the last credentials plus the new password;
    /// on cancel the flagged failure keeps the panel open.
    /// </summary>
    void HandleChangePasswordResult_(ClusterGid id, string message)
    {
      UserPasswordEdit upe = new UserPasswordEdit();
      upe.Message = message;

      bool bResult = DialogManager.ShowModalMessageBox(upe, Buttons: DialogManager.Buttons.OkCancel, Icon: DialogManager.Icon.Warning);
      if (bResult)
      {
        var countdown = m_closeCondition == LoginPanelCloseCondition.LoginComplete ? LoginResultCondition.LoginComplete : LoginResultCondition.SystemInfoAvailable;

        m_results = new LoginResults();

        LoginManager lm = GuiManager.Instance.LoginManager;
        lm.Login(id, m_lastUserName, m_lastPassword, upe.Password, null, OnLoginResult_, countdown);
        SetPending_(true);
      }
    }
    /// <summary>
    /// Always shows the panel. A known cluster id is selected and marked as requested, so later
    /// arrivals keep that selection. An unknown or null id selects all clusters and clears the
    /// mark.
    /// </summary>
    void OnLoginRequested_(ClusterGid id)
    {
      DialogManager.ShowSingletonChildModeless(this);

      if (id != null && m_clusters.ContainsKey(id))
      {
        ClusterInfo info = m_clusters[id];

        if (info != null)
        {
          SelectedCluster = info;
        }

        m_isLoginRequested = true;
      }
      else
      {
        SelectedCluster = m_allClusters;
        m_isLoginRequested = false;
      }
    }
    #endregion


    #region "IClosable"

    public event BoolHandler RequestClose;

    public void Closed()
    {
      // clear out the password field on close, don't want it hanging around in the UI
      m_password = string.Empty;
      RaisePropertyChanged_("Password");
    }

    /// <summary>
    /// True when no started login is waiting for its result callback.
    /// </summary>
    public bool IsIdle { get { return m_resultsPending == 0; } }

    #endregion

    #region ClusterInfo

    /// <summary>
    /// Display wrapper for one catalog cluster, or, when built with null info, the all-clusters
    /// entry, which gets a generated id, the localized label, permanent availability and no catalog
    /// subscription. Availability means reachable and not yet authenticated, and every change to it
    /// is reported to the parent panel.
    /// </summary>
    public class ClusterInfo : IDisposable, INotifyPropertyChanged, IComparable<ClusterInfo>
    {
      public ClusterInfo(GuiClr.App.ClusterInfo info, LoginPanel parent)
      {
        m_parent = parent;

        m_bAvailable = false;

        if (info != null)
        {
          m_id = info.Id;
          // Runs once before subscribing, so the current name and availability are pulled in at
          // once. A cluster that is already available is counted in the parent straight away.
          OnClusterInfoChanged_(info);  
          GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_id] += OnClusterInfoChanged_;
        }
        else
        {
          // create a default info
          m_id = ClusterGid.Generate();
          m_name = Localization.GetString("LoginAllComboItem");
          m_bAvailable = true;
          m_bIsAllClusters = true;
        }
      }

      public void Dispose()
      {
        if (m_id != null)
        {
          GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_id] -= OnClusterInfoChanged_;
        }
      }
      void OnClusterInfoChanged_(GuiClr.App.ClusterInfo info)
      {
        if (m_name != info.Name)
        {
          m_name = info.Name;
          if (PropertyChanged != null)
          {
            PropertyChanged(this, new PropertyChangedEventArgs("Name"));
          }
        }

        bool bAvailable = !info.IsAuthenticated && info.IsAvailable;

        if (bAvailable != m_bAvailable)
        {
          m_bAvailable = bAvailable;
          if (PropertyChanged != null)
          {
            PropertyChanged(this, new PropertyChangedEventArgs("IsAvailable"));
          }
          // The parent updates its count and selection from this call, so it runs for every
          // availability flip, both up and down.
          m_parent.ClusterAvailableChanged_(this, m_bAvailable);
        }
      }

      #region Public Members

      public ClusterGid Id { get { return m_id; } }

      public string Name { get { return m_name; } }

      public bool IsAvailable { get { return m_bAvailable; } }

      public bool IsAllClusters { get { return m_bIsAllClusters; } }

      #endregion

      #region Event Publishers
      public event PropertyChangedEventHandler PropertyChanged;

      #endregion

      #region Private Fields

      ClusterGid m_id;
      string m_name;
      bool m_bAvailable;
      LoginPanel m_parent;
      bool m_bIsAllClusters;

      #endregion
      #region IComparable<ClusterInfo> Members

      /// <summary>
      /// The all-clusters entry sorts before all others. Other entries are ordered with
      /// string.Compare on Name, which uses the current culture. Example: all-clusters against
      /// "Alpha" gives -1, and "Alpha" against it gives 1.
      /// </summary>
      public int CompareTo(ClusterInfo other)
      {
        if (IsAllClusters != other.IsAllClusters)
        {
          if (!IsAllClusters) return 1;
          return -1;
        }
        return string.Compare(Name, other.Name);
      }

      #endregion
    }
    #endregion

    #region FindServersButtonAvailable
    /// <summary>
    /// Plain flag with no change notification; a binding reads it once.
    /// </summary>
    public bool FindServersButtonAvailable
    {
      set 
      { 
        m_findServersButtonAvailable = value; 
      }
      get 
      { 
        return m_findServersButtonAvailable; 
      }
    }
    #endregion
    #region CancelAvailable
    public bool CancelAvailable
    {
      set 
      { 
        m_cancelAvailable = value; 
      }
      get 
      { 
        return m_cancelAvailable; 
      }
    }
    #endregion

    #region LoginPanelCloseCondition
    /// <summary>
    /// Chosen through CloseCondition and mapped to the matching LoginResultCondition for each
    /// login.
    /// </summary>
    public enum LoginPanelCloseCondition
    {
      LoginComplete,
      SystemInfoAvailable
    }
    #endregion
  }
}
