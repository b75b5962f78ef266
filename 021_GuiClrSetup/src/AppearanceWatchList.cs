/*
 * Holds one identity watch list for a setup panel: its name, description, default confidence and
 * expiry, its face watches and its linked alarms. Server data comes in through Update, which sets
 * m_updating so the property setters neither set HasUpdates nor raise ChangesPending. If the user
 * has a field focused and the server value differs, the setter keeps the user's value and marks a
 * conflict, which the IDataErrorInfo indexer reports once. Watches are matched by watch Gid when
 * CanDeleteWatchLists is false, and by FaceGids otherwise; in that case LinkFaces and UpdateFace
 * fill in the faces later through queued dispatcher callbacks. Linked alarms are kept sorted by
 * name, and their link requests are passed on through UpdateAlarmRequested.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Data;
using System.Windows.Input;

using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Alerts;
using GuiClr.Controls;
using GuiClr.Directory;
using IAlarmConfig = GuiClr.Directory.IAlarmConfig;
using GuiClr.Utils;
using GuiClr.WpfBase.Enums;


namespace GuiClr.Setup
{
    public class AppearanceWatchList : BaseWatchList<IFaceEnrollment>, IAppearanceWatchList
    {
        /// <summary>
        /// A null guiManager falls back to GuiManager.Instance; the other reference arguments throw
        /// ArgumentNullException. WatchesView wraps Watches with Filter_, so a search only hides
        /// items and never removes them from Watches.
        /// </summary>
        public AppearanceWatchList(CancellationToken directoryCancellationToken, ClusterGid clusterGid, Gid watchListGid, GuiManager guiManager, IDialogService dialogService, IDispatcherService dispatcherService, IWatchListImageService watchListImageService, WatchListConfidenceOptions confidenceOptions, bool bIsLegacy) : base(watchListGid)
        {
            m_directoryCancellationToken = directoryCancellationToken;
            m_clusterGid = clusterGid ?? throw new ArgumentNullException(nameof(clusterGid));
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
            m_dispatcherService = dispatcherService ?? throw new ArgumentNullException(nameof(dispatcherService));
            m_watchListImageService = watchListImageService ?? throw new ArgumentNullException(nameof(watchListImageService));
            ConfidenceOptions = confidenceOptions;
            m_isLegacy = bIsLegacy;
            WatchesView = new ListCollectionView(Watches)
            {
                Filter = Filter_
            };
            // The subscription is made on the collection held at construction, and Dispose removes
            // it from whatever m_linkedAlarms holds then.
            m_linkedAlarms.CollectionChanged += OnAlarmCollectionChanged_;
        }


        /// <summary>
        /// Delegates to the primary constructor with the protobuf list's Gid, then loads its
        /// contents through Update. Because Update runs with m_updating set, a freshly built list
        /// starts with HasUpdates false.
        /// </summary>
        public AppearanceWatchList(CancellationToken directoryCancellationToken, ClusterGid clusterGid, GuiManager guiManager, IDialogService dialogService, IDispatcherService dispatcherService,
                                   IWatchListImageService watchListImageService, WatchListConfidenceOptions confidenceOptions, ProtoBufIdentityWatchList protoBufIdentityWatchList, bool bIsLegacy) :
            this(directoryCancellationToken, clusterGid, protoBufIdentityWatchList.Gid, guiManager, dialogService, dispatcherService, watchListImageService, confidenceOptions, bIsLegacy)
        {
            Update(protoBufIdentityWatchList);
        }


        /// <summary>
        /// Each read of the property builds a new Command object around RaiseAddRequested_.
        /// </summary>
        public ICommand AddWatchesCommand => new Command(RaiseAddRequested_);


        public ICommand RemoveWatchListCommand => new Command(null, RemoveWatchList_);


        /// <summary>
        /// Detaches this list's handler from every current watch and from the alarm collection
        /// before base disposal, so the list stops receiving their events.
        /// </summary>
        public override void Dispose()
        {
            foreach (var watch in Watches)
            {
                watch.ChangesPending -= RaiseChangesPending_;
            }

            m_linkedAlarms.CollectionChanged -= OnAlarmCollectionChanged_;

            base.Dispose();
        }


        public event Action ChangesPending;
        public event Action<IdentityWatchListGid, string> AddRequested;
        /// <summary>
        /// Carries the alarm id, this list's Gid and whether the alarm is to be linked (true) or
        /// unlinked, as passed on by RaiseUpdateAlarmRequested_.
        /// </summary>
        public event Action<byte[], IdentityWatchListGid, bool> UpdateAlarmRequested;


        /// <summary>
        /// Gets the confidence options that we use for the filtering slider.
        /// </summary>
        public WatchListConfidenceOptions ConfidenceOptions { get; }

        /// <summary>
        /// Shared with the other watch lists through WatchListExpiryOptions; each tuple pairs an
        /// expiry kind with its display text.
        /// </summary>
        public static List<Tuple<AppearanceWatchExpiry, string>> ExpiryOptions => WatchListExpiryOptions.ExpiryOptions;


        /// <summary>
        /// Upper bound offered for a default duration; nothing in this class clamps Duration to it
        /// or to MinDuration.
        /// </summary>
        public static TimeSpan MaxDuration => TimeSpan.FromDays(10000);


        public static TimeSpan MinDuration => TimeSpan.FromHours(1);


        /// <summary>
        /// Used only when CanDeleteWatchLists is true: it holds the face IDs the server lists for
        /// this watch list. While it is empty, OnCollectionChanged_ subscribes added watches to
        /// ChangesPending.
        /// </summary>
        public ISet<Gid> FaceGids { get; set; } = new HashSet<Gid>();


        /// <summary>
        /// Default match confidence for new watches that are created from this list
        /// </summary>
        public AppearanceWatchConfidence DefaultMinimumMatchConfidence
        {
            get => m_defaultConfidence;
            set
            {
                // During Update, a focused field whose server value differs is left unchanged. The
                // name is recorded as a conflict, and PropertyChanged is raised so WPF re-reads
                // the indexer and shows the conflict text. IsFocused must contain this key, or the
                // lookup throws.
                if (m_updating && IsFocused["DefaultMinimumMatchConfidence"] && DefaultMinimumMatchConfidence != value)
                {
                    m_externallyOverwrittenProperties.Add("DefaultMinimumMatchConfidence");
                    RaisePropertyChanged_(nameof(DefaultMinimumMatchConfidence));
                }
                else if (SetValue_(ref m_defaultConfidence, value, nameof(DefaultMinimumMatchConfidence)) && !m_updating)
                {
                    HasUpdates = true;
                    RaiseChangesPending_();
                }
            }
        }


        /// <summary>
        /// Default per watch expiration for this list
        /// </summary>
        public AppearanceWatchExpiry DefaultExpiryType
        {
            get => m_defaultExpiryType;
            set
            {
                if (m_updating && IsFocused["DefaultExpiryType"] && DefaultExpiryType != value)
                {
                    m_externallyOverwrittenProperties.Add("DefaultExpiryType");
                    RaisePropertyChanged_(nameof(DefaultExpiryType));
                }
                else
                {
                    // The change is recorded as "old => new" even while Update is running, as long
                    // as the conflict branch above was not taken.
                    if (DefaultExpiryType != value)
                    {
                        RecordedModifiedFields[DataTrackingTags.WatchListExpirationType.ToString()] = $"{DefaultExpiryType} => {value}";
                    }
                    if (SetValue_(ref m_defaultExpiryType, value, nameof(DefaultExpiryType)) && !m_updating)
                    {
                        HasUpdates = true;
                        RaiseChangesPending_();
                    }
                }
            }
        }

        // Indicates whether this has updates that need to be saved
        public bool HasUpdates { get; set; }


        /// <summary>
        /// Returns true if the list is expanded
        /// </summary>
        public bool IsExpanded
        {
            get => m_isExpanded;
            set
            {
                // Right after OnModifyDone, one set on an expanded list is swallowed and only the
                // flag is cleared. For example, expanded, OnModifyDone, then IsExpanded = false
                // leaves it expanded; a second false collapses it.
                if (m_afterModify && m_isExpanded)
                {
                    m_afterModify = false;
                }
                else
                {
                    m_afterModify = false;
                    SetValue_(ref m_isExpanded, value, nameof(IsExpanded));
                }
            }
        }


        /// <summary>
        /// Returns a collection view over Watches that supports sorting and such
        /// </summary>
        public ICollectionView WatchesView { get; private set; }



        /// <summary>
        /// Returns true if user is allowed to delete watchlists
        /// </summary>
        public bool CanDeleteWatchLists => CanDeleteWatchLists_(m_clusterGid);


        /// <summary>
        /// Description of the watch list
        /// </summary>
        public string Description
        {
            get => m_description;
            set
            {
                if (m_updating && IsFocused["Description"] && Description != value)
                {
                    m_externallyOverwrittenProperties.Add("Description");
                    RaisePropertyChanged_(nameof(Description));
                }
                else
                {
                    if (SetValue_(ref m_description, value, nameof(Description)) && !m_updating)
                    {
                        HasUpdates = true;
                        // Stores "True" or "False" depending on whether the new description has
                        // any characters, not the text itself.
                        RecordedModifiedFields[DataTrackingTags.WatchListDescription.ToString()] = Description.Any().ToString();
                        RaiseChangesPending_();
                    }
                }
            }
        }


        /// <summary>
        /// Name of the watch list
        /// </summary>
        public string Name
        {
            get => m_name;
            set
            {
                if (m_updating && IsFocused["Name"] && Name != value)
                {
                    m_externallyOverwrittenProperties.Add("Name");
                    RaisePropertyChanged_(nameof(Name));
                }
                else 
                {
                    if (SetValue_(ref m_name, value, nameof(Name)) && !m_updating)
                    {
                        HasUpdates = true;
                        RaiseChangesPending_();
                    }
                }
            }
        }


        /// <summary>
        /// Not used by WPF, but needed by IDataErrorInfo
        /// </summary>
        public string Error => string.Empty;


        /// <summary>
        /// Allows WPF to bind to error text, and we use it to check for edit conflicts
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // Reports a conflict only while the field is still focused, and removes the mark
                // so the message appears on one validation pass only. Names absent from IsFocused
                // return an empty string instead of throwing.
                if (m_externallyOverwrittenProperties.Contains(columnName) && IsFocused.ContainsKey(columnName) && IsFocused[columnName])
                {
                    m_externallyOverwrittenProperties.Remove(columnName);
                    return ((string)Localization.GetString("AppearanceWatchListsSetupPanelExternalEditErrorText"));
                }

                return string.Empty;
            }
        }


        /// <summary>
        /// Duration of new watches that will be created using default duration
        /// </summary>
        public TimeSpan Duration
        {
            get => m_duration;
            set
            {
                if (m_updating && IsFocused["Duration"] && Duration != value)
                {
                    m_externallyOverwrittenProperties.Add("Duration");
                    RaisePropertyChanged_(nameof(Duration));
                }
                else
                {
                    if (Duration != value)
                    {
                        // Records hours, for example 30 days changed to 1 day gives "720 => 24".
                        RecordedModifiedFields[DataTrackingTags.WatchListExpirationDuration.ToString()] = $"{Duration.TotalHours} => {value.TotalHours}";
                    }
                    if (SetValue_(ref m_duration, value, nameof(Duration)) && !m_updating)
                    {
                        HasUpdates = true;
                        RaiseChangesPending_();
                    }
                }
            }
        }


        /// <summary>
        /// This watch list's linked alarms.
        /// </summary>
        public ObservableCollection<IAlarmConfig> LinkedAlarms
        {
            get => m_linkedAlarms;
            // Replacing the collection raises PropertyChanged, but the CollectionChanged handler
            // stays attached to the instance that was subscribed in the constructor.
            set => SetValue_(ref m_linkedAlarms, value, nameof(LinkedAlarms));
        }


        /// <summary>
        /// Stores the text that Filter_ reads, then refreshes the view so each watch is tested
        /// again.
        /// </summary>
        public void Filter(string searchText)
        {
            m_searchText = searchText;
            WatchesView.Refresh();
        }


        /// <summary>
        /// Runs with m_updating set, so the setters below take the server values without marking
        /// the list dirty. Any field the user has focused keeps its edit instead.
        /// </summary>
        public void Update(ProtoBufIdentityWatchList protoBufIdentityWatchList, params IFaceEnrollment[] newFaces)
        {
            m_updating = true;
            // This collapse is skipped once if OnModifyDone was called while the list was
            // expanded.
            IsExpanded = false;

            Name = protoBufIdentityWatchList.Name;
            Description = protoBufIdentityWatchList.Description;
            DefaultMinimumMatchConfidence = AppearanceWatchConfidenceProtoConvert.Convert(protoBufIdentityWatchList.Confidence);

            // Without a default expiry in the message, the current expiry type and duration are
            // kept.
            if (protoBufIdentityWatchList.DefaultExpiry != null)
            {
                DefaultExpiryType = (AppearanceWatchExpiry)protoBufIdentityWatchList.DefaultExpiry.ExpiryType.ToEnum<Pb.CmnSys.IdentityWatch.IdentityWatchExpiryType, AppearanceWatchExpiry>();
                Duration = ProtoBufTimeConversion.ToTimeSpan(protoBufIdentityWatchList.DefaultExpiry.ExpiryValue);
            }

            // Null entries are skipped. Each remaining face is assigned this list's Gid and
            // inserted into Watches in ShortDescription order under AlphanumericComparer.
            foreach (var newFace in newFaces)
            {
                if (newFace != null)
                {
                    newFace.WatchListGid = protoBufIdentityWatchList.Gid;
                    Watches.SortAdd(newFace, face => new AlphanumericComparer().Compare(newFace.ShortDescription, face.ShortDescription) <= 0);
                }
            }

            // Matches server watches by watch Gid. ToDictionary throws if the message holds two
            // watches with the same Gid.
            if (CanDeleteWatchLists == false)
            {
                var receivedFaces = protoBufIdentityWatchList.Watches.ToDictionary(watch => watch.Gid);
                var deletes = new List<int>();

                // Example: Watches [A,B,C] against received {B,D} updates B, marks indices 0 and 2
                // for deletion, and leaves D in receivedFaces to be created below.
                for (int i = 0; i < Watches.Count; ++i)
                {
                    if (receivedFaces.ContainsKey(Watches[i].Gid))
                    {
                        Watches[i].Update(receivedFaces[Watches[i].Gid]);
                        receivedFaces.Remove(Watches[i].Gid);
                    }
                    else
                    {
                        deletes.Add(i);
                    }
                }

                // Deletes in reverse index order so each removal does not shift the indices still
                // to be removed; in the example, index 2 goes before index 0. Each removed watch
                // is first detached from ChangesPending.
                foreach (var index in deletes.Reverse<int>())
                {
                    Watches[index].ChangesPending -= RaiseChangesPending_;
                    Watches.RemoveAt(index);
                }

                // Every server watch with no local match becomes a new FaceEnrollment, inserted in
                // name order.
                foreach (var protoBufWatch in receivedFaces.Values)
                {
                    Watches.SortAdd(new FaceEnrollment(m_clusterGid, Gid, m_guiManager.LoginManager, m_watchListImageService, ConfidenceOptions, protoBufWatch, m_dialogService, m_isLegacy, null),
                                    face => new AlphanumericComparer().Compare(protoBufWatch.Name, face.ShortDescription) <= 0);
                }
            }
            else
            {
                // Matches by face ID. existingIds starts as every server ID and loses each ID
                // already in FaceGids, so what remains are new IDs. These are only added to
                // FaceGids here; their watches arrive later through LinkFaces or UpdateFace.
                var existingIds = protoBufIdentityWatchList.FaceGids.ToList();
                var removedIds = new List<Gid>();

                foreach (var faceGid in FaceGids)
                {
                    if (!protoBufIdentityWatchList.FaceGids.Contains(faceGid))
                    {
                        removedIds.Add(faceGid);
                        var removedWatch = Watches.FirstOrDefault(watch => watch.FaceGid.Equals(faceGid));
                        if (removedWatch != null)
                        {
                            Watches.Remove(removedWatch);
                        }
                    }
                    else
                    {
                        existingIds.Remove(faceGid);
                    }
                }

                // Removals are collected first and applied afterwards, because removing from
                // FaceGids while the foreach above enumerates it would throw.
                foreach (var id in removedIds)
                {
                    FaceGids.Remove(id);
                }

                foreach (var id in existingIds)
                {
                    FaceGids.Add(id);
                }
            }

            // The local state now mirrors the server, so any edit flag set before this call is
            // cleared.
            HasUpdates = false;
            m_updating = false;
        }


        /// <summary>
        /// Matches by FaceGid and always stamps the incoming face with this list's Gid.
        /// </summary>
        public void UpdateFace(IFaceEnrollment faceEnrollment)
        {
            var existingWatch = Watches.FirstOrDefault(watch => watch.FaceGid == faceEnrollment.FaceGid);
            faceEnrollment.WatchListGid = Gid;

            if (existingWatch != null)
            {
                var index = Watches.IndexOf(existingWatch);

                // The existing slot is replaced in place only when IsWatchInCorrectPosition_
                // allows it. Otherwise the old watch is removed and the new one is inserted by
                // ShortDescription.
                if (IsWatchInCorrectPosition_(index))
                {
                    Watches[index] = faceEnrollment;
                }
                else
                {
                    Watches.Remove(existingWatch);
                    Watches.SortAdd(faceEnrollment, face => new AlphanumericComparer().Compare(faceEnrollment.ShortDescription, face.ShortDescription) <= 0);
                }
            }
            else
            {
                Watches.SortAdd(faceEnrollment, face => new AlphanumericComparer().Compare(faceEnrollment.ShortDescription, face.ShortDescription) <= 0);
            }
        }


        /// <summary>
        /// This is called to let the list know what faces have been linked, so that the linked faces
        /// become availbale to the list even before they are downloaded from the DDB.
        /// </summary>
        public void LinkFaces(Dictionary<Gid, IFaceEnrollment> existingFaces)
        {
            // Queues one idle-priority dispatcher callback per face ID, so existingFaces must stay
            // valid until they run. Each callback captures its own faceGid.
            foreach (var faceGid in FaceGids)
            {
                m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,
                    () =>
                    {
                        // Stops doing work once the directory token is cancelled; callbacks
                        // already queued still run this check.
                        if (m_directoryCancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        // IDs with no downloaded face are skipped here and can be filled in later
                        // by UpdateFace.
                        existingFaces.TryGetValue(faceGid, out var existingFace);

                        if (existingFace == null)
                        {
                            return;
                        }

                        existingFace.WatchListGid = Gid;
                        var existingWatch = Watches.FirstOrDefault(watch => watch.FaceGid.Equals(faceGid));

                        if (existingWatch == null)
                        {
                            Watches.SortAdd(existingFace, face => new AlphanumericComparer().Compare(existingFace.ShortDescription, face.ShortDescription) <= 0);
                        }
                        else
                        {
                            var index = Watches.IndexOf(existingWatch);

                            if (IsWatchInCorrectPosition_(index))
                            {
                                Watches[index] = existingFace;
                            }
                            else
                            {
                                Watches.Remove(existingWatch);
                                Watches.SortAdd(existingFace, face => new AlphanumericComparer().Compare(existingFace.ShortDescription, face.ShortDescription) <= 0);
                            }
                        }
                    });
            }
        }


        /// <summary>
        /// Runs on the dispatcher at idle priority. The new config is subscribed first, and any
        /// existing alarm with the same AlarmGid is detached and removed, so one alarm never
        /// forwards link requests twice.
        /// </summary>
        public void UpdateAlarm(IAlarmConfig alarmConfig)
        {
            m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,
                () =>
                {
                    alarmConfig.UpdateWatchListLinkRequested += RaiseUpdateAlarmRequested_;

                    var existingAlarm = LinkedAlarms.Where(alarm => alarm.AlarmGid.Equals(alarmConfig.AlarmGid)).FirstOrDefault();

                    if (existingAlarm != null)
                    {
                        existingAlarm.UpdateWatchListLinkRequested -= RaiseUpdateAlarmRequested_;
                        LinkedAlarms.Remove(existingAlarm);
                    }

                    // Inserting fires OnAlarmCollectionChanged_, which raises PropertyChanged for
                    // LinkedAlarms.
                    LinkedAlarms.SortAdd(alarmConfig, config => new AlphanumericComparer().Compare(alarmConfig.AlarmName, config.AlarmName) <= 0);
                });
        }


        /// <summary>
        /// Queued like UpdateAlarm. It does nothing if no linked alarm has this AlarmGid.
        /// </summary>
        public void RemoveAlarm(AlarmGid alarmGid)
        {
            m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,
                () =>
                {
                    var existingAlarm = LinkedAlarms.Where(alarm => alarm.AlarmGid.Equals(alarmGid)).FirstOrDefault();

                    if (existingAlarm != null)
                    {
                        existingAlarm.UpdateWatchListLinkRequested -= RaiseUpdateAlarmRequested_;
                        LinkedAlarms.Remove(existingAlarm);
                    }
                });
        }


        /// <summary>
        /// Arms the one-time skip in the IsExpanded setter.
        /// </summary>
        public void OnModifyDone()
        {
            m_afterModify = true;
        }


        /// <summary>
        /// Replaces the tracking record with a new baseline. The description entry becomes "True"
        /// only when Description is non-null and non-empty; the expiry entries are cleared.
        /// </summary>
        public void ResetRecordedModifiedFields()
        {
            RecordedModifiedFields = new Dictionary<string, string>()
            {
                { DataTrackingTags.WatchListDescription.ToString(), (Description?.Any() == true).ToString() },
                { DataTrackingTags.WatchListExpirationDuration.ToString(), "" },
                { DataTrackingTags.WatchListExpirationType.ToString(), "" },
            };
        }


        /// <summary>
        /// The setters and the indexer look up these exact keys. Callers are expected to toggle the
        /// values as fields gain and lose focus rather than adding new keys.
        /// </summary>
        public Dictionary<string, bool> IsFocused { get; } = new Dictionary<string, bool>()
        {
            { "Name", false },
            { "Description", false },
            { "DefaultMinimumMatchConfidence", false },
            { "Duration", false },
            { "DefaultExpiryType", false }
        };

        /// <summary>
        /// Keyed by DataTrackingTags names. The Description, Duration and DefaultExpiryType setters
        /// overwrite the matching entry.
        /// </summary>
        public Dictionary<string, string> RecordedModifiedFields { get; set; } = new Dictionary<string, string>()
        {
            { DataTrackingTags.WatchListDescription.ToString(), "" },
            { DataTrackingTags.WatchListExpirationDuration.ToString(), "" },
            { DataTrackingTags.WatchListExpirationType.ToString(), "" },
        };



        protected override void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // If we already have in progress what we have will get priority. If we don't modification notifications will be subscribed when those
            // watches are downloaded from DDB.

            if (!FaceGids.Any() && eventArgs.NewItems != null)
            {
                // Only items that implement IFaceEnrollment are subscribed. Removed items are not
                // detached here; Update and Dispose do that.
                foreach (var entry in from entry in eventArgs.NewItems.OfType<IFaceEnrollment>()
                                      select entry)
                {
                    entry.ChangesPending += RaiseChangesPending_;
                }
            }
        }


        private void OnAlarmCollectionChanged_(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // Just send change notification up to API user so that they can call save, and save will handle alarm config updates.
            RaisePropertyChanged_(nameof(LinkedAlarms));
        }


        /// <summary>
        /// Returns true only when each existing neighbour's ShortDescription compares equal to that
        /// of the watch currently at watchIndex. For example, with descriptions [a,b,c] at index 1,
        /// the index-0 comparison is non-zero and the result is false. A single-item list returns
        /// true.
        /// </summary>
        private bool IsWatchInCorrectPosition_(int watchIndex)
        {
            var comparer = new AlphanumericComparer();

            if (watchIndex > 0 && comparer.Compare(Watches[watchIndex - 1].ShortDescription, Watches[watchIndex].ShortDescription) != 0)
            {
                return false;
            }

            if (watchIndex < Watches.Count - 1 && comparer.Compare(Watches[watchIndex + 1].ShortDescription, Watches[watchIndex].ShortDescription) != 0)
            {
                return false;
            }

            return true;
        }


        private void RemoveWatchList_(object param)
        {
            // If the user cancels, nothing is sent and nothing is tracked.
            if (!m_dialogService.ShowModalMessageBox((string)Localization.GetString("AppearanceWatchListsSetupPanelDeleteWatchListConfirmationText"),
                (string)Localization.GetString("MainWindowTitle"),
                DialogManager.Buttons.OKCancel,
                DialogManager.Icon.Question))
            {
                return;
            }

            // Gid as IdentityWatchListGid is null if the base Gid is of another type. The result
            // arrives later through OnRemoveWatchListDone_.
            m_guiManager.FaceWatchListManager.RemoveFaceWatchList(m_clusterGid, new IdentityWatchList(Gid as IdentityWatchListGid, Name), OnRemoveWatchListDone_);
            // Tracked as soon as the request is sent, before the outcome is known.
            DataTrackingFaceWatchList_(DataTrackingActions.RemoveFaceWatchList);
        }


        private void OnRemoveWatchListDone_(Error error, string watchListName, string faceName)
        {
            string errorInfo;
            // Defaults to the update-error alert. Only Error.OK changes it to the delete-OK alert
            // with empty error text.
            var alertType = AlertType.Watchlist_Update_Error;

            if (error == EagleClr.Error.OK)
            {
                errorInfo = string.Empty;
                alertType = AlertType.Watchlist_Delete_OK;
            }
            else
            {
                errorInfo = error.ToString();
            }

            var watchListAlert = new WatchlistAlert(m_clusterGid, faceName, watchListName, alertType, errorInfo);
            m_dialogService.ShowWatchListAlert(watchListAlert);
        }


        private void DataTrackingFaceWatchList_(DataTrackingActions dataTrackingAction)
        {
            m_guiManager.DataTrackingFacade.RecordEvent(dataTrackingAction, App.Enums.DataTrackingCategories.FaceWatchList);
        }


        private bool Filter_(object thing)
        {
            // Non-face items are hidden from the view.
            if (!(thing is IFaceEnrollment face))
            {
                return false;
            }

            // A blank or whitespace-only search shows every face; otherwise the face's Match
            // decides.
            return string.IsNullOrWhiteSpace(m_searchText) || face.Match(m_searchText);
        }


        private bool CanDeleteWatchLists_(ClusterGid clusterId)
        {
            // Legacy lists always return false. Otherwise every server in the cluster must report
            // the NEW_WL_FACADE_DDB_BACKEND capability, and a cluster with no servers yields true
            // through All.
            if (m_isLegacy == false)
            {
                return m_guiManager.SystemCatalog.GetServers(clusterId).All(server => server.FaceWatchListCaps.HasFlag(FaceWatchListCaps.NEW_WL_FACADE_DDB_BACKEND));
            }

            return false;
        }


        private void RaiseChangesPending_() => ChangesPending?.Invoke();


        private void RaiseAddRequested_()
        {
            // Collapses the list, through the IsExpanded setter and its one-time skip, before
            // asking listeners to add watches for this list.
            IsExpanded = false;
            AddRequested?.Invoke(Gid as IdentityWatchListGid, Name);
        }


        /// <summary>
        /// Handler attached to each linked alarm config. It adds this list's Gid so the listener
        /// knows which list the link change concerns.
        /// </summary>
        private void RaiseUpdateAlarmRequested_(byte[] alarmId, bool bLink)
        {
            UpdateAlarmRequested?.Invoke(alarmId, Gid as IdentityWatchListGid, bLink);
        }


        private readonly bool m_isLegacy;
        private readonly CancellationToken m_directoryCancellationToken;
        private readonly ClusterGid m_clusterGid;
        private readonly GuiManager m_guiManager;
        private readonly IDialogService m_dialogService;
        private readonly IDispatcherService m_dispatcherService;
        private readonly IWatchListImageService m_watchListImageService;
        private bool m_isExpanded;
        private bool m_afterModify;
        /// <summary>
        /// True only while Update runs. It makes the setters treat values as coming from the server
        /// rather than from the user.
        /// </summary>
        private bool m_updating;
        private string m_description;
        private string m_name;
        private AppearanceWatchConfidence m_defaultConfidence = AppearanceWatchConfidence.Medium;
        private AppearanceWatchExpiry m_defaultExpiryType = AppearanceWatchExpiry.Duration;
        /// <summary>
        /// Names of focused fields whose server value differed during Update. The indexer clears
        /// each name after reporting it once.
        /// </summary>
        private HashSet<string> m_externallyOverwrittenProperties = new HashSet<string>();
        private string m_searchText = string.Empty;
        /// <summary>
        /// Default lifetime for new watches until the server sends a default expiry.
        /// </summary>
        private TimeSpan m_duration = TimeSpan.FromDays(30);
        private ObservableCollection<IAlarmConfig> m_linkedAlarms = new ObservableCollection<IAlarmConfig>();

        private static readonly Logger ms_logger = new Logger("GuiClr.Setup.AppearanceWatchList");
    }
}
