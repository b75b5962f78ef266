/*
 * Shows the connection state of the device connection proxy held in the DataContext and decides
 * which connection commands the control offers. When the DataContext changes, the PropertyChanged
 * subscription moves from the old proxy to the new one, and any later change on that proxy, or a
 * new SelectedDevices list, leads to a full rebuild in UpdateProperties_. That rebuild picks a
 * device image from the nominated root's type, turns each connectable root into a message through
 * GetConnectionMessage_, and sets the Show flags from upgrade state, reachable servers,
 * permissions and the per-device allowances of the selected devices. Dispose has to be called to
 * detach the handlers again.
 */
using GuiClr.App;
using GuiClr.Setup;
using GuiClr.Res;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using System.Windows.Controls.Primitives;

namespace GuiClr.Setup
{
  public partial class DeviceConnectionDetailsPanel : UserControl, IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// The DataContextChanged handler is static, so the delegate has no target; Dispose can remove
    /// it because delegates with the same method and target compare equal.
    /// </summary>
    public DeviceConnectionDetailsPanel()
    {
      InitializeComponent();
      this.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(OnDeviceChanged_);
    }

    /// <summary>
    /// Precondition: the DataContext is null or a DeviceConnectionProxy, since the direct cast
    /// would throw for any other type.
    /// </summary>
    public void Dispose()
    {
      this.DataContextChanged -= new System.Windows.DependencyPropertyChangedEventHandler(OnDeviceChanged_);
      DeviceConnectionProxy proxy = (DeviceConnectionProxy) this.DataContext;
      if (proxy != null)
      {
        // Removal matches the handler added in OnDeviceChanged_ because both delegates wrap the
        // same method on this same instance.
        proxy.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnDataContextPropertyChanged_);
      }
    }

    /// <summary>
    /// Runs on every DataContext assignment, including the first one made by a binding. It detaches
    /// from the old proxy before attaching to the new one, so a panel listens to one proxy at most.
    /// If the new value is null it returns without rebuilding, and the image, messages and flags
    /// stay as they were last computed.
    /// </summary>
    private static void OnDeviceChanged_(object obj, System.Windows.DependencyPropertyChangedEventArgs e)
    {
      DeviceConnectionDetailsPanel panel = (DeviceConnectionDetailsPanel)obj;
      // A direct cast is used, so the panel is null only when the sender itself is null.
      if (panel == null)
      {
        return;
      }
      DeviceConnectionProxy newProxy = (DeviceConnectionProxy)e.NewValue;

      DeviceConnectionProxy oldProxy = (DeviceConnectionProxy)e.OldValue;
      if (oldProxy != null)
      {
        oldProxy.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(panel.OnDataContextPropertyChanged_);
      }
      if (newProxy == null)
      {
        return;
      }
      newProxy.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(panel.OnDataContextPropertyChanged_);
      panel.UpdateProperties_();
    }

    /// <summary>
    /// The property name is not inspected; every change on the proxy rebuilds everything.
    /// </summary>
    private void OnDataContextPropertyChanged_(object sender, PropertyChangedEventArgs e)
    {
      UpdateProperties_();
    }

    /// <summary>
    /// Rebuilds the displayed state from the proxy and SelectedDevices. It returns early, leaving
    /// the previous state shown, when there is no proxy or no GuiManager instance. Otherwise it
    /// assigns ConnectionMessages, the Show flags and DeviceImage.
    /// </summary>
    private void UpdateProperties_()
    {
      DeviceConnectionProxy proxy = (DeviceConnectionProxy)this.DataContext;
      if (proxy == null)
      {
        return;
      }

      if (GuiManager.Instance == null)
      {
        return;
      }
      var systemCatalog = GuiManager.Instance!.SystemCatalog;

      // The camera image is the default. It is replaced only when the nominated device's root info
      // is found and has one of the three checked root types.
      System.Windows.Media.ImageSource image = mk_cameraImage;
      IRootInfo rootInfo = null;
      if (proxy.NominatedDeviceId != null)
      {
        rootInfo = proxy.GetRootInfo(proxy.NominatedDeviceId);
        if (rootInfo != null)
        {
          if (rootInfo.RootType == RootType.kEncoder)
          {
            image = mk_encoderImage;
          }
          else if (rootInfo.RootType == RootType.kIoBoard)
          {
            image = mk_ioBoardImage;
          }
          else if (rootInfo.RootType == RootType.kApd)
          {
            image = mk_apdImage;
          }
        }
      }

      // A new collection is built each time and assigned at the end, so bindings receive a new
      // value instead of watching individual edits.
      ObservableCollection<DeviceDetailsConnectionMessage> messages = new ObservableCollection<DeviceDetailsConnectionMessage>();
      // Only the Id of each returned server is used later. Select is deferred, so the server list
      // is enumerated again each time availableServerGids is enumerated.
      var availableServers = DeviceOps.GetConnectibleServers(new[] { DeviceReplacementUtils.GetIntendedDeviceId(proxy) });
      var availableServerGids = availableServers.Select(server => server.Id);
      bool isUpgrading = false;
      bool isCapablePhysicalRoot = false;
      // True when any root at failover level 0 or 1 is disconnected. For example, a level 0 root
      // that is down plus a level 1 root that is connected gives true, so the active secondary's
      // message uses the failover text.
      var isFailOverSupported = proxy.RootInfos.Where(root => root.FailoverLevel < 2).Any(info => !info.IsConnected);
      foreach (var connbase in proxy.RootInfos)
      {
        RootInfo rtinfo = (RootInfo)connbase;
        // Accumulated with OR, so permission on one root's cluster is enough for the whole panel.
        isCapablePhysicalRoot |= GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.kModifyPhysicalSetup, rtinfo.Id.ToClusterGid);
        
        // A single upgrading root is enough to hide every command below.
        if (rtinfo.IsUpgrading)
        {
          isUpgrading = true;
        }

        // Roots that are not connectable produce no message.
        if (rtinfo.IsConnectable)
        {
          var cm = GetConnectionMessage_(rtinfo, isFailOverSupported);
          if (cm != null)
          {
            messages.Add(cm);
          }
        }
      }

      // When no connectable root produced a message, a single disconnected message with failover
      // level 0 and the warning icon is shown instead.
      if (messages.Count == 0)
      {
        messages.Add(new DeviceDetailsConnectionMessage((string)Localization.GetString("DeviceInfoPanelDisconnectedTitle"),
            (string)Localization.GetString("DeviceInfoPanelDisconnectedText"), 0, mk_warningImage));
      }

      // When every selected device is connectable, at least one connectible server is required. In
      // every other case, including no selection at all, servers count as available. For example,
      // with no selection ShowConnectCommand is true unless a root is upgrading, while the
      // commands that need AllConnectible_ stay hidden.
      bool serversAvailable = false;
      if (AllConnectible_())
      {
        serversAvailable = availableServerGids.Any();
      }
      else
      {
        serversAvailable = true;
      }
      ShowConnectCommand = (!isUpgrading) && serversAvailable;
      // Replace needs exactly one selected device, an API type that supports replacement, and at
      // least one reachable server cluster able to replace devices. With Count equal to 1,
      // FirstOrDefault returns that single device.
      ShowReplaceCommand = (!isUpgrading) && serversAvailable && SelectedDevices != null && SelectedDevices.Count == 1 && DeviceReplacementUtils.CanSupportDeviceApiType(SelectedDevices.FirstOrDefault().ApiType) && ServersCapableOfReplacement_(availableServerGids);
      ShowDisconnectCommand = (!isUpgrading) && AllConnectible_();
      // Change is offered either for physical setup permission together with failover allowed on
      // all devices, or when all devices allow changing connection security.
      ShowChangeCommand = (!isUpgrading) && AllConnectible_() && ((isCapablePhysicalRoot && AllAllowedFailover_()) || AllAllowedChangeConnectionSecurity_());
      ShowReauthenticateCommand = (!isUpgrading) && AllConnectible_() && AllAllowedReauthentication_();
      ShowChangeCredentialsCommand = (!isUpgrading) && AllConnectible_() && AllAllowedChangeCredentials_();
      ShowInitializeCommand = (!isUpgrading) && AllConnectible_() && AllAllowedInitialization_();
            
      // The sort goes on the collection's default view before assignment, so bound lists that use
      // that view show level 0 (primary) messages first from the start.
      CollectionViewSource.GetDefaultView(messages).SortDescriptions.Add(new SortDescription("FailoverLevel", ListSortDirection.Ascending));
      ConnectionMessages = messages;

      DeviceImage = image;
    }

    /// <summary>
    /// True when, for some available server id, every server in its cluster has the
    /// replaceable-devices capability. All returns true on an empty set, so a cluster lookup that
    /// yields no servers counts as capable.
    /// </summary>
    private bool ServersCapableOfReplacement_(IEnumerable<ServerGid> availableServers)
    {
      return availableServers.Any(server => GuiManager.Instance!.SystemCatalog.GetServers(server.ToClusterGid).All(s => s.Caps[ServerCap.kReplaceableDevicesSupported]));
    }

    /// <summary>
    /// Like the other All helpers, this returns false for a null or empty selection, so a command
    /// that needs it is hidden when nothing is selected.
    /// </summary>
    private bool AllAllowedChangeCredentials_()
    {
      if (HasSelectedDevices_())
      {
        return SelectedDevices.All(d => d.IsAllowedChangeLoginCredentials);
      }
      return false;
    }

    private bool AllAllowedInitialization_()
    {
      if (HasSelectedDevices_())
      {
        return SelectedDevices.All(d => d.IsAllowedInitialization);
      }
      return false;
    }

    private bool AllAllowedReauthentication_()
    {
      if (HasSelectedDevices_())
      {
        return SelectedDevices.All(d => d.IsAllowedReauthentication);
      }
      return false;
    }

    /// <summary>
    /// Used as a gate by most commands, and it also decides how serversAvailable is computed.
    /// </summary>
    private bool AllConnectible_()
    {
      if (HasSelectedDevices_())
      {
        return SelectedDevices.All(d => d.IsConnectable);
      }
      return false;
    }

    private bool AllAllowedFailover_()
    {
      if (HasSelectedDevices_())
      {
        return SelectedDevices.All(d => d.IsAllowedFailover);
      }
      return false;
    }

    private bool AllAllowedChangeConnectionSecurity_()
    {
      if (HasSelectedDevices_())
      {
        return SelectedDevices.All(d => d.IsAllowedChangeConnectionSecurity);
      }
      return false;
    }

    /// <summary>
    /// Shared by the All helpers so that none of them runs All over an empty list, which would
    /// return true.
    /// </summary>
    private bool HasSelectedDevices_()
    {
      return SelectedDevices != null && SelectedDevices.Count > 0;
    }

    /// <summary>
    /// Static, so it relies only on its arguments, the static images and the catalog. Cases are
    /// tested in order: null root, then upgrading, then connection errors, then backup roots and
    /// finally primary roots. The null and upgrading cases keep failoverLevel at 0, so they sort
    /// with the primary messages.
    /// </summary>
    private static DeviceDetailsConnectionMessage GetConnectionMessage_(RootInfo rootInfo, bool isFailoverState = false)
    {
      System.Windows.Media.ImageSource icon = null;
      string title = "";
      string text = "";
      int failoverLevel = 0;

      if (rootInfo == null)
      {
        icon = mk_warningImage;
        title = (string)Localization.GetString("DeviceInfoPanelDisconnectedTitle");
        text = (string)Localization.GetString("DeviceInfoPanelDisconnectedText");
      }
      else if (rootInfo != null && rootInfo.IsUpgrading)
      {
        icon = mk_waitImage;
        title = (string)Localization.GetString("DeviceInfoPanelCameraUpgradingTitle");
        text = (string)Localization.GetString("DeviceInfoPanelCameraUpgradingText");
      }
      else
      {
        var catalog = GuiManager.Instance!.SystemCatalog;

        string serverName = "";
        RootInfo root = rootInfo;
        if (root != null)
        {
          // The server name stays empty when the catalog has no server for the root's server id.
          IServerInfo server = catalog.GetServer(root.Id.ToServerGid);
          if (server != null)
          {
            serverName = server.Name;
          }
          failoverLevel = rootInfo.FailoverLevel;
        }

        // Equality checks match only when ConnectionErrors holds exactly one flag. A combined
        // value such as kNetworkError together with kRemoteCertValidationFailed skips this chain
        // and is caught by the HasFlag check for the certificate.
        if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kIncompatibleApi)
        {
          icon = mk_errorImage;
          // The localized title is combined with serverName through the % operator of the value
          // GetString returns, and then cast to string.
          title = (string)(Localization.GetString("DeviceInfoPanelCameraIncompatibleTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraIncompatibleText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kNetworkError)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorNetworkTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorNetworkText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kWrongEndpoint)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorWrongEndpointTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorWrongEndpointText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kNotPresent)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorNotPresentTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorNotPresentText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kNoLicense)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorLicenseTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorLicenseText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kInUse)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorResourceInUseTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorResourceInUseText");
        }
        else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.kRemoteCertValidationFailed))
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorCertValidationFailedTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorCertValidationFailedText");
        }
        else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.kInsecureConnectionNotAllowed))
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorUnsecureConnectionTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorUnsecureConnectionText");
        }
        else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.kSslCustomCertUnsupported))
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorLegacyCameraCustomCertUnsupportedTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorLegacyCameraCustomCertUnsupportedText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kFailed)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraFailedTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraFailedText");
        }
        else if (rootInfo.ConnectionErrors == ConnectionErrorFlags.kAuthenticationFailed)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraErrorAuthFailedTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraErrorAuthFailedText");
        }
        else if (rootInfo.ConnectionErrors != ConnectionErrorFlags.kNoErrors)
        {
          icon = mk_errorImage;
          title = (string)(Localization.GetString("DeviceInfoPanelCameraFailedTitle") % serverName);
          text = (string)Localization.GetString("DeviceInfoPanelCameraFailedText");
        }
        else if (rootInfo.FailoverLevel > 0)
        {
          if (rootInfo.IsActive)
          {
            icon = mk_warningImage;
            var titleKeyName = (rootInfo.FailoverLevel == 1) ? "DeviceInfoPanelCameraSecondaryActiveTitle" : "DeviceInfoPanelCameraTertiaryActiveTitle";

            var textKeyName = "";
            // The failover text key is set only when a level 0 or 1 root is down; otherwise the
            // key stays empty.
            if (isFailoverState)
            {
              textKeyName = (rootInfo.FailoverLevel == 1) ? "DeviceInfoPanelCameraSecondaryActiveFailoverText" : "DeviceInfoPanelCameraTertiaryActiveFailoverText";
            }
            title = (string)(Localization.GetString(titleKeyName) % serverName);
            text = (string)Localization.GetString(textKeyName);
          }
          else
          {
            // An inactive backup gets the info icon, and its title also carries the connection
            // priority.
            icon = mk_infoImage;
            title = (string)(Localization.GetString("DeviceInfoPanelConnectedToTitle") % serverName % rootInfo.ConnectionPriority);
          }
          // The replacement note is appended. A line break is added only when the active failover
          // text comes before it.
          if (rootInfo.SavedReplacementDeviceId != null && !string.IsNullOrEmpty(rootInfo.SavedReplacementDeviceId.DeviceIdString))
          {
            if (rootInfo.IsActive && isFailoverState)
            {
              text += "\n";
            }
            text += (string)Localization.GetString("DeviceInfoPanelConnectedAndReplacedText");
          }
        }
        else
        {
          // A primary connection without errors: info icon and server title, plus the replacement
          // note when a replacement device id is saved.
          icon = mk_infoImage;
          title = (string)(Localization.GetString("DeviceInfoPanelConnectedToTitle") % serverName);
          if (rootInfo != null && rootInfo.SavedReplacementDeviceId != null && !string.IsNullOrEmpty(rootInfo.SavedReplacementDeviceId.DeviceIdString))
          {
            text = (string)Localization.GetString("DeviceInfoPanelConnectedAndReplacedText");
          }
        }
      }
      // failoverLevel sets where the message appears under the ascending sort.
      return new DeviceDetailsConnectionMessage(title, text, failoverLevel, icon);
    }

    /// <summary>
    /// Bound by the XAML and set at the end of each rebuild to the image matching the nominated
    /// root's type.
    /// </summary>
    public static readonly DependencyProperty DeviceImageProperty = DependencyProperty.Register("DeviceImage", typeof(ImageSource), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public System.Windows.Media.ImageSource DeviceImage
    {
      get => (System.Windows.Media.ImageSource)GetValue(DeviceImageProperty);
      set => SetValue(DeviceImageProperty, value);
    }

    /// <summary>
    /// The commands are supplied from outside. The panel computes only the matching Show flags, not
    /// the commands' behaviour.
    /// </summary>
    public static readonly DependencyProperty ConnectCommandProperty = DependencyProperty.Register("ConnectCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command ConnectCommand
    {
        get => (Command)GetValue(ConnectCommandProperty);
        set => SetValue(ConnectCommandProperty, value);
    }

    public static readonly DependencyProperty ReplaceCommandProperty = DependencyProperty.Register("ReplaceCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command ReplaceCommand
    {
      get => (Command)GetValue(ReplaceCommandProperty);
      set => SetValue(ReplaceCommandProperty, value);
    }

    public static readonly DependencyProperty DisconnectCommandProperty = DependencyProperty.Register("DisconnectCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command DisconnectCommand
    {
      get => (Command)GetValue(DisconnectCommandProperty);
      set => SetValue(DisconnectCommandProperty, value);
    }

    public static readonly DependencyProperty ChangeCommandProperty = DependencyProperty.Register("ChangeCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command ChangeCommand
    {
      get => (Command)GetValue(ChangeCommandProperty);
      set => SetValue(ChangeCommandProperty, value);
    }

    public static readonly DependencyProperty ChangeCredentialsCommandProperty = DependencyProperty.Register("ChangeCredentialsCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command ChangeCredentialsCommand
    {
        get => (Command)GetValue(ChangeCredentialsCommandProperty);
        set => SetValue(ChangeCredentialsCommandProperty, value);
    }

    public static readonly DependencyProperty InitializeCommandProperty = DependencyProperty.Register("InitializeCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command InitializeCommand
    {
      get => (Command)GetValue(InitializeCommandProperty);
      set => SetValue(InitializeCommandProperty, value);
    }

    public static readonly DependencyProperty ReauthenticateCommandProperty = DependencyProperty.Register("ReauthenticateCommand", typeof(Command), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public Command ReauthenticateCommand
    {
      get => (Command)GetValue(ReauthenticateCommandProperty);
      set => SetValue(ReauthenticateCommandProperty, value);
    }

    /// <summary>
    /// Every Show flag defaults to false, so all commands stay hidden until the first rebuild.
    /// </summary>
    public static readonly DependencyProperty ShowDisconnectCommandProperty = DependencyProperty.Register("ShowDisconnectCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowDisconnectCommand
    {
        get => (bool)GetValue(ShowDisconnectCommandProperty);
        set => SetValue(ShowDisconnectCommandProperty, value);
    }

    public static readonly DependencyProperty ShowConnectCommandProperty = DependencyProperty.Register("ShowConnectCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowConnectCommand
    {
        get => (bool)GetValue(ShowConnectCommandProperty);
        set => SetValue(ShowConnectCommandProperty, value);
    }

    public static readonly DependencyProperty ShowReplaceCommandProperty = DependencyProperty.Register("ShowReplaceCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowReplaceCommand
    {
      get => (bool)GetValue(ShowReplaceCommandProperty);
      set => SetValue(ShowReplaceCommandProperty, value);
    }

    public static readonly DependencyProperty ShowChangeCommandProperty = DependencyProperty.Register("ShowChangeCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowChangeCommand
    {
        get => (bool)GetValue(ShowChangeCommandProperty);
        set => SetValue(ShowChangeCommandProperty, value);
    }

    public static readonly DependencyProperty ShowReauthenticateCommandProperty = DependencyProperty.Register("ShowReauthenticateCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowReauthenticateCommand
    {
      get => (bool)GetValue(ShowReauthenticateCommandProperty);
      set => SetValue(ShowReauthenticateCommandProperty, value);
    }

    public static readonly DependencyProperty ShowChangeCredentialsCommandProperty = DependencyProperty.Register("ShowChangeCredentialsCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowChangeCredentialsCommand
    {
        get => (bool)GetValue(ShowChangeCredentialsCommandProperty);
        set => SetValue(ShowChangeCredentialsCommandProperty, value);
    }

    public static readonly DependencyProperty ShowInitializeCommandProperty = DependencyProperty.Register("ShowInitializeCommand", typeof(bool), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(false));
    public bool ShowInitializeCommand
    {
      get => (bool)GetValue(ShowInitializeCommandProperty);
      set => SetValue(ShowInitializeCommandProperty, value);
    }

    /// <summary>
    /// Replaced as a whole on each rebuild, already sorted by FailoverLevel through its default
    /// view.
    /// </summary>
    public static readonly DependencyProperty ConnectionMessagesProperty = DependencyProperty.Register("ConnectionMessages", typeof(ObservableCollection<DeviceDetailsConnectionMessage>), typeof(DeviceConnectionDetailsPanel), new UIPropertyMetadata(null));
    public ObservableCollection<DeviceDetailsConnectionMessage> ConnectionMessages
    {
      get => (ObservableCollection<DeviceDetailsConnectionMessage>)GetValue(ConnectionMessagesProperty);
      set => SetValue(ConnectionMessagesProperty, value);
    }

    /// <summary>
    /// The callback runs only when a different list is assigned; adding or removing items in the
    /// same list does not refresh the panel.
    /// </summary>
    public static readonly DependencyProperty SelectedDevicesProperty = DependencyProperty.Register("SelectedDevices", typeof(IList<DeviceConnectionProxy>), typeof(DeviceConnectionDetailsPanel), new PropertyMetadata(null, OnSelectedDevicesChanged_));
    private static void OnSelectedDevicesChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      DeviceConnectionDetailsPanel panel = dependencyObject as DeviceConnectionDetailsPanel;
      if (panel == null)
      {
        return;
      }

      // Raised through INotifyPropertyChanged so bindings on DeviceCount read it again. The
      // refresh follows right after.
      panel.RaisePropertyChanged_("DeviceCount");
      panel.UpdateProperties_();
    }

    public IList<DeviceConnectionProxy> SelectedDevices
    {
      get => (IList<DeviceConnectionProxy>)GetValue(SelectedDevicesProperty);
      set => SetValue(SelectedDevicesProperty, value);
    }

    #region INotifyPropertyChanged
    /// <summary>
    /// Invoked with this panel as the sender. Nothing happens when no handler is attached.
    /// </summary>
    protected void RaisePropertyChanged_(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    #region Res image
    /// <summary>
    /// Loaded once per type and shared by every panel, which lets the static GetConnectionMessage_
    /// use them.
    /// </summary>
    private static ImageSource mk_encoderImage = ResourceLoader.GetImageSource("EncoderLarge");
    private static ImageSource mk_ioBoardImage = ResourceLoader.GetImageSource("IoBoardLarge");
    private static ImageSource mk_cameraImage = ResourceLoader.GetImageSource("CameraLarge");
    private static ImageSource mk_apdImage = ResourceLoader.GetImageSource("PresenceDetectorLarge");
    private static ImageSource mk_infoImage = ResourceLoader.GetImageSource("Info");
    private static ImageSource mk_errorImage = ResourceLoader.GetImageSource("Error");
    private static ImageSource mk_waitImage = ResourceLoader.GetImageSource("Wait");
    private static ImageSource mk_warningImage = ResourceLoader.GetImageSource("Warning");
    #endregion
  }
}
