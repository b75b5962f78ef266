/*
 * Edits a cluster's SMTP email settings and its central-station external notification
 * configuration. When a cluster is selected, OnSelectObject_ binds the directory settings under
 * the SMTP path to view properties and checks which servers in the cluster support StartTLS and
 * private SMTP values. It then points the rules and schedule view controls at the cluster's alarm
 * config server and, if that server reports notification caps, attaches a proxy whose values are
 * deserialized into m_cfg. Setters change m_cfg, and m_cfg's own change events or direct calls
 * write it back through SerializeCfg_. The SSL, StartTLS and port properties keep the port in step
 * with the chosen transport, and Validate_ checks the email form, the port range and the config
 * before deferring to the base page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using GuiClr.Client.ScheduleMgmt;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.Setup.ExternalNotification;
using String = System.String;

namespace GuiClr.Setup
{
    public class ExternalNotificationSetup : DirectorySetupPage
    {
        #region Constants
        /// <summary>
        /// Base path; each AttachToDirectory_ call appends a setting name, for example
        /// "/Setup/Email/SMTP/Password".
        /// </summary>
        private const string k_smtpDirectory = "/Setup/Email/SMTP/";
        /// <summary>
        /// Default ports used by the SSL and StartTLS setters to swap the port when the transport
        /// changes, but only while the port still equals one of these defaults.
        /// </summary>
        private const int k_defaultServerPort = 25;
        private const int k_defaultServerPortSsl = 465;
        private const int k_defaultServerPortStartTls = 587;
        #endregion Constants

        #region Class fields
        /// <summary>
        /// Kept as fields, unlike the other directory properties, because handlers subscribe to
        /// their ValAttribute changes and the transport setters write back through them.
        /// </summary>
        private UInt32DirectoryDependencyProperty m_serverPort =
        new UInt32DirectoryDependencyProperty();
        private BoolDirectoryDependencyProperty m_bSsl =
            new BoolDirectoryDependencyProperty();
        private BoolDirectoryDependencyProperty m_bStartTls =
            new BoolDirectoryDependencyProperty();
        /// <summary>
        /// Page-side copy of the SSL value, updated both by the directory event and by the
        /// IsUserCheckedSsl setter.
        /// </summary>
        private bool m_bIsUserCheckedSsl;
        private bool m_bIsUserCheckedStartTls;
        /// <summary>
        /// Last port reported by the directory; the transport setters compare against this, so a
        /// port the user typed by hand is never rewritten.
        /// </summary>
        private UInt32 m_currentServerPortValue;
        private bool m_bAllowStartTls;
        /// <summary>
        /// True only when every server in the cluster has the SmtpSettingsPrivate cap;
        /// SerializeCfg_ splits out the password only in that case.
        /// </summary>
        private bool m_bHasPrivateValCap;
        #endregion Class fields

        #region Constructors/destructors
        /// <summary>
        /// Creates both view controls before any object is selected; the rules control lists only
        /// central-station monitoring rules, and the page starts with no attachment chosen.
        /// </summary>
        public ExternalNotificationSetup() : base(false)
        {
            SetupButtons = SetupButtonType.All;
            m_rulesVc = (RulesVC) AddVC_(new RulesVC());
            m_rulesVc.RuleTypes = RuleUsageTypes.CentralStationMonitoring;
            m_scheduleVc = (ScheduleVC) AddVC_(new ScheduleVC());
            m_bNoAttachment = true;
        }

        /// <summary>
        /// Page registration: title, icon, category and the availability callback below.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<ExternalNotificationSetup>
                    (Localization.GetString("ExternalNotificationSetupText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupExternalNotifications"),
                    Localization.GetString("SetupCategoryClusterGeneral"),
                    OnSetupAvailabilityChanged_);
            }
        }
        #endregion Constructors/destructors

        #region Event handlers
        protected override void OnClose_()
        {
            RemoveVC_(m_scheduleVc);
            RemoveVC_(m_rulesVc);
            base.OnClose_();
        }

        /// <summary>
        /// Offered only for a cluster whose servers all run the same version, and only when the
        /// user holds the non-vital central station write privilege for that cluster; any other
        /// object type returns false.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(
            ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Cluster)
            {
                return false;
            }
            if (info.mixedServerVersions)
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(
                Privilege.CentralStationNonVitalSetupWrite, info.gid.ToClusterGid);
        }

        protected override void OnSelectObject_()
        {
            // A non-cluster selection closes the view rather than showing empty settings.
            if (SelectedObject.Type != GidType.Cluster)
            {
                CloseView_();
                return;
            }

            ClusterGid clusterGid = SelectedObject.ToClusterGid;
            ClusterInfo cluster = GuiManager.Instance.SystemCatalog
                .GetCluster(clusterGid);
            // Without a cluster or an alarm config server id, the method returns before
            // subscribing or calling OpenView_, so the page stays unopened.
            if (cluster == null || cluster.AlarmCfgServerId == null)
            {
                return;
            }

            // Handlers are subscribed before the attach calls below, so any value change raised
            // while attaching is already seen by them.
            m_bSsl.ValAttribute.ValueChanged += OnSslValueChanged_;
            m_bStartTls.ValAttribute.ValueChanged += OnStartTlsValueChanged_;
            m_serverPort.ValAttribute.ValueChanged += OnServerPortValueChanged_;
            AttachToDirectory_(k_smtpDirectory + "SenderName", "SenderName",
                new StringDirectoryDependencyProperty());
            AttachToDirectory_(k_smtpDirectory + "ServerAddress", "ServerAddress",
                new StringDirectoryDependencyProperty());
            AttachToDirectory_(k_smtpDirectory + "SenderAddress", "SenderAddress",
                new StringDirectoryDependencyProperty());
            AttachToDirectory_(k_smtpDirectory + "EmailSubject", "EmailSubject",
                new StringDirectoryDependencyProperty());
            AttachToDirectory_(k_smtpDirectory + "ServerPort", "ServerPort",
                m_serverPort);
            AttachToDirectory_(k_smtpDirectory + "TimeoutPeriod", "TimeoutPeriod",
                new UInt32DirectoryDependencyProperty());
            AttachToDirectory_(k_smtpDirectory + "SSL", "SSL", m_bSsl);
            // StartTLS is offered if at least one server has the StartTls cap; otherwise the
            // StartTls setting is never attached and m_bStartTls stays unbound.
            AllowStartTls = GuiManager.Instance.SystemCatalog
                .GetServers(clusterGid).Any(s => s.Caps[ServerCap.StartTls]);
            if (AllowStartTls)
            {
                AttachToDirectory_(k_smtpDirectory + "StartTls",
                    "StartTls", m_bStartTls);
            }
            AttachToDirectory_(k_smtpDirectory + "Authentication",
                "IsAuthenticationRequired", new BoolDirectoryDependencyProperty());
            AttachToDirectory_(k_smtpDirectory + "Username", "Username",
                new StringDirectoryDependencyProperty());

            // The extra password argument is true only when all servers support private SMTP
            // settings; a single server without the cap makes it false.
            bool passwordRequired = GuiManager.Instance.SystemCatalog.GetServers(clusterGid)
                .All(s => s.Caps[ServerCap.SmtpSettingsPrivate]);
            AttachToDirectory_(k_smtpDirectory + "Password",
                "Password", new StringDirectoryDependencyProperty(),
                passwordRequired);

            // Both controls target the cluster's alarm config server, the same server whose
            // notification caps are read next.
            if (m_rulesVc != null)
            {
                m_rulesVc.SelectServer(cluster.AlarmCfgServerId);
            }
            if (m_scheduleVc != null)
            {
                m_scheduleVc.SelectServer(cluster.AlarmCfgServerId);
            }

            IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(cluster.AlarmCfgServerId);
            // These caps decide whether the central monitor proxy is attached, which attachment
            // options appear and which notification types the filter allows.
            m_externalNotificationCaps = server.ExternalNotificationCaps;


            if (IsCentralStationMonitorAvailable)
            {
                // Each later proxy value is routed to OnViewValueChanged_, which rebuilds m_cfg
                // from it.
                AttachToDirectory_(out m_centralMonitorIotaProxy, k_externalNotificationCfgDirectory);
                m_centralMonitorIotaProxy.ValueChanged += () =>
                    OnViewValueChanged_(k_externalNotificationCfgDirectory, m_centralMonitorIotaProxy.Value);
            }

            m_bHasPrivateValCap = GuiManager.Instance.SystemCatalog.GetServers(clusterGid)
                .All(s => s.Caps[ServerCap.SmtpSettingsPrivate]);
            // Called only after every attachment; the three notifications then refresh bindings
            // whose values were set without raising change events.
            OpenView_();
            RaisePropertyChanged_(() => RulesVc);
            RaisePropertyChanged_(() => ScheduleVc);
            RaisePropertyChanged_(() => AllowsAttachments);
        }

        protected override bool Validate_()
        {
            // IsEmailSetupValid is read right after the command runs, so it reflects any update
            // the command made. After that the order is port range, then the central monitor
            // config only when it is enabled, then the base checks.
            EmailSetupValidateCommand.Execute(null);
            if (!IsEmailSetupValid)
            {
                return false;
            }

            var port = m_serverPort.ValAttribute.Value;
            // The port is unsigned, so the first test only catches 0; 0 or 70000 shows the invalid
            // port message, while 1 through 65535 pass.
            if ((port <= 0) || (port > ushort.MaxValue))
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("GenericXmlCfgInvalidPort"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK, DialogManager.Icon.Error);
                return false;
            }
            if (m_cfg != null && m_cfg.IsEnabled && !m_cfg.Validate())
            {
                return false;
            }
            return base.Validate_();
        }

        /// <summary>
        /// Only IotaExtended values carry a config; other values are ignored. The old config is
        /// unhooked and disposed before the new one is read, so it cannot write back through
        /// SerializeCfg_. A missing config or the None type falls back to the default email config.
        /// Every property that reads through m_cfg is raised afterwards.
        /// </summary>
        private void OnViewValueChanged_(string path, Iota value)
        {
            var iota = value as IotaExtended;
            if (iota == null)
            {
                return;
            }

            if (m_cfg != null)
            {
                m_cfg.PropertyChanged -= OnCfgPropertyChanged_;
                m_cfg.Dispose();
            }

            m_cfg = DeserializeIota_<NotificationCfg>(iota) ?? m_cfg;
            if (m_cfg != null && m_cfg.Type != ExternalNotificationType.None)
            {
                m_cfg.PropertyChanged += OnCfgPropertyChanged_;
            }
            else
            {
                SetDefaultCentralMonitorConfiguration_();
            }

            RaisePropertyChanged_(() => SelectedNotificationType);
            RaisePropertyChanged_(() => NotificationConfigurationOptions);
            RaisePropertyChanged_(() => IsCentralMonitorEnabled);
            RaisePropertyChanged_(() => MaxPeriod);
            RaisePropertyChanged_(() => NoAttachment);
            RaisePropertyChanged_(() => AttachImage);
            RaisePropertyChanged_(() => AttachClip);
        }

        /// <summary>
        /// Any change inside the config object writes the whole config back.
        /// </summary>
        private void OnCfgPropertyChanged_(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            SerializeCfg_();
        }

        /// <summary>
        /// Writes m_cfg to the directory. It does nothing when the proxy was never attached, which
        /// happens when the server reports no external notification caps, or when there is no
        /// config (none loaded yet, or the None type). Every setter on this page therefore becomes
        /// a no-op for storage in those cases.
        /// </summary>
        private void SerializeCfg_()
        {
            if (m_centralMonitorIotaProxy == null || m_cfg == null)
            {
                return;
            }

            // With the private cap on all servers and an email config, a non-empty password goes
            // into PrivateValue and the public Value receives a copy with the password cleared.
            if (m_bHasPrivateValCap &&
                m_cfg.Type == ExternalNotificationType.GenericXmlEmail)
            {
                var emailCfg = m_cfg as GenericXmlEmailCfg;
                if (!string.IsNullOrEmpty(emailCfg.Smtp.AuthPassword))
                {
                    SmtpSettingsPrivate privateSettings =
                        new SmtpSettingsPrivate(emailCfg.Smtp.AuthPassword);

                    m_centralMonitorIotaProxy.PrivateValue = CreateIota_<NotificationCfgPrivate>(k_notificationCfgPrivateTypeName,
                        new NotificationCfgPrivate(privateSettings));

                    // The copy comes from a serialize and deserialize round trip, so clearing its
                    // password leaves m_cfg, which the view still shows, untouched.
                    NotificationCfg cfgWithoutPw =
                        DeserializeIota_<NotificationCfg>(CreateIota_(k_notificationCfgTypeName, m_cfg));
                    (cfgWithoutPw as GenericXmlEmailCfg).Smtp.AuthPassword = null;
                    m_centralMonitorIotaProxy.Value = CreateIota_(k_notificationCfgTypeName, cfgWithoutPw);
                }
                else
                {
                    // An empty password has nothing to hide, so the config is stored as it is.
                    m_centralMonitorIotaProxy.Value = CreateIota_(k_notificationCfgTypeName, m_cfg);
                }
            }
            else
            {
                m_centralMonitorIotaProxy.Value = CreateIota_(k_notificationCfgTypeName, m_cfg);
            }

        }

        /// <summary>
        /// Serializes with a context built from the selected cluster and wraps the stream in an
        /// IotaExtended tagged with the given type name.
        /// </summary>
        private IotaExtended CreateIota_<T>(string iotaTypeName, T obj)
        {
            var stream = new MemoryStream();
            var context = new SerializationContext(SelectedObject.ToClusterGid);
            Serializer.SerializeAll(stream, obj, context);
            return new IotaExtended(iotaTypeName, stream);
        }

        private T DeserializeIota_<T>(IotaExtended iota)
        {
            var context = new SerializationContext(SelectedObject as ClusterGid);
            return Serializer.Deserialize<T>(iota.Value, context);
        }

        /// <summary>
        /// Only records the port for the transport setters; no property change is raised.
        /// </summary>
        private void OnServerPortValueChanged_(UInt32 port)
        {
            m_currentServerPortValue = port;
        }

        /// <summary>
        /// Writes the field directly rather than through the setter, so a directory change neither
        /// swaps the port nor writes SSL back.
        /// </summary>
        private void OnSslValueChanged_(bool isSsl)
        {
            m_bIsUserCheckedSsl = isSsl;
            RaisePropertyChanged_(() => IsUserCheckedSsl);
        }

        /// <summary>
        /// Same as the SSL handler: the field is set directly to bypass the port logic in the
        /// setter.
        /// </summary>
        private void OnStartTlsValueChanged_(bool isStartTls)
        {
            m_bIsUserCheckedStartTls = isStartTls;
            RaisePropertyChanged_(() => IsUserCheckedStartTls);
        }
        #endregion Event handlers

        #region Public properties
        /// <summary>
        /// The setter clears StartTLS before unchecking SSL, writes SSL to the directory, then
        /// swaps the default ports. For example, port 25 with SSL checked becomes 465, port 465
        /// with SSL unchecked becomes 25, and port 2525 stays unchanged either way.
        /// </summary>
        public bool IsUserCheckedSsl
        {
            get
            {
                return m_bIsUserCheckedSsl;
            }
            set
            {
                if (!value)
                {
                    IsUserCheckedStartTls = false;
                }
                SetValue_(ref m_bIsUserCheckedSsl, value, () => IsUserCheckedSsl);
                m_bSsl.ValAttribute.SetCurrentValue(value, true);
                if (m_bIsUserCheckedSsl && m_currentServerPortValue == k_defaultServerPort)
                {
                    m_serverPort.ValAttribute.SetCurrentValue(k_defaultServerPortSsl, true);
                }
                else if (!m_bIsUserCheckedSsl && m_currentServerPortValue == k_defaultServerPortSsl)
                {
                    m_serverPort.ValAttribute.SetCurrentValue(k_defaultServerPort, true);
                }
            }
        }

        /// <summary>
        /// The setter writes StartTLS to the directory, then swaps the port: 465 becomes 587 when
        /// checked, and 587 goes back to 465 when unchecked. Any other port is left alone.
        /// </summary>
        public bool IsUserCheckedStartTls
        {
            get
            {
                return m_bIsUserCheckedStartTls;
            }
            set
            {
                SetValue_(ref m_bIsUserCheckedStartTls, value, () => IsUserCheckedStartTls);
                m_bStartTls.ValAttribute.SetCurrentValue(value, true);
                if (m_bIsUserCheckedStartTls && m_currentServerPortValue
                    == k_defaultServerPortSsl)
                {
                    m_serverPort.ValAttribute.SetCurrentValue(
                        k_defaultServerPortStartTls, true);
                }
                else if (!m_bIsUserCheckedStartTls
                    && m_currentServerPortValue == k_defaultServerPortStartTls)
                {
                    m_serverPort.ValAttribute.SetCurrentValue(
                        k_defaultServerPortSsl, true);
                }
            }
        }

        /// <summary>
        /// Set once per selection in OnSelectObject_; the private setter keeps the view from
        /// changing it.
        /// </summary>
        public bool AllowStartTls
        {
            get
            {
                return m_bAllowStartTls;
            }
            private set
            {
                SetValue_(ref m_bAllowStartTls, value, () => AllowStartTls);
            }
        }

        public RulesVC RulesVc
        {
            get { return m_rulesVc; }
            set
            {
                SetValue_(ref m_rulesVc, value, () => RulesVc);
            }
        }
        private RulesVC m_rulesVc;

        public ScheduleVC ScheduleVc
        {
            get { return m_scheduleVc; }
            set
            {
                SetValue_(ref m_scheduleVc, value, () => ScheduleVc);
            }
        }
        private ScheduleVC m_scheduleVc;
        #endregion Public properties

        #region External notification

        private IotaParameterProxy m_centralMonitorIotaProxy;
        private bool m_bIsEmailSetupValid;
        /// <summary>
        /// Int64.MaxValue serves as the "no maximum period" value for new and default configs.
        /// </summary>
        private readonly Int64 k_defaultMaxPeriodNs = Int64.MaxValue;

        public bool IsCentralStationMonitorAvailable
        {
            get
            {
                // None means the alarm config server supports no external notification, so no
                // proxy is attached.
                return m_externalNotificationCaps != ExternalNotificationCaps.None;
            }
        }

        /// <summary>
        /// Attachment options are offered when the server supports either XML email cap.
        /// </summary>
        public bool AllowsAttachments
        {
            get
            {
                return m_externalNotificationCaps.HasFlag(ExternalNotificationCaps.XmlSiaEmail) ||
                    m_externalNotificationCaps.HasFlag(ExternalNotificationCaps.GenericXmlEmail);
            }
        }

        /// <summary>
        /// Without a config the getter reports false and the setter only raises the change. The
        /// property is raised here because edits inside m_cfg are not forwarded as page properties.
        /// </summary>
        public bool IsCentralMonitorEnabled
        {
            get { return m_cfg != null && m_cfg.IsEnabled; }
            set
            {
                if (m_cfg != null)
                {
                    m_cfg.IsEnabled = value;
                }
                SerializeCfg_();
                RaisePropertyChanged_(() => IsCentralMonitorEnabled);
            }
        }

        /// <summary>
        /// Int64.MaxValue means no maximum period, and any smaller value turns the heartbeat on;
        /// setting it back to Int64.MaxValue turns the heartbeat off. Without a config the getter
        /// reports Int64.MaxValue.
        /// </summary>
        public Int64 MaxPeriod
        {
            get
            {
                return (m_cfg == null) ? k_defaultMaxPeriodNs : m_cfg.MaxPeriod;
            }
            set
            {
                if (m_cfg != null)
                {
                    m_cfg.MaxPeriod = value;
                    m_cfg.IsHeartbeatEnabled = (value < Int64.MaxValue);
                }
                SerializeCfg_();
                RaisePropertyChanged_(() => MaxPeriod);
            }
        }

        /// <summary>
        /// Reads and writes through m_cfg, reporting false when no config is loaded.
        /// </summary>
        public bool AttachImage
        {
            get
            {
                return m_cfg != null && m_cfg.AttachImage;
            }
            set
            {
                if (m_cfg != null)
                {
                    m_cfg.AttachImage = value;
                }
                SerializeCfg_();
            }
        }

        /// <summary>
        /// Same pattern as AttachImage, for clips.
        /// </summary>
        public bool AttachClip
        {
            get
            {
                return m_cfg != null && m_cfg.AttachClip;
            }
            set
            {
                if (m_cfg != null)
                {
                    m_cfg.AttachClip = value;
                }
                SerializeCfg_();
            }
        }

        /// <summary>
        /// Kept only on the page, never in m_cfg; its setter writes m_cfg unchanged.
        /// </summary>
        private bool m_bNoAttachment;
        public bool NoAttachment
        {
            get { return m_bNoAttachment; }
            set
            {
                m_bNoAttachment = value;
                SerializeCfg_();
            }
        }

        private ExternalNotificationCaps m_externalNotificationCaps;
        public ExternalNotificationCaps ExternalNotificationCaps
        {
            get { return m_externalNotificationCaps; }
        }

        private ExternalNotificationType m_selectedNotificationType;
        /// <summary>
        /// The getter reports the config's type, or GenericXmlEmail when none is loaded, and the
        /// setter does nothing without a config. A new type replaces m_cfg with a fresh config that
        /// keeps only the enabled flag; the max period is reset to the default and all other
        /// settings start over. The change handler is removed first, so building the new config
        /// does not write the old one, and re-added only if a config remains. Choosing None clears
        /// m_cfg, so SerializeCfg_ then writes nothing.
        /// </summary>
        public ExternalNotificationType SelectedNotificationType
        {
            get { return (m_cfg != null)? m_cfg.Type : ExternalNotificationType.GenericXmlEmail; }
            set
            {
                if (m_cfg == null)
                {
                    return;
                }
                SetValue_(ref m_selectedNotificationType, value, () => SelectedNotificationType);

                bool isEnabled = IsCentralMonitorEnabled;
                m_cfg.PropertyChanged -= OnCfgPropertyChanged_;
                switch (m_selectedNotificationType)
                {
                    case ExternalNotificationType.GenericXmlEmail:
                        NotificationConfigurationOptions = new GenericXmlEmailCfg();
                        NotificationConfigurationOptions.MaxPeriod = k_defaultMaxPeriodNs;
                        IsCentralMonitorEnabled = isEnabled;
                        break;
                    case ExternalNotificationType.SiaOverIp:
                        NotificationConfigurationOptions = new SiaOverIpCfg();
                        NotificationConfigurationOptions.MaxPeriod = k_defaultMaxPeriodNs;
                        IsCentralMonitorEnabled = isEnabled;
                        break;
                    case ExternalNotificationType.None:
                    default:
                        NotificationConfigurationOptions = null;
                        break;
                }
                if (m_cfg != null)
                {
                    m_cfg.PropertyChanged += OnCfgPropertyChanged_;
                }
                SerializeCfg_();
            }
        }
        /// <summary>
        /// Directory path of the central monitor config value attached through the proxy.
        /// </summary>
        const string k_externalNotificationDirectory = "/Setup/ExternalNotifications/CS/";
        const string k_externalNotificationCfgDirectory = k_externalNotificationDirectory + "Cfg";

        private const ExternalNotificationType k_defaultExternalNotificationType = ExternalNotificationType.GenericXmlEmail;

        /// <summary>
        /// Type names tag the public and private iotas separately, so each can be told apart when
        /// read.
        /// </summary>
        private const string k_notificationCfgTypeName = "NotificationCfg";
        private const string k_notificationCfgPrivateTypeName = "NotificationCfgPrivate";

        private NotificationCfg m_cfg;
        public NotificationCfg NotificationConfigurationOptions
        {
            get { return m_cfg; }
            set
            {
                // SetValue_ swaps the reference and raises the change; event subscriptions are
                // managed by the callers.
                SetValue_(ref m_cfg, value, () => NotificationConfigurationOptions);
            }
        }

        /// <summary>
        /// A new translator is built on each get. It maps a notification type to None unless the
        /// server's caps contain the flag given by ExternalNotificationTypeConverter; any object
        /// that is not a notification type also becomes None.
        /// </summary>
        public ObjectTranslator ExternalNotificationTypeFilter
        {
            get
            {
                return new ObjectTranslator((obj) =>
                {
                    return (!(obj is ExternalNotificationType) || !m_externalNotificationCaps.HasFlag(ExternalNotificationTypeConverter.Convert((ExternalNotificationType)obj))) ? ExternalNotificationType.None : obj;
                });
            }
        }



        public bool IsEmailSetupValid
        {
            get
            {
                return m_bIsEmailSetupValid;
            }
            set
            {
                SetValue_(ref m_bIsEmailSetupValid, value, () => IsEmailSetupValid);
            }
        }

        /// <summary>
        /// The previous config is unhooked and disposed first. The default is an email config with
        /// monitoring, heartbeat and attachments off and the maximum period as the default. The
        /// handler is attached only after every field is set, so building the default writes
        /// nothing to the directory.
        /// </summary>
        private void SetDefaultCentralMonitorConfiguration_()
        {
            if (m_cfg != null)
            {
                m_cfg.PropertyChanged -= OnCfgPropertyChanged_;
                m_cfg.Dispose();
            }

            m_cfg = new GenericXmlEmailCfg();
            m_cfg.IsEnabled = false;
            m_cfg.IsHeartbeatEnabled = false;
            m_cfg.MaxPeriod = k_defaultMaxPeriodNs;
            m_cfg.AttachImage = false;
            m_cfg.AttachClip = false;

            RaisePropertyChanged_(() => NotificationConfigurationOptions);

            m_cfg.PropertyChanged += OnCfgPropertyChanged_;
        }

        public ICommand EmailSetupValidateCommand
        {
            get { return m_emailSetupValidateCommand; }
            set { SetValue_(ref m_emailSetupValidateCommand, value, () => EmailSetupValidateCommand); }
        }
        public ICommand m_emailSetupValidateCommand;

        /// <summary>
        /// Builds a new command on each get. It validates the current config and sends it to the
        /// cluster in one iota, without splitting out the password; the response goes to the
        /// handler below.
        /// </summary>
        public ICommand SendTestMessage
        {
            get
            {
                return new Command(() =>
                {
                    if (!m_cfg.Validate())
                    {
                        return;
                    }

                    var iota = CreateIota_(k_notificationCfgTypeName, m_cfg);
                    var clusterGid = SelectedObject.ToClusterGid;
                    GuiManager.Instance.EmailRpcManager.SendCentralStationTestMessage(
                        clusterGid, iota, OnSendCentralStationTestMessageResponse_);
                });
            }
        }

        /// <summary>
        /// On success the message names the server that answered, or is left blank if the catalog
        /// lacks that server; on failure a generic error is shown.
        /// </summary>
        private void OnSendCentralStationTestMessageResponse_(Error result, ServerGid serverGid)
        {
            if (ErrorUtil.IsSuccess(result))
            {
                string serverName = String.Empty;
                IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(serverGid);
                if (server != null)
                {
                    serverName = server.Name;
                }
                DialogManager.ShowModalMessageBox(Localization.GetString("CentralMonitoringTestMessageDialogText") % serverName, Localization.GetString("CentralMonitoringTestMessageDialogCaption"), DialogManager.Buttons.OK, DialogManager.Icon.Information);
            }
            else
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("CentralMonitoringTestMessageFailedDialog"), Localization.GetString("CentralMonitoringTestMessageDialogCaption"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
            }
        }
        #endregion External notification
    }
}
