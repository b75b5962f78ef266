/*
 * Setup page that edits one access control connection stored in a directory view. The first value
 * received from the view is deserialized into the connection info, and its UUID is remembered as
 * the old key. Every property change on the connection info re-serializes it into a pending
 * extended iota. On commit, the old UUID's keys are deleted, an enabled flag and the pending value
 * are written under the current UUID, and the view is committed before the base commit runs.
 * DoorLinkProxy is a link proxy fixed to the door link type.
 */
using System;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.ViewWindow;
using GuiClr.ViewWindow.ProtoDefinitions;
using ProtoBuf;
using Serializer = GuiClr.App.Serializer;
using SerializationContext = GuiClr.App.SerializationContext;
using GuiManager = GuiClr.App.GuiManager;

namespace GuiClr.Setup
{
    public class AccessControlSetupDeprecated : DirectorySetupPage
    {
        /// <summary>
        /// Keys are built as this prefix + UUID + one of the two suffixes below, for example
        /// "/Setup/AccessControl/Shared/Connections/&lt;uuid&gt;/value".
        /// </summary>
        private const string k_accessControlSetupDirectory = "/Setup/AccessControl/Shared/Connections/";
        private const string k_accessControlSetupValueDirectory = "/value";
        private const string k_accessControlSetupEnabledDirectory = "/enabled";

        private static readonly Logger ms_logger = new Logger("GuiClr.Setup.AccessControlSetup");

        private DirectoryView m_setupDirectoryView;
        private IotaExtended m_iota;
        private EagleCs.Uuid m_acmUuid;
        private EagleCs.Uuid m_oldUuid = EagleCs.Uuid.Empty;
        /// <summary>
        /// Set after the first valid value is loaded, so later view notifications do not overwrite
        /// edits in progress.
        /// </summary>
        private bool m_bIsLoaded;

        private AccessControlConnectionInfoProxy m_connectionInfo;

        private const string k_accessControlConnectionTypeName = "AccessControlConnectionInfo";

        public AccessControlSetupDeprecated()
            : base()
        {
            SetupButtons = SetupButtonType.Ok | SetupButtonType.Cancel;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<AccessControlSetupDeprecated>(
                    Localization.GetString("AccessControlTitle"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupAccessControl"),
                    Localization.GetString("SetupCategoryOther"),
                    OnSetupAvailabilityChanged_
                    );
            }
        }

        /// <summary>
        /// The page is offered only for a cluster with uniform server versions and at least one
        /// server. The user must hold both AccessControlManage and SystemManage, and the first
        /// server's caps must include System but not QuickSetup.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Cluster)
            {
                return false;
            }

            if (info.mixedServerVersions)
            {
                return false;
            }

            IServerInfo serverInfo = GuiManager.Instance.SystemCatalog.GetServers(info.gid as ClusterGid).FirstOrDefault();

            if (serverInfo == null)
            {
                return false;
            }

            return
                GuiManager.Instance.PermissionsManager.IsAllowed(
                    Privilege.AccessControlManage,
                    info.gid)
                && GuiManager.Instance.PermissionsManager.IsAllowed(
                    Privilege.SystemManage,
                    info.gid)
                && (serverInfo.AccessControlCaps).HasFlag(AccessControlCaps.AccessControlCaps_System)
                && !(serverInfo.AccessControlCaps).HasFlag(AccessControlCaps.AccessControlCaps_QuickSetup);
        }

        /// <summary>
        /// Failures are logged and shown in a modal box; the page is not closed here.
        /// </summary>
        private void OnViewOpened_(object o, Error error)
        {
            if (ErrorUtil.IsFailure(error))
            {
                ms_logger.Error("Failed to open view: " + error);
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("SetupPageLoadingFailedText"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok,
                    DialogManager.Icon.Error
                );
            }
        }

        private void OnSetupViewValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            if (m_bIsLoaded)
            {
                return;
            }

            // For "/Setup/AccessControl/Shared/Connections/<uuid>/value", splitting on '/' yields
            // an empty first element, so index 5 is the UUID; a shorter path throws.
            string sUuid = path.Split('/')[5];
            m_oldUuid = EagleCs.Uuid.Parse(sUuid);

            // m_oldUuid is already set at this point, so a non-extended value still marks that
            // UUID's keys for deletion on commit.
            if (!(value is IotaExtended))
            {
                return;
            }

            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);

            AccessControlInfo acmInfo = Serializer.Deserialize<AccessControlInfo>((value as IotaExtended).Value, context);

            if (acmInfo == null || acmInfo.ConnectionInfo == null)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("AccessControlSetupLoadError"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok,
                    DialogManager.Icon.Error
                );
                ms_logger.Error("Cannot deserialize ACM Info, data may be corrupted");

                // Closes the page when the stored data cannot be read, leaving the loaded flag
                // unset.
                Close();
                return;
            }

            if (acmInfo.ConnectionInfo != null)
            {
                AccessControlConnectionInfo = acmInfo.ConnectionInfo;
            }

            m_bIsLoaded = true;
        }

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old object to the new one. It
        /// then runs the change handler once, so m_iota reflects the new info even before any edit.
        /// </summary>
        public AccessControlConnectionInfoProxy AccessControlConnectionInfo
        {
            get
            {
                return m_connectionInfo;
            }

            set
            {
                if (m_connectionInfo != null)
                {
                    m_connectionInfo.PropertyChanged -= OnConnectionInfoPropertyChanged_;
                }

                SetValue_(ref m_connectionInfo, value, () => AccessControlConnectionInfo);
                if (m_connectionInfo != null)
                {
                    m_connectionInfo.PropertyChanged += OnConnectionInfoPropertyChanged_;
                    OnConnectionInfoPropertyChanged_(null, null);
                }
            }
        }

        /// <summary>
        /// Deleting the old keys first and then creating the current UUID's keys lets a loaded
        /// connection be rewritten under m_acmUuid in one commit.
        /// </summary>
        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            if (m_oldUuid != EagleCs.Uuid.Empty)
            {
                m_setupDirectoryView.DeleteKey(k_accessControlSetupDirectory + m_oldUuid.ToString() + k_accessControlSetupValueDirectory);
                m_setupDirectoryView.DeleteKey(k_accessControlSetupDirectory + m_oldUuid.ToString() + k_accessControlSetupEnabledDirectory);
            }

            GuiClr.Iotas.IotaBool enabledValue = new GuiClr.Iotas.IotaBool(true);
                
            // create enable key with active uuid
            m_setupDirectoryView.CreateKey(k_accessControlSetupDirectory + m_acmUuid.ToString() + k_accessControlSetupEnabledDirectory, enabledValue);
            // m_iota stays null until connection info has been assigned, in which case only the
            // enabled flag is written.
            if (m_iota != null) {
                m_setupDirectoryView.CreateKey(k_accessControlSetupDirectory + m_acmUuid.ToString() + k_accessControlSetupValueDirectory, m_iota);
            }

            // Pending deletes and creates reach the directory only through this commit, which runs
            // before the base commit.
            m_setupDirectoryView.Commit(null);

            return base.OnCommit_(bIgnoreNonErrorResults);
        }

        /// <summary>
        /// Rebuilds the whole serialized payload on every property change rather than patching it.
        /// The stream is wrapped in an IotaExtended tagged with the connection type name.
        /// </summary>
        private void OnConnectionInfoPropertyChanged_(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            System.IO.MemoryStream s = new System.IO.MemoryStream();

            AccessControlBaseInfo baseInfo = new AccessControlBaseInfo();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);

            baseInfo.Type = AccessControlType.ConnectionOnly;
            baseInfo.ConnectionInfoId = m_acmUuid.ToByteArray();

            // The connection info is stored as a protobuf extension field numbered 1000 on the
            // base info, alongside the ConnectionOnly type and the UUID bytes.
            Extensible.AppendValue(baseInfo, 1000, AccessControlConnectionInfo);

            Serializer.SerializeAll(s, baseInfo, context);
            m_iota = new IotaExtended(k_accessControlConnectionTypeName, s);
        }
    }

    public class DoorLinkProxy : AccessControlEntityLinkProxy
    {
        public DoorLinkProxy()
        {
        }

        public DoorLinkProxy(AccessControlGid id)
            : base(id)
        {

        }

        public DoorLinkProxy(AccessControlGid door, Link link)
            : base(door, link)
        {

        }

        public DoorLinkProxy(AccessControlGid id, System.Collections.Generic.IEnumerable<Link> links)
            : base(id, links)
        {
        }

        /// <summary>
        /// The only behavior this subclass adds is this link type, and every constructor forwards
        /// unchanged to the base.
        /// </summary>
        protected override LinkType LinkType
        {
            get { return LinkType.DoorAccessControlEntity; }
        }
    }
}
