/*
 * Holds one face entry of a watch list as a bindable view model. Constructors fill it from a
 * server protobuf (face or watch form), copy another entry or build a new one, and the Update
 * overloads refresh it later. During an Update, m_updating makes setters store incoming values
 * without stamping the modifier, setting HasUpdates or raising ChangesPending; user edits do all
 * three. Fields the user has focused keep their value against server overwrites and are flagged
 * through IDataErrorInfo instead. The reference image is fetched lazily through SetIsInView, and
 * server catalog events keep the appearance-search flag current.
 */
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Search;
using GuiClr.WpfBase.Enums;
using Pb.CmnSys.IdentityWatch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace GuiClr.Setup
{
	/// <summary cref="IFaceEnrollment"/>
	public class FaceEnrollment : ProxyBase, IFaceEnrollment, IIsInView, IDataErrorInfo
	{
		/// <summary>
		/// Base constructor that the copy, new-entry and watch-protobuf constructors chain to. It
		/// validates the required services and subscribes OnServerInfoChanged_ to each server
		/// currently in the cluster, so CanLaunchAppearanceSearch is recomputed when a server
		/// changes. It also computes that flag once up front. A FacetSearchOptionsFactory is
		/// created when no factory is passed.
		/// </summary>
		public FaceEnrollment(
			ClusterGid clusterGid,
			Gid watchListGid,
			ILoginManager loginManager,
			IWatchListImageService watchListImageService,
			WatchListConfidenceOptions confidenceOptions,
			IDialogService dialogService,
			bool bIsLegacy,
			IFacetSearchOptionsFactory facetSearchOptionsFactory = null)
		{
			m_clusterGid = clusterGid ?? throw new ArgumentNullException(nameof(clusterGid));
			WatchListGid = watchListGid ?? throw new ArgumentNullException(nameof(watchListGid));
			m_loginManager = loginManager ?? throw new ArgumentNullException(nameof(loginManager));
			m_watchListImageService = watchListImageService ?? throw new ArgumentNullException(nameof(watchListImageService));
			m_dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
			m_isLegacy = bIsLegacy;
			m_facetSearchOptionsFactory = facetSearchOptionsFactory ?? new FacetSearchOptionsFactory();
			foreach (var server in GuiManager.Instance.SystemCatalog.GetServers(clusterGid))
			{
				GuiManager.Instance.SystemCatalog.ServerInfoChanged[server.Id] += OnServerInfoChanged_;
			}
			CanLaunchAppearanceSearch = CanLaunchAppearanceSearch_();
			ConfidenceOptions = confidenceOptions;
		}

		/// <summary>
		/// Builds an entry from a face protobuf without chaining, so it repeats the base setup
		/// itself and takes no watch list id.
		/// </summary>
		public FaceEnrollment(
			ClusterGid clusterGid,
			ILoginManager loginManager,
			IWatchListImageService watchListImageService,
			WatchListConfidenceOptions confidenceOptions,
			ProtoBufIdentityFace protoBufIdentityFace,
			IDialogService dialogService,
			bool bIsLegacy,
			IFacetSearchOptionsFactory facetSearchOptionsFactory = null)
		{
			m_clusterGid = clusterGid ?? throw new ArgumentNullException(nameof(clusterGid));
			m_loginManager = loginManager ?? throw new ArgumentNullException(nameof(loginManager));
			m_watchListImageService = watchListImageService ?? throw new ArgumentNullException(nameof(watchListImageService));
			m_dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
			m_isLegacy = bIsLegacy;
			m_facetSearchOptionsFactory = facetSearchOptionsFactory ?? new FacetSearchOptionsFactory();
			foreach (var server in GuiManager.Instance.SystemCatalog.GetServers(clusterGid))
			{
				GuiManager.Instance.SystemCatalog.ServerInfoChanged[server.Id] += OnServerInfoChanged_;
			}
			CanLaunchAppearanceSearch = CanLaunchAppearanceSearch_();
			ConfidenceOptions = confidenceOptions;

			if (protoBufIdentityFace == null)
			{
				throw new ArgumentNullException(nameof(protoBufIdentityFace));
			}

			// The as cast leaves FaceGid null when the protobuf carries a Gid of another type.
			FaceGid = protoBufIdentityFace.FaceGid as FaceGid;
			// A creation time of 0 maps to Epoch; any other value is a nanosecond count converted
			// to local time. CreationDate is get-only, so it can be assigned only in constructors.
			CreationDate = protoBufIdentityFace.CreationDate == 0
				? EagleClr.DateTimeOps.Epoch
				: EagleClr.DateTimeOps.NanoSecondsToDateTime(protoBufIdentityFace.CreationDate).ToLocalTime();
			Creator = protoBufIdentityFace.CreatorName;
			CreatorGid = protoBufIdentityFace.CreatorGid;
			// Update runs with m_updating set, so filling the remaining fields neither stamps the
			// modifier nor raises ChangesPending, and it leaves HasUpdates false.
			Update(protoBufIdentityFace);
		}

		/// <summary>
		/// Copy constructor: takes the identity fields from another entry but uses the given
		/// watchListGid instead of the source's. Update(IFaceEnrollment) then copies the editable
		/// values, Quality and the per-server map.
		/// </summary>
		public FaceEnrollment(
			ClusterGid clusterGid,
			ILoginManager loginManager,
			IWatchListImageService watchListImageService,
			Gid watchListGid,
			WatchListConfidenceOptions confidenceOptions,
			IFaceEnrollment faceEnrollment,
			IDialogService dialogService,
			bool bIsLegacy,
			IFacetSearchOptionsFactory facetSearchOptionsFactory = null)
			:this(clusterGid, watchListGid, loginManager, watchListImageService, confidenceOptions, dialogService, bIsLegacy, facetSearchOptionsFactory)
		{
			if (faceEnrollment == null)
			{
				throw new ArgumentNullException(nameof(faceEnrollment));
			}

			FaceGid = faceEnrollment.FaceGid;
			WatchListGid = watchListGid;
			CreationDate = faceEnrollment.CreationDate;
			Creator = faceEnrollment.Creator;
			CreatorGid = faceEnrollment.CreatorGid;
			Update(faceEnrollment);
		}

		/// <summary>
		/// Constructor for a new entry: writes the backing fields directly and bypasses the
		/// setters, so the description and confidence start without a modifier stamp, without
		/// HasUpdates and without ChangesPending.
		/// </summary>
		public FaceEnrollment(
			ClusterGid clusterGid,
			Gid watchListGid,
			ILoginManager loginManager,
			IWatchListImageService watchListImageService,
			string shortDescription,
			string longDescription,
			WatchListConfidenceOptions confidenceOptions,
			AppearanceWatchConfidence minimumMatchConfidence,
			IDialogService dialogService,
			bool bIsLegacy,
			IFacetSearchOptionsFactory facetSearchOptionsFactory = null)
			:this(clusterGid, watchListGid, loginManager, watchListImageService, confidenceOptions, dialogService, bIsLegacy, facetSearchOptionsFactory)
		{
			m_shortDescription = shortDescription;
			m_longDescription = longDescription;
			m_minimumMatchConfidence = minimumMatchConfidence;
		}

		/// <summary>
		/// Builds an entry from a watch protobuf; this is the only constructor that sets Gid.
		/// Update(ProtoBufIdentityWatch) sets neither Quality nor the per-server map, so those keep
		/// their defaults of 0 and an empty dictionary.
		/// </summary>
		public FaceEnrollment(
			ClusterGid clusterGid,
			Gid watchListGid,
			ILoginManager loginManager,
			IWatchListImageService watchListImageService,
			WatchListConfidenceOptions confidenceOptions,
			ProtoBufIdentityWatch protoBufIdentityWatch,
			IDialogService dialogService,
			bool bIsLegacy,
			IFacetSearchOptionsFactory facetSearchOptionsFactory = null)
			:this(clusterGid, watchListGid, loginManager, watchListImageService, confidenceOptions, dialogService, bIsLegacy, facetSearchOptionsFactory)
		{
			if (protoBufIdentityWatch == null)
			{
				throw new ArgumentNullException(nameof(protoBufIdentityWatch));
			}

			Gid = protoBufIdentityWatch.Gid;
			FaceGid = protoBufIdentityWatch.FaceGid as FaceGid;
			CreationDate = protoBufIdentityWatch.CreationDate == 0
				? EagleClr.DateTimeOps.Epoch
				: EagleClr.DateTimeOps.NanoSecondsToDateTime(protoBufIdentityWatch.CreationDate).ToLocalTime();
			Creator = protoBufIdentityWatch.CreatorName;
			CreatorGid = protoBufIdentityWatch.CreatorGid;
			Update(protoBufIdentityWatch);
		}

		#region Commands
		/// <summary>
		/// Each read of these command properties returns a new Command instance.
		/// </summary>
		public ICommand MoveWatchCommand => new Command(RaiseMoveRequested_);

		/// <summary>
		/// Epoch stands for no expiry throughout this class, matching how Update maps a zero
		/// protobuf expiry. Going through the setter records the change and raises ChangesPending.
		/// </summary>
		public ICommand RemoveExpiryCommand => new Command(() => { Expiry = EagleClr.DateTimeOps.Epoch; });

		public ICommand AppearanceSearchCommand => new Command(CreateFacetSearchOptions_);

		#endregion

		#region Events

		/// <summary>
		/// ChangesPending fires only after a user edit to a tracked property, never during an
		/// Update pass.
		/// </summary>
		public event Action ChangesPending;
		/// <summary>
		/// MoveRequested carries the FaceGid and the current ShortDescription; the entry itself
		/// does not move anything.
		/// </summary>
		public event Action<FaceGid, string> MoveRequested;

		#endregion

		#region Model Properties

		public WatchListConfidenceOptions ConfidenceOptions { get; }

		public FaceGid FaceGid { get; set; }

		public Gid Gid { get; private set; }

		public Gid CreatorGid { get; private set; }

		public Gid ModifierGid { get; set; }

		public Gid WatchListGid { get; set; }

		// Used to indicate the model has been updated since last save.
		public bool HasUpdates { get; set; }

		/// <summary>
		/// During an Update, if the user has this field focused and the server value differs, the
		/// local value is kept. The property is then marked as externally overwritten and a change
		/// notification is raised without changing the value. Otherwise the value is stored, and a
		/// change made outside an Update stamps the modifier, sets HasUpdates and raises
		/// ChangesPending.
		/// </summary>
		public AppearanceWatchConfidence MinimumMatchConfidence
		{
			get => m_minimumMatchConfidence;
			set
			{
				if (m_updating && IsFocused[nameof(MinimumMatchConfidence)] && MinimumMatchConfidence != value)
				{
					m_externallyOverwrittenProperties.Add(nameof(MinimumMatchConfidence));
					RaisePropertyChanged_(nameof(MinimumMatchConfidence));
				}
				else if (SetValue_(ref m_minimumMatchConfidence, value, nameof(MinimumMatchConfidence)) && !m_updating)
				{
					UpdateModifier_();
					HasUpdates = true;
					RaiseChangesPending_();
				}
			}
		}

		#endregion
		
		#region UI Properties
		// Is set once the response is received
		public bool ImageLoadFailed
		{
			get => m_imageLoadFailed;
			set => SetValue_(ref m_imageLoadFailed, value, nameof(ImageLoadFailed));
		}

		// Set to true once the image request has been made
		public bool IsLoadingImage
		{
			get => m_isLoading;
			set => SetValue_(ref m_isLoading, value, nameof(IsLoadingImage));
		}

		/// <summary>
		/// Evaluated on every read. It is false for legacy clusters; otherwise it is true only when
		/// every server in the cluster has the MoveFace capability, and an empty server list yields
		/// true.
		/// </summary>
		public bool CanMoveWatches => CanMoveWatches_(m_clusterGid);

		/// <summary>
		/// Cached, unlike CanMoveWatches: computed in the constructor and recomputed from
		/// OnServerInfoChanged_.
		/// </summary>
		public bool CanLaunchAppearanceSearch
		{
			get => m_bCanLaunchAppearanceSearch;
			set => SetValue_(ref m_bCanLaunchAppearanceSearch, value, nameof(CanLaunchAppearanceSearch));
		}

		public bool ShowQuality => !m_isLegacy;

		/// <summary>
		/// True only on non-legacy clusters where at least one server reports a status other than
		/// Active. For example, Active plus Pending gives true, while all Active or no servers
		/// gives false.
		/// </summary>
		public bool ShowStatus => ShowQuality ? m_statusPerServer.Any(item => item.Value.Status != IdentityWatchStatus.Active) : false;
		#endregion

		#region Properties

		public byte[] ReferenceFace
		{
			get => m_referenceFace;
			set => SetValue_(ref m_referenceFace, value, nameof(ReferenceFace));
		}

		// Get and Set in local time zone
		public DateTime LastModifiedDate
		{
			get => m_lastModifiedDate;
			set => SetValue_(ref m_lastModifiedDate, value, nameof(LastModifiedDate));
		}

		/// <summary>
		/// The initializer value is replaced by the face, copy and watch constructors; the base and
		/// new-entry constructors keep the construction time.
		/// </summary>
		public DateTime CreationDate { get; } = DateTime.Now;

		// Get and Set in local time zone
		public DateTime? Expiry
		{
			get => m_expiry;
			set
			{
				// The old and new expiry are recorded as nanosecond values, with null treated as
				// Epoch. This happens before SetValue_ and regardless of m_updating, so an Update
				// that changes the expiry also overwrites this entry.
				if (Expiry != value)
				{
					RecordedModifiedFields[$"{DataTrackingTags.Watchlist_Detail_Expiry_Changed}"] = $"{EagleClr.DateTimeOps.DateTimeToNanoSeconds(Expiry ?? EagleClr.DateTimeOps.Epoch)} => {EagleClr.DateTimeOps.DateTimeToNanoSeconds(value ?? EagleClr.DateTimeOps.Epoch)}";
				}
				if (SetValue_(ref m_expiry, value, nameof(Expiry)) && !m_updating)
				{
					UpdateModifier_();
					HasUpdates = true;
					RaiseChangesPending_();
				}
			}
		}

		public IdentityWatchStatus Status
		{
			get => m_status;
			// Changing Status also notifies DisplaySelectorStatus, which is derived from it.
			set => SetValue_(ref m_status, value, nameof(Status), nameof(DisplaySelectorStatus));
		}

		/// <summary>
		/// True when the aggregate status is Rejected with no per-server entries, when every server
		/// reports Rejected, or when quality is above 100. All is true for an empty dictionary, so
		/// the second test alone already holds when there are no entries.
		/// </summary>
		public bool DisplaySelectorStatus =>
			Status == IdentityWatchStatus.Rejected && !StatusPerServer.Any() ||
			StatusPerServer.All(status => status.Value.Status == IdentityWatchStatus.Rejected) ||
			m_quality > 100;

		public Dictionary<Gid, IWatchListStatusMap> StatusPerServer
		{
			get => m_statusPerServer;
			set
			{
				SetValue_(ref m_statusPerServer, value, nameof(StatusPerServer), nameof(DisplaySelectorStatus));
			}
		}

		/// <summary>
		/// Logs every assignment, including unchanged ones, and notifies QualityString, which is
		/// derived from this value.
		/// </summary>
		public int Quality
		{
			get => m_quality;
			set
			{
				ms_logger.Debug($"Quality gid={FaceGid?.GidAsString ?? "null"} m_status={m_status} old={m_quality} new={value}");
				SetValue_(ref m_quality, value, nameof(Quality), nameof(QualityString));
			}
		}

		/// <summary>
		/// The tests run in order: Pending status wins, then all servers Rejected, then a score of
		/// zero or above 100 reads Unknown. Otherwise 80 to 100 is Good, 60 to 79 Average, 40 to 59
		/// Poor and 1 to 39 Unknown; for example 75 gives Average and 30 gives Unknown. An empty
		/// StatusPerServer passes the Rejected test, so an entry without per-server data reads
		/// Rejected unless it is Pending.
		/// </summary>
		public string QualityString
		{
			get
			{
				ms_logger.Debug($"QualityString gid={FaceGid?.GidAsString ?? "null"} status={m_status} quality={m_quality}");
				if (m_status == IdentityWatchStatus.Pending)
				{
					return EagleClr.Localization.GetString("FaceMatchQualityPending");
				}

				if (StatusPerServer.All(status => status.Value.Status == IdentityWatchStatus.Rejected))
				{
					return EagleClr.Localization.GetString("FaceMatchQualityRejected");
				}
				if (m_quality > 100 || m_quality == 0)
				{
					return EagleClr.Localization.GetString("FaceMatchQualityUnknown");
				}

				if (m_quality >= 80)
				{
					return EagleClr.Localization.GetString("FaceMatchQualityGood");
				}

				if (m_quality >= 60)
				{
					return EagleClr.Localization.GetString("FaceMatchQualityAverage");
				}

				if (m_quality >= 40)
				{
					return EagleClr.Localization.GetString("FaceMatchQualityPoor");
				}

				return EagleClr.Localization.GetString("FaceMatchQualityUnknown");
			}
		}

		public string Creator
		{
			get => m_creator;
			set => SetValue_(ref m_creator, value, nameof(Creator));
		}

		/// <summary>
		/// Follows the same focus-guarded pattern as MinimumMatchConfidence; Match searches this
		/// value and MoveRequested passes it.
		/// </summary>
		public string ShortDescription
		{
			get => m_shortDescription;
			set
			{
				if (m_updating && IsFocused[nameof(ShortDescription)] && ShortDescription != value)
				{
					m_externallyOverwrittenProperties.Add(nameof(ShortDescription));
					RaisePropertyChanged_(nameof(ShortDescription));
				}
				else if (SetValue_(ref m_shortDescription, value, nameof(ShortDescription)) && !m_updating)
				{
					UpdateModifier_();
					HasUpdates = true;
					RaiseChangesPending_();
				}
			}
		}

		/// <summary>
		/// Follows the same pattern. On a user edit it also records whether the new description has
		/// any characters, as the text True or False.
		/// </summary>
		public string LongDescription
		{
			get => m_longDescription;
			set
			{
				if (m_updating && IsFocused[nameof(LongDescription)] && LongDescription != value)
				{
					m_externallyOverwrittenProperties.Add(nameof(LongDescription));
					RaisePropertyChanged_(nameof(LongDescription));
				}
				else if (SetValue_(ref m_longDescription, value, nameof(LongDescription)) && !m_updating)
				{
					RecordedModifiedFields[$"{DataTrackingTags.Watchlist_Detail_Long_Description_Changed}"]
					   = LongDescription.Any().ToString();
					UpdateModifier_();
					HasUpdates = true;
					RaiseChangesPending_();
				}
			}
		}

		public string LastModifier
		{
			get => m_lastModifier;
			set => SetValue_(ref m_lastModifier, value, nameof(LastModifier));
		}

		/// <summary>
		/// Only these three keys exist, and the guarded setters index the dictionary directly, so
		/// any property added to the guard needs a key here. The values are set from outside this
		/// class.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, bool> IsFocused { get; } = new System.Collections.Generic.Dictionary<string, bool> {
			{ nameof(ShortDescription), false },
			{ nameof(LongDescription), false },
			{ nameof(MinimumMatchConfidence), false },
		};
		#endregion

		#region IDataErrorInfo
		/// <summary>
		/// Only per-property errors are reported; the whole-object error is always empty.
		/// </summary>
		public string Error => string.Empty;

		/// <summary>
		/// Reading consumes the mark. The message is returned only if the property was overwritten
		/// and is still marked focused, and the mark is then removed, so the next read returns
		/// empty.
		/// </summary>
		public string this[string columnName]
		{
			get
			{
				if (m_externallyOverwrittenProperties.Contains(columnName) && IsFocused.ContainsKey(columnName) && IsFocused[columnName])
				{
					m_externallyOverwrittenProperties.Remove(columnName);
					return EagleClr.Localization.GetString("AppearanceWatchListsSetupPanelExternalEditErrorText");
				}

				return string.Empty;
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Empty or whitespace searches match every entry. Otherwise the test is a case-insensitive
		/// substring search on ShortDescription in the current culture, so "ann" matches "Joanne".
		/// A null ShortDescription makes the comparison null, which is not &gt;= 0, so it does not
		/// match.
		/// </summary>
		public bool Match(string searchString)
		{
			return string.IsNullOrWhiteSpace(searchString) || ShortDescription?.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		// Use to lazy load the reference face
		public void SetIsInView(bool isInView)
		{
			// wasInView is true when the visibility changed, so repeating a call with the same
			// value does nothing.
			var wasInView = isInView != m_isInView;
			m_isInView = isInView;
			if (wasInView)
			{
				// Started scrolling into view, and we need to download the image
				if (m_isInView && m_referenceFace == null && !m_isLoading && m_watchListImageServiceRequest == null)
				{
					// A request starts only if no image is held, none is loading and none is
					// outstanding. After a failed load the response handler clears the request and
					// no image is stored, so scrolling out and back in retries the request.
					IsLoadingImage = true;
					StartImageRequest_();
				}
				else if (!m_isInView && m_referenceFace == null && m_isLoading && m_watchListImageServiceRequest != null && !m_watchListImageServiceRequest.RequestStarted)
				{
					// Stopped scrolling, and the request hasn't been started
					StopImageRequest_();
					IsLoadingImage = false;
				}
			}
		}

		// This will update the model using the ProtoBuf. This model could be incomplete, unlike the face variant
		public void Update(ProtoBufIdentityWatch protoBufIdentityWatch)
		{
			// m_updating makes the setters below skip modifier stamping, HasUpdates and
			// ChangesPending, and it lets focused fields keep the user's value. Quality and
			// StatusPerServer are left untouched here.
			m_updating = true;

			// Zero timestamps map to Epoch; any other value is a nanosecond count converted to
			// local time, as in the constructors.
			Expiry = protoBufIdentityWatch.Expiry == 0
				? EagleClr.DateTimeOps.Epoch
				: EagleClr.DateTimeOps.NanoSecondsToDateTime(protoBufIdentityWatch.Expiry).ToLocalTime();
			LastModifiedDate = protoBufIdentityWatch.LastModifyDate == 0
				? EagleClr.DateTimeOps.Epoch
				: EagleClr.DateTimeOps.NanoSecondsToDateTime(protoBufIdentityWatch.LastModifyDate).ToLocalTime();
			ShortDescription = protoBufIdentityWatch.Name;
			LongDescription = protoBufIdentityWatch.Description;
			MinimumMatchConfidence = protoBufIdentityWatch.Confidence.Convert();
			LastModifier = protoBufIdentityWatch.ModifierName;
			ModifierGid = protoBufIdentityWatch.ModifierGid;
			// Status is taken directly here, whereas the face overload derives it from the
			// per-server entries.
			Status = protoBufIdentityWatch.Status;

			// HasUpdates is cleared even if it was true before the call, so local edits are no
			// longer flagged after a refresh.
			HasUpdates = false;
			m_updating = false;
		}

		// Local version/copy
		public void Update(IFaceEnrollment faceEnrollment)
		{
			// Copies values from another entry under the same m_updating guard. This includes
			// Quality and the per-server map, which the watch overload leaves alone.
			m_updating = true;

			Expiry = faceEnrollment.Expiry;
			LastModifiedDate = faceEnrollment.LastModifiedDate;
			ShortDescription = faceEnrollment.ShortDescription;
			LongDescription = faceEnrollment.LongDescription;
			MinimumMatchConfidence = faceEnrollment.MinimumMatchConfidence;
			LastModifier = faceEnrollment.LastModifier;
			ModifierGid = faceEnrollment.ModifierGid;
			Status = faceEnrollment.Status;
			Quality = faceEnrollment.Quality;
			StatusPerServer = faceEnrollment.StatusPerServer;

			HasUpdates = false;
			m_updating = false;
		}

		// Local version/copy
		public IFaceEnrollment Update(ProtoBufIdentityFace protoBufIdentityFace)
		{
			// Fills the entry from a face protobuf and returns this same instance.
			m_updating = true;

			Expiry = protoBufIdentityFace.Expiry == 0
				? EagleClr.DateTimeOps.Epoch
				: EagleClr.DateTimeOps.NanoSecondsToDateTime(protoBufIdentityFace.Expiry).ToLocalTime();
			LastModifiedDate = protoBufIdentityFace.LastModifyDate == 0
				? EagleClr.DateTimeOps.Epoch
				: EagleClr.DateTimeOps.NanoSecondsToDateTime(protoBufIdentityFace.LastModifyDate).ToLocalTime();
			ShortDescription = protoBufIdentityFace.Name;
			LongDescription = protoBufIdentityFace.Description;
			MinimumMatchConfidence = protoBufIdentityFace.Confidence.Convert();
			LastModifier = protoBufIdentityFace.ModifierName;
			ModifierGid = protoBufIdentityFace.ModifierGid;
			Quality = protoBufIdentityFace.Quality;

			// The aggregate status starts at Virtual; any Active wins, and otherwise the last
			// non-Active status seen is kept. Rejected, Active, Pending gives Active; Pending,
			// Rejected gives Rejected; with no servers it stays Virtual.
			var status = IdentityWatchStatus.Virtual;
			var statusPerServer = new Dictionary<Gid, IWatchListStatusMap>();
			foreach (var item in protoBufIdentityFace.StatusPerServer)
			{
				// The server name is null when the catalog has no matching server.
				var server = GuiManager.Instance.SystemCatalog.GetServer(item.ServerGid as ServerGid);
				var watchListStatusMap = new WatchListStatusMap(server?.Name, item.Status);
				statusPerServer.Add(item.ServerGid, watchListStatusMap);

				if (item.Status == IdentityWatchStatus.Active)
				{
					status = item.Status;
				} 
				else if (status != IdentityWatchStatus.Active)
				{
					status = item.Status;
				}
			}
			// The map is assigned before Status, so DisplaySelectorStatus is evaluated against the
			// new entries when Status notifies it.
			StatusPerServer = statusPerServer;
			Status = status;

			HasUpdates = false;
			m_updating = false;
			return this;
		}

		/// <summary>
		/// Sets a new baseline. The description entry records whether the current description is
		/// non-empty, with null counting as False, and the expiry entry is emptied.
		/// </summary>
		public void ResetRecordedModifiedFields()
		{
			RecordedModifiedFields = new System.Collections.Generic.Dictionary<string, string> {
				{ $"{DataTrackingTags.Watchlist_Detail_Long_Description_Changed}", (LongDescription?.Any() == true).ToString() },
				{ $"{DataTrackingTags.Watchlist_Detail_Expiry_Changed}", "" },
			};
		}

		/// <summary>
		/// Keyed by data-tracking tags. The Expiry and LongDescription setters write the values,
		/// and ResetRecordedModifiedFields resets them.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> RecordedModifiedFields { get; set; } = new System.Collections.Generic.Dictionary<string, string> {
			{ $"{DataTrackingTags.Watchlist_Detail_Long_Description_Changed}", "" },
			{ $"{DataTrackingTags.Watchlist_Detail_Expiry_Changed}", "" },
		};
		#endregion

		#region Private methods

		/// <summary>
		/// Callback from the image service. Any error value at or above Success counts as success,
		/// so the image is stored and the failure flag cleared. Clearing the request afterwards
		/// lets SetIsInView start a new one.
		/// </summary>
		private void OnGetFaceWatchListImageResponse_(EagleClr.Error error, byte[] referenceImage)
		{
			IsLoadingImage = false;
			if (error >= EagleClr.Error.Success)
			{
				ImageLoadFailed = false;
				ReferenceFace = referenceImage;
			}
			else
			{
				ImageLoadFailed = true;
			}

			m_watchListImageServiceRequest = null;
		}

		/// <summary>
		/// Stamps the current local time. If the cluster has a login session, it also records that
		/// user's name and id; without a session only the date changes.
		/// </summary>
		private void UpdateModifier_()
		{
			LastModifiedDate = DateTime.Now;
			var loginSessionInfo = m_loginManager?.GetLoginSessionInfo(m_clusterGid);
			if (loginSessionInfo != null)
			{
				LastModifier = loginSessionInfo.UserName;
				ModifierGid = loginSessionInfo.UserId;
			}
		}

		private bool CanMoveWatches_(ClusterGid clusterId)
		{
			if (m_isLegacy)
			{
				return false;
			}

			return GuiManager.Instance.SystemCatalog.GetServers(clusterId).All(server => server.FaceWatchListCaps.HasFlag(FaceWatchListCaps.MoveFace));
		}

		/// <summary>
		/// False for legacy clusters or when offline detection is disabled in configuration.
		/// Otherwise it is true if any server in the cluster supports multi-image queries.
		/// </summary>
		private bool CanLaunchAppearanceSearch_()
		{
			if (m_isLegacy)
			{
				return false;
			}
			if (!GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AvaOfflineDetectionEnabled))
			{
				return false;
			}
			return GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid).Any(server => server.ExternalAnalyticsCaps.HasFlag(ExternalAnalyticsCaps.MultiImageQuery));
		}

		/// <summary>
		/// Declared async void, so failures cannot reach the caller and are logged here, with
		/// cancellations logged at info level. The result arrives through
		/// OnGetFaceWatchListImageResponse_, not through the awaited task.
		/// </summary>
		private async void StartImageRequest_()
		{
			try
			{
				m_watchListImageServiceRequest = m_watchListImageService.MakeRequest(FaceGid, OnGetFaceWatchListImageResponse_);
				m_watchListImageServiceRequest.Start();
				await m_watchListImageServiceRequest.Request;
			}
			catch (OperationCanceledException ex)
			{
				ms_logger.Info(ex.Message);
			}
			catch (Exception ex)
			{
				ms_logger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Called only for a request that exists but has not started; clearing the field allows a
		/// later start.
		/// </summary>
		private void StopImageRequest_()
		{
			m_watchListImageServiceRequest.Cancel();
			m_watchListImageServiceRequest = null;
		}

		/// <summary>
		/// Passes whatever ReferenceFace holds, which is null until the image has loaded, and shows
		/// the resulting options in a modal dialog.
		/// </summary>
		private void CreateFacetSearchOptions_()
		{
			var facetSearchOptions = m_facetSearchOptionsFactory.Create(ReferenceFace);
			m_dialogService.ShowModalWithStyle(facetSearchOptions, "WindowStyleWithoutMargin", "");
		}

		/// <summary>
		/// Recomputes the cached search flag for any non-null server change; the argument is not
		/// inspected further.
		/// </summary>
		private void OnServerInfoChanged_(IServerInfo updatedServerInfo)
		{
			if (updatedServerInfo != null)
			{
				CanLaunchAppearanceSearch = CanLaunchAppearanceSearch_();
			}
		}

		private void RaiseChangesPending_()
		{
			ChangesPending?.Invoke();
		}

		private void RaiseMoveRequested_()
		{
			MoveRequested?.Invoke(FaceGid, ShortDescription);
		}

		#endregion

		private readonly bool m_isLegacy;

		private readonly ClusterGid m_clusterGid;

		private readonly ILoginManager m_loginManager;

		private readonly IWatchListImageService m_watchListImageService;

		private readonly IDialogService m_dialogService;

		private readonly IFacetSearchOptionsFactory m_facetSearchOptionsFactory;

		private bool m_imageLoadFailed = false;

		private bool m_isInView = false;

		private bool m_isLoading = false;

		/// <summary>
		/// True only inside an Update call; the setters read it to tell server refreshes apart from
		/// user edits.
		/// </summary>
		private bool m_updating = false;

		private bool m_bCanLaunchAppearanceSearch = false;

		private byte[] m_referenceFace = null;

		private DateTime m_lastModifiedDate = DateTime.Now;

		private DateTime? m_expiry = null;

		/// <summary>
		/// Virtual is also the aggregate status that the face Update derives when there are no
		/// per-server entries.
		/// </summary>
		private IdentityWatchStatus m_status = IdentityWatchStatus.Virtual;

		private Dictionary<Gid, IWatchListStatusMap> m_statusPerServer =  new Dictionary<Gid, IWatchListStatusMap>();

		/// <summary>
		/// A value of 0 means no score yet and reads as Unknown.
		/// </summary>
		private int m_quality = 0;

		private string m_creator = string.Empty;

		private AppearanceWatchConfidence m_minimumMatchConfidence = AppearanceWatchConfidence.VeryLow;

		private string m_shortDescription = string.Empty;

		private string m_longDescription = string.Empty;

		private string m_lastModifier = string.Empty;

		/// <summary>
		/// Non-null while an image request is outstanding; SetIsInView checks it to avoid duplicate
		/// requests.
		/// </summary>
		private IWatchListImageServiceRequest m_watchListImageServiceRequest;

		// Holds names of properties that have been externally overwritten while the field is focused.
		// If a focused property is external overwritten it will be added.
		// If you stop focusing the field and attempt to read a property marked as overwritten, it will return a error  string and remove it from the hashset.
		private HashSet<string> m_externallyOverwrittenProperties = new HashSet<string>();

		private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.Setup.FaceEnrollment");
	}
}
