/*
 * Shows and edits a cluster's metadata retention periods for three categories: LPR plate events,
 * appearance data and face events. Selecting a cluster opens a directory view on one retention
 * path. The serialized MetadataDeletionSettings value that arrives through ValueChanged is decoded
 * into three enable flags and three day counts, and any category with no entry falls back to
 * disabled with the default day count. Each change to the public properties is also recorded for
 * data tracking. Committing serializes the flags back, in an LPR-only shape or a four-entry shape
 * when every server in the cluster supports all three categories; availability and per-category
 * permission come from server capabilities and user privileges.
 */
using System;
using System.Collections.Generic;
using Eagle = EagleClr;
using System.Windows.Controls;
using System.Linq.Expressions;
using GuiClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using EagleClr;
using System.Linq;
using System.IO;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Setup
{
    public class PrivacySetup : DirectorySetupPage
    {
        /// <summary>
        /// Directory view that reads and writes the retention key; it comes from the second
        /// constructor or is created on the first cluster selection.
        /// </summary>
        private IDirectoryView m_view = null;
        private IDialogService m_dialogService = null;
        /// <summary>
        /// Cluster whose settings are shown; every permission and capability check below is
        /// evaluated against it at the moment it is read.
        /// </summary>
        private ClusterGid m_clusterId = null;
        private readonly GuiManager m_guiManager;

        private const string k_retentionPath = "/Setup/Privacy/MetadataDeletionSettings";
        /// <summary>
        /// Day count used when a category has no stored entry, both at construction and after each
        /// load.
        /// </summary>
        private const int k_defaultRetentionDays = 180;
        /// <summary>
        /// True until a stored value has been decoded or a first commit has run; OnCommit_ uses it
        /// to choose CreateKey over SetValue.
        /// </summary>
        public bool m_bFirst = true;

        private bool m_bAgeLpr = false;
        private int m_retentionLpr = k_defaultRetentionDays;

        private bool m_bAgeAppearance = false;
        private int m_retentionAppearance = k_defaultRetentionDays;

        private bool m_bAgeFace = false;
        private int m_retentionFace = k_defaultRetentionDays;

        /// <summary>
        /// The page offers only Previous and Commit buttons.
        /// </summary>
        public PrivacySetup()
            : base(false)
        {
            SetupButtons = SetupButtonType.Previous |
                           SetupButtonType.Commit;
            m_guiManager = GuiManager.Instance;
        }

        /// <summary>
        /// Both services are optional here, because OnSelectObject_ creates whichever one is still
        /// null.
        /// </summary>
        public PrivacySetup(IDirectoryView directoryView, IDialogService dialogService)
            : this()
        {
            m_view = directoryView;
            m_dialogService = dialogService;
        }

        /// <summary>
        /// Handles a change of selection: anything other than a cluster closes the page, the same
        /// cluster is ignored, and a new cluster resets the load state and opens the retention key.
        /// </summary>
        protected override void OnSelectObject_()
        {
            // The type is checked before the cast below, so a cluster-typed object that still
            // fails the cast reaches the null check and closes the page as well.
            if (SelectedObject.Type != GidType.Cluster)
            {
                CloseView_();
                return;
            }

            ClusterGid id = SelectedObject as ClusterGid;
            // Reselecting the current cluster would otherwise reopen the view and reset m_bFirst.
            if (id == m_clusterId)
            {
                return;
            }

            if (id == null)
            {
                CloseView_();
                return;
            }

            m_clusterId = id;
            // Starts out assuming no stored key exists; OnValueChanged_ clears this once a value
            // arrives.
            m_bFirst = true;
            m_dialogService = m_dialogService ?? new DialogService();
            m_view = m_view ?? CreateNewView_();
            m_view.ValueChanged += OnValueChanged_;
            // Only the retention path is requested, and the result goes to OnViewOpened_.
            m_view.Open(new string[] { k_retentionPath }, OnViewOpened_);
        }

        /// <summary>
        /// On a failed open, shows a modal error and closes the page; on success it does nothing,
        /// because the data itself arrives through OnValueChanged_.
        /// </summary>
        private void OnViewOpened_(object o, EagleClr.Error error)
        {
            if (ErrorUtil.IsFailure(error))
            {
                m_dialogService.ShowModalMessageBox(
                    Localization.GetString("SetupPageLoadingFailedText"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok,
                    DialogManager.Icon.Error);
                Close();
            }
        }

        /// <summary>
        /// Decodes the stored settings into the six properties, so each setter also records a data
        /// tracking event when the loaded value differs from the current one.
        /// </summary>
        private void OnValueChanged_(string path, Iotas.Iota value, bool bIsLastChange)
        {
            // This is a substring test, so any path that contains the retention path is accepted.
            if (!path.Contains(k_retentionPath))
            {
                return;
            }

            IotaExtended iotaExtended = value as IotaExtended;
            if (iotaExtended == null)
            {
                return;
            }

            // The serialized payload is carried in the IotaExtended value; a null result or null
            // list leaves every category unseen, so all three reset to defaults below.
            MetadataDeletionSettings settings = Serializer.Deserialize<MetadataDeletionSettings>(iotaExtended.Value);
            bool seenLpr = false;
            bool seenAppearance = false;
            bool seenFace = false;

            if (settings != null && settings.Settings != null)
            {
                foreach (MetadataDeletionSetting setting in settings.Settings)
                {
                    // When every server supports all three categories, entries are matched by
                    // their DbType and EventType pair. A disabled entry with DbType 0 falls to the
                    // else branch instead. Without that support only the plate-found event type is
                    // read, as LPR.
                    if (SiteSupportsRetentionMulti && !(setting.DbType == 0 && !setting.Enabled))
                    {
                        if (setting.DbType == (ulong)GuiClr.App.Enums.DbType.SystemEvents && setting.EventType == (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_LPR_PLATE_FOUND)
                        {
                            seenLpr = true;
                            AgeLpr = setting.Enabled;
                            // A stored day count above Int32.MaxValue makes Convert.ToInt32 throw
                            // OverflowException.
                            RetentionLpr = Convert.ToInt32(setting.RetentionDays);
                        }
                        else if (setting.DbType == (ulong)GuiClr.App.Enums.DbType.AppearanceInfo && setting.EventType == 0)
                        {
                            seenAppearance = true;
                            AgeAppearance = setting.Enabled;
                            RetentionAppearance = Convert.ToInt32(setting.RetentionDays);
                        }
                        else if (setting.DbType == (ulong)GuiClr.App.Enums.DbType.SystemEvents && setting.EventType == (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_FACE_MATCH_START)
                        {
                            seenFace = true;
                            AgeFace = setting.Enabled;
                            RetentionFace = Convert.ToInt32(setting.RetentionDays);
                        }
                    }
                    else
                    {
                        if (setting.EventType == (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_LPR_PLATE_FOUND)
                        {
                            seenLpr = true;
                            // In this shape a zero day count means disabled; for example,
                            // RetentionDays 0 gives AgeLpr false and RetentionLpr 0, while 30
                            // gives true and 30.
                            AgeLpr = setting.RetentionDays != 0;
                            RetentionLpr = Convert.ToInt32(setting.RetentionDays);
                        }
                    }
                }
            }

            // A category with no matching entry is reset, so values from a previously selected
            // cluster do not carry over.
            if (!seenLpr)
            {
                AgeLpr = false;
                RetentionLpr = k_defaultRetentionDays;
            }

            if (!seenAppearance)
            {
                AgeAppearance = false;
                RetentionAppearance = k_defaultRetentionDays;
            }

            if (!seenFace)
            {
                AgeFace = false;
                RetentionFace = k_defaultRetentionDays;
            }

            // From now on, OnCommit_ overwrites the existing key with SetValue instead of creating
            // it.
            m_bFirst = false;
        }

        public bool AgeLpr
        {
            get
            {
                return m_bAgeLpr;
            }

            set
            {
                // The tracking call and the extra notification for RetentionLpr run only when
                // SetValue_ returns true, so anything bound to the retention value re-evaluates
                // along with the flag.
                if (SetValue_(ref m_bAgeLpr, value, () => AgeLpr))
                {
                    DataTrackingPrivacySetup_(DataTrackingActions.PrivacySetup_RetentionPeriodEnabled, bEnable: AgeLpr);
                    RaisePropertyChanged_(() => RetentionLpr);
                }
            }
        }

        public int RetentionLpr
        {
            get
            {
                return m_retentionLpr;
            }

            set
            {
                // Tracking runs before SetValue_, while the getter still returns the old value, so
                // the tag records the old and new counts; for example, changing 180 to 30 records
                // "180 => 30".
                if (RetentionLpr != value)
                {
                    DataTrackingPrivacySetup_(DataTrackingActions.PrivacySetup_RetentionPeriodEnabled, oldRetentionDays: RetentionLpr, newRetentionDays: value);
                }

                SetValue_(ref m_retentionLpr, value, () => RetentionLpr);
            }
        }

        /// <summary>
        /// Zero is allowed only in the four-entry shape, where Enabled is stored separately; in the
        /// LPR-only shape a zero day count reads back as disabled.
        /// </summary>
        public int MinimumRetentionLpr
        {
            get
            {
                return SiteSupportsRetentionMulti ? 0 : 1;
            }
        }

        public bool AgeAppearance
        {
            get
            {
                return m_bAgeAppearance;
            }

            set
            {
                // Same pattern as AgeLpr, using the appearance tracking action.
                if (SetValue_(ref m_bAgeAppearance, value, () => AgeAppearance))
                {
                    DataTrackingPrivacySetup_(DataTrackingActions.PrivacySetup_AppearanceRetentionPeriodEnabled, bEnable: AgeAppearance);
                    RaisePropertyChanged_(() => RetentionAppearance);
                }
            }
        }

        public int RetentionAppearance
        {
            get
            {
                return m_retentionAppearance;
            }

            set
            {
                // Old value captured before storing, as in RetentionLpr.
                if (RetentionAppearance != value)
                {
                    DataTrackingPrivacySetup_(DataTrackingActions.PrivacySetup_AppearanceRetentionPeriodEnabled, oldRetentionDays: RetentionAppearance, newRetentionDays: value);
                }

                SetValue_(ref m_retentionAppearance, value, () => RetentionAppearance);
            }
        }

        public bool AgeFace
        {
            get
            {
                return m_bAgeFace;
            }

            set
            {
                // Same pattern as AgeLpr, using the face tracking action.
                if (SetValue_(ref m_bAgeFace, value, () => AgeFace))
                {
                    DataTrackingPrivacySetup_(DataTrackingActions.PrivacySetup_FaceRetentionPeriodEnabled, bEnable: AgeFace);
                    RaisePropertyChanged_(() => RetentionFace);
                }
            }
        }

        public int RetentionFace
        {
            get
            {
                return m_retentionFace;
            }

            set
            {
                // Old value captured before storing, as in RetentionLpr.
                if (RetentionFace != value)
                {
                    DataTrackingPrivacySetup_(DataTrackingActions.PrivacySetup_FaceRetentionPeriodEnabled, oldRetentionDays: RetentionFace, newRetentionDays: value);
                }

                SetValue_(ref m_retentionFace, value, () => RetentionFace);
            }
        }

        /// <summary>
        /// Depends only on the LPR privacy privilege for the current cluster, not on server
        /// capabilities.
        /// </summary>
        public bool IsAllowedLpr
        {
            get
            {
                return sIsAllowedLpr(m_clusterId);
            }
        }

        private static bool sIsAllowedLpr(ClusterGid clusterId)
        {
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.metadata_ConfigPrivacyLpr, clusterId);
        }

        public bool IsAllowedAppearance
        {
            get
            {
                return sIsAllowedAppearance(m_clusterId);
            }
        }

        /// <summary>
        /// Requires every server to have the appearance retention capability and at least one
        /// server to support face or body search data; an empty server list gives false, because
        /// Any then fails.
        /// </summary>
        private static bool sIsAllowedAppearance(ClusterGid clusterId)
        {
            IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(clusterId);
            return servers.All(server => server.MetadataRetentionCaps.HasFlag(MetadataRetentionCaps.BodyZonesAppearance))
                && servers.Any(server => ClusterOps.CheckServerSupportsSearchDataFlag(server.Id, AppearanceDataTypeFlags.Face) ||
                                         ClusterOps.CheckServerSupportsSearchDataFlag(server.Id, AppearanceDataTypeFlags.Body));
        }

        public bool IsAllowedAppearanceAudit
        {
            get
            {
                return sIsAllowedAppearanceAudit(m_clusterId);
            }
        }

        /// <summary>
        /// Same rule as appearance, except that it checks the metadata capability; OnCommit_ uses
        /// it to gate the appearance audit entry.
        /// </summary>
        public static bool sIsAllowedAppearanceAudit(ClusterGid clusterId)
        {
            IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(clusterId);
            return servers.All(server => server.MetadataRetentionCaps.HasFlag(MetadataRetentionCaps.BodyZonesMetadata))
                && servers.Any(server => ClusterOps.CheckServerSupportsSearchDataFlag(server.Id, AppearanceDataTypeFlags.Face) ||
                                         ClusterOps.CheckServerSupportsSearchDataFlag(server.Id, AppearanceDataTypeFlags.Body));
        }

        public bool IsAllowedFace
        {
            get
            {
                return sIsAllowedFace(m_clusterId);
            }
        }

        /// <summary>
        /// With an empty server list the capability test passes, and the result depends only on the
        /// face events privilege.
        /// </summary>
        private static bool sIsAllowedFace(ClusterGid clusterId)
        {
            return GuiManager.Instance.SystemCatalog.GetServers(clusterId).All(server => server.MetadataRetentionCaps.HasFlag(MetadataRetentionCaps.FaceEvent))
                && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.appearance_FaceEventsControl, clusterId);
        }

        private bool SiteSupportsRetentionMulti
        {
            get
            {
                return sSiteSupportsRetentionMulti(m_clusterId);
            }
        }

        /// <summary>
        /// HasFlag with the combined mask requires all three bits on each server; an empty server
        /// list yields true.
        /// </summary>
        private static bool sSiteSupportsRetentionMulti(ClusterGid clusterId)
        {
            return GuiManager.Instance.SystemCatalog.GetServers(clusterId).All(server => server.MetadataRetentionCaps.HasFlag(MetadataRetentionCaps.LprMain | MetadataRetentionCaps.BodyZonesAppearance | MetadataRetentionCaps.FaceEvent));
        }

        /// <summary>
        /// Page registration data: title, icon, category and the availability callback below.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<PrivacySetup>(
                    Localization.GetString("PrivacySetupPageText"),
                    Res.ResourceLoader.GetSvgSource("SvgIconsSetupPrivacyZones"),
                    Localization.GetString("SetupCategoryOther"),
                    OnAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Decides whether the page is offered for a selection; non-cluster selections and clusters
        /// with mixed server versions are refused before the cast.
        /// </summary>
        protected static bool OnAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Cluster)
            {
                return false;
            }

            if (info.mixedServerVersions)
            {
                return false;
            }

            ClusterGid clusterId = (ClusterGid)info.gid;
            var servers = GuiManager.Instance.SystemCatalog.GetServers(clusterId);
            bool supportsLprAppearanceOrFace = sIsAllowedLpr(clusterId) || sIsAllowedAppearance(clusterId) || sIsAllowedFace(clusterId);
            bool hasMinVersion = servers.All(s => s.Caps[ServerCap.RemoteOps]);
            bool siteSupportsAnyFeatures = sSiteSupportsRetentionMulti(clusterId);
            bool hasPrivilege = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.admin_PropertiesConfiguration, clusterId);

            // For example, a cluster whose servers lack RemoteOps but all have the three retention
            // capabilities is still offered if at least one category is permitted and the user
            // holds the properties configuration privilege.
            return (supportsLprAppearanceOrFace && (hasMinVersion || siteSupportsAnyFeatures)) && hasPrivilege;
        }

        /// <summary>
        /// Builds the settings list from the fields, stores it under the retention path and starts
        /// a commit.
        /// </summary>
        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            MemoryStream stream = new MemoryStream();
            MetadataDeletionSettings settings = new MetadataDeletionSettings();
            List<MetadataDeletionSetting> settingList = new List<MetadataDeletionSetting>();

            // The LPR-only shape writes entries only when LPR aging is on; when it is off, an
            // empty list is stored, which reads back as disabled with the default day count.
            if (!SiteSupportsRetentionMulti)
            {
                // Convert.ToUInt64 throws OverflowException for a negative day count, in this
                // branch and in the one below.
                if (m_bAgeLpr)
                {
                    MetadataDeletionSetting setting = new MetadataDeletionSetting();
                    setting.EventType = (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_LPR_PLATE_FOUND;
                    setting.RetentionDays = Convert.ToUInt64(m_retentionLpr);
                    setting.Enabled = m_bAgeLpr && IsAllowedLpr;
                    setting.DbType = (ulong)GuiClr.App.Enums.DbType.SystemEvents;
                    settingList.Add(setting);

                    // The plate-lost entry gets the same day count as the plate-found one, but only
                    // plate-found is read back on load.
                    MetadataDeletionSetting hitsSetting = new MetadataDeletionSetting();
                    hitsSetting.EventType = (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_LPR_PLATE_LOST;
                    hitsSetting.RetentionDays = Convert.ToUInt64(m_retentionLpr);
                    hitsSetting.Enabled = m_bAgeLpr && IsAllowedLpr;
                    hitsSetting.DbType = (ulong)GuiClr.App.Enums.DbType.SystemEvents;
                    settingList.Add(hitsSetting);
                }
            }
            else
            {
                // The four-entry shape always writes every category and carries the on or off
                // state in Enabled, combining the user's flag with the current permission check.
                MetadataDeletionSetting setting = new MetadataDeletionSetting();
                setting.EventType = (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_LPR_PLATE_FOUND;
                setting.RetentionDays = Convert.ToUInt64(m_retentionLpr);
                setting.Enabled = m_bAgeLpr && IsAllowedLpr;
                setting.DbType = (ulong)GuiClr.App.Enums.DbType.SystemEvents;
                settingList.Add(setting);

                MetadataDeletionSetting appearanceSetting = new MetadataDeletionSetting();
                appearanceSetting.EventType = 0;
                appearanceSetting.RetentionDays = Convert.ToUInt64(m_retentionAppearance);
                appearanceSetting.Enabled = m_bAgeAppearance && IsAllowedAppearance;
                appearanceSetting.DbType = (ulong)GuiClr.App.Enums.DbType.AppearanceInfo;
                settingList.Add(appearanceSetting);

                // The audit entry reuses the appearance day count but is gated by its own
                // capability check; for example, aging on with 90 days and no metadata capability
                // stores appearance enabled at 90 and audit disabled at 90.
                MetadataDeletionSetting appearanceAuditSetting = new MetadataDeletionSetting();
                appearanceAuditSetting.EventType = (int)Pb.CmnSys.Events.EventType.EVENT_USER_SEARCH_APPEARANCE;
                appearanceAuditSetting.RetentionDays = Convert.ToUInt64(m_retentionAppearance);
                appearanceAuditSetting.Enabled = m_bAgeAppearance && IsAllowedAppearanceAudit;
                appearanceAuditSetting.DbType = (ulong)GuiClr.App.Enums.DbType.SystemEvents;
                settingList.Add(appearanceAuditSetting);

                MetadataDeletionSetting faceSetting = new MetadataDeletionSetting();
                faceSetting.EventType = (int)Pb.CmnSys.Events.EventType.EVENT_DEVICE_FACE_MATCH_START;
                faceSetting.RetentionDays = Convert.ToUInt64(m_retentionFace);
                faceSetting.Enabled = m_bAgeFace && IsAllowedFace;
                faceSetting.DbType = (ulong)GuiClr.App.Enums.DbType.SystemEvents;
                settingList.Add(faceSetting);
            }

            settings.Settings = settingList;
            Serializer.SerializeAll(stream, settings, null);

            IotaExtended iota = new IotaExtended("MetadataDeletionSettings", stream);

            // The key is created when no stored value has been seen for this cluster, and
            // overwritten otherwise.
            if (m_bFirst)
            {
                m_view.CreateKey(k_retentionPath, iota);
                m_bFirst = false;
            }
            else
            {
                m_view.SetValue(k_retentionPath, iota);
            }

            // The commit callback ignores its result, so this method returns true as soon as the
            // request is issued.
            m_view.Commit(
                delegate (ViewRequestResult result)
                {
                }
             );

            return true;
        }

        /// <summary>
        /// Records one setup tracking event whose tags describe a toggle, a day count change, or
        /// both.
        /// </summary>
        private void DataTrackingPrivacySetup_(DataTrackingActions dataTrackingAction, bool? bEnable = null, int? oldRetentionDays = null, int? newRetentionDays = null)
        {
            Dictionary<string, string> tags = new Dictionary<string, string>();
            if (bEnable.HasValue)
            {
                // The previous state is taken to be the opposite of the new one; for example,
                // enabling gives "False => True".
                tags[DataTrackingTags.PrivacySetup_Status.ToString()] = String.Format("{0} => {1}", !bEnable.Value, bEnable.Value);
            }
            if (oldRetentionDays.HasValue && newRetentionDays.HasValue)
            {
                // The duration tag is added only when both old and new counts are given.
                tags[DataTrackingTags.PrivacySetup_RetentionDuration.ToString()] = String.Format("{0} => {1}", oldRetentionDays.Value, newRetentionDays.Value);
            }

            m_guiManager.DataTrackingFacade.RecordEvent(dataTrackingAction, tags, App.Enums.DataTrackingCategories.Setup);

            return;
        }
    }
}
