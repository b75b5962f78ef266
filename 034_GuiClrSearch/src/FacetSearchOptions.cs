/*
 * Builds the state behind an appearance search form: the search types, the category regions inside
 * them, and standalone device, time range, uploaded image and reason regions, linked by change
 * events. Choosing a cluster in the device region starts an async load of the facet tags that
 * cluster supports. Those tags are pushed into the search types, and the selected type may switch
 * to one that is supported. Regions act like radio buttons, and tag changes raise notifications or
 * forward to an attached search provider. The search command opens a search task panel, records a
 * tracking event and starts the provider. Dispose detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using GuiClr.Commands;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Search.SearchProviders;
using GuiClr.WpfBase.Dialogs;
using GuiClr.WpfBase.Enums;

using Enums = GuiClr.App.Enums;
using DataTrackingCategories = GuiClr.App.Enums.DataTrackingCategories;

using DateTimeConverter = GuiClr.Conv.DateTimeConverter;

namespace GuiClr.Search
{
    using GuiClr.App;

    public class FacetSearchOptions : ProxyBase, IFacetSearchOptions, IDisposable
    {
        #region Implementation

        private SearchTypeBase m_selectedSearchType;
        private List<SearchTypeBase> m_searchTypes;
        private IFacetTagDictionary m_supportedFacetTags;

        private readonly AwaitableDelegateCommand<object> m_searchCommand;
        private readonly Command m_cancelCommand;
        private readonly Command m_removeTagCommand;

        private readonly List<IFacetRegion> m_regions;
        private TimeRangeRegion m_timeRangeRegion;
        private DevicesRegion m_devicesRegion;
        private UploadedImageRegion m_uploadedImageRegion;
        private ReasonForSearchRegion m_reasonForSearchRegion;
        private IAppearanceSearchProvider m_searchProvider;
        private readonly GuiManager m_guiManager;
        private readonly IFacetsCapabilitiesQuery m_facetsCapabilitiesQuery;
        private readonly IAppearanceSearchTask m_appearanceSearchTask;

        /// <summary>
        /// With an image, the form offers only the uploaded-image search type; see Initialize_.
        /// </summary>
        public FacetSearchOptions(byte[] image = null)
            : this(GuiManager.Instance, null, image)
        {
            // Default GuiManager.Instance and VMS query
        }

        public FacetSearchOptions(Tuple<DeviceGid, System.Windows.Rect, DateTime> imageRequestInfo,
                                  IImageRequestVC imageRequestVC = null)
            : this(GuiManager.Instance, null, null, imageRequestInfo, null, imageRequestVC)
        {
            // Default GuiManager.Instance and VMS query
        }

        /// <summary>
        /// The provider is attached only after full initialization, so it receives a form whose
        /// regions already exist.
        /// </summary>
        public FacetSearchOptions(IAppearanceSearchProvider searchProvider)
            : this(GuiManager.Instance, null, null)
        {
            AttachSearchProvider(searchProvider);
        }

        /// <summary>
        /// A null provider is ignored and any earlier one stays attached; otherwise the provider
        /// gets a back-reference to this instance.
        /// </summary>
        public void AttachSearchProvider(IAppearanceSearchProvider searchProvider)
        {
            if (searchProvider != null)
            {
                m_searchProvider = searchProvider;
                m_searchProvider.FacetSearchOptions = this;
            }
        }

        /// <summary>
        /// Rebuilds every region and search type, selecting the type that fits the uploaded image's
        /// object class: Face or Human gives the person type and Car gives the vehicle type. Any
        /// other class, or no appearance info, leaves everything unchanged. Initialize_ is called
        /// without an image here, so the person and vehicle types are included again.
        /// </summary>
        public void ResetSearch()
        {
            if (m_uploadedImageRegion.AppearanceInfo != null)
            {
                if (m_uploadedImageRegion.AppearanceInfo.ObjectClass == DetectionClass.Face ||
                    m_uploadedImageRegion.AppearanceInfo.ObjectClass == DetectionClass.Human)
                {
                     Initialize_<SearchTypePerson>();
                     return;
                }
            }
            if (m_uploadedImageRegion.AppearanceInfo != null &&
                m_uploadedImageRegion.AppearanceInfo.ObjectClass == DetectionClass.Car)
            {
                 Initialize_<SearchTypeVehicle>();
            }
        }

        public FacetSearchOptions(GuiManager guiManager,
                                  IFacetsCapabilitiesQuery facetsCapabilitiesQuery = null,
                                  byte[] image = null,
                                  Tuple<DeviceGid, System.Windows.Rect, DateTime> imageRequestInfo = null,
                                  IAppearanceSearchTask appearanceSearchTask = null,
                                  IImageRequestVC imageRequestVC = null)
        {
            // A null capabilities query is passed as is to FacetTagsManager when supported tags
            // are loaded.
            m_facetsCapabilitiesQuery = facetsCapabilitiesQuery;
            m_appearanceSearchTask = appearanceSearchTask;

            m_regions = new List<IFacetRegion>();
            // m_guiManager must be set before Initialize_, which reads its ActiveWindow and
            // ExternalAnalyticsManager.
            m_guiManager = guiManager;

            // The commands are created before Initialize_ because the uploaded image region's
            // callback raises CanExecuteChanged on m_searchCommand.
            m_searchCommand = new AwaitableDelegateCommand<object>(Search_, CanSearch_);
            m_cancelCommand = new Command(Cancel_) { Available = false };
            m_removeTagCommand = new Command(null, RemoveTag_);

            Initialize_<SearchTypeBase>(image, imageRequestInfo, imageRequestVC);
        }

        /// <summary>
        /// TSearchType picks the initially selected type as the first entry of that type in the
        /// list. Example: with no image and no request info the list is person, vehicle, uploaded
        /// image, so SearchTypeBase selects person. With an image only uploaded image exists, so it
        /// is selected.
        /// </summary>
        private void Initialize_<TSearchType>(byte[] image = null,
                                              Tuple<DeviceGid, System.Windows.Rect, DateTime> imageRequestInfo = null,
                                              IImageRequestVC imageRequestVC = null) where TSearchType : SearchTypeBase
        {
            m_searchTypes = new List<SearchTypeBase>
            {
                new SearchTypeUploadedImage()
            };

            if (image == null && imageRequestInfo == null)
            {
                m_searchTypes.Insert(0, new SearchTypePerson());
                m_searchTypes.Insert(1, new SearchTypeVehicle());
            }

            // Requires an active window; the time range region is built from its tab panels.
            m_timeRangeRegion = new TimeRangeRegion(m_guiManager.ActiveWindow.TabPanels);
            m_devicesRegion = new DevicesRegion();
            m_uploadedImageRegion = new UploadedImageRegion(UploadedImageRegionAppearanceInfoChanged_,
                                                            m_guiManager.ExternalAnalyticsManager,
                                                            new ImageReadService(),
                                                            new OpenFileDialogProxy(),
                                                            imageRequestInfo,
                                                            imageRequestVC);

            m_reasonForSearchRegion = new ReasonForSearchRegion();

            // Regions must be loaded before the selection step, and the devices region must
            // already exist because the SelectedSearchType setter writes to it.
            LoadRegions_();
            SetInitalSearchTypeSelection_<TSearchType>();

            // Subscribed before the default device selection, so a SelectedClusterGid change
            // raised while defaults are applied starts the capability load.
            m_devicesRegion.PropertyChanged += DevicesRegionOnPropertyChanged_;
            SetInitalDeviceSelection_(m_guiManager);

            // Listeners are attached after the initial selections, so those IsSelected writes do
            // not trigger the mutual deselection in RegionPropertyChanged_.
            AddEventListeners_();

            // The image is set last, once all handlers are in place, so that region reacts with a
            // fully built form.
            if (image != null)
            {
                m_uploadedImageRegion.UploadedImage = image;
            }
        }

        /// <summary>
        /// Every region gets the selection and tag handler, and category regions also report
        /// SelectedTagsChanged.
        /// </summary>
        private void AddEventListeners_()
        {
            foreach (var region in m_regions)
            {
                region.PropertyChanged += RegionPropertyChanged_;

                var category = region as CategoryBase;
                if (category != null)
                {
                    category.SelectedTagsChanged += OnSelectedTagsChanged_;
                }
            }
        }

        /// <summary>
        /// Tag changes reach the provider only while IsInAppearanceSearch holds; otherwise they
        /// only update this form's notifications.
        /// </summary>
        private async void OnSelectedTagsChanged_()
        {
            if (IsInAppearanceSearch)
            {
                await m_searchProvider.FacetTagsChanged();
            }
        }

        public SearchTypeBase SelectedSearchType
        {
            get { return m_selectedSearchType; }
            // Before the switch, the devices region gets the clusters valid for the new mode.
            // Custom faceted search uses only clusters with the face mapping analytic capability,
            // and every other mode uses all authenticated clusters. Clearing the old type's
            // IsSelected first keeps at most one type flagged through this setter.
            set
            {
                DevicesRegion.ClustersBasedOnSearchType = value.SearchMode == Enums.AppearanceSearchMode.CustomFacetedSearch
                                                              ? ClusterOps.GetAllClusterIdsSupportingExternalAnalyticCap(ExternalAnalyticsCaps.HumanFaceMappingInspectionProcess)
                                                              : GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters()
                                                                          .Select(selectedCluster => selectedCluster.Id);

                if (m_selectedSearchType != null)
                {
                    m_selectedSearchType.IsSelected = false;
                }

                SetValue_(ref m_selectedSearchType, value, () => SelectedSearchType);
                m_selectedSearchType.IsSelected = true;
            }
        }

        public IList<SearchTypeBase> SearchTypes
        {
            get { return m_searchTypes; }
        }

        public TimeRangeRegion TimeRangeRegion
        {
            get { return m_timeRangeRegion; }
            set { SetValue_(ref m_timeRangeRegion, value, () => TimeRangeRegion); }
        }

        public DevicesRegion DevicesRegion
        {
            get { return m_devicesRegion; }
            set { SetValue_(ref m_devicesRegion, value, () => DevicesRegion); }
        }

        public UploadedImageRegion UploadedImageRegion
        {
            get { return m_uploadedImageRegion; }
            set { SetValue_(ref m_uploadedImageRegion, value, () => UploadedImageRegion); }
        }

        public ReasonForSearchRegion ReasonForSearchRegion
        {
            get { return m_reasonForSearchRegion; }
            set { SetValue_(ref m_reasonForSearchRegion, value, () => ReasonForSearchRegion); }
        }

        /// <summary>
        /// Only meaningful after LoadServerCapabilities_ has filled m_supportedFacetTags.
        /// </summary>
        private bool HasSupportedFacetTags
        {
            get { return !m_supportedFacetTags.IsEmpty(); }
        }

        public AwaitableDelegateCommand<object> SearchCommand
        {
            get { return m_searchCommand; }
        }

        /// <summary>
        /// Searching needs at least one checked device. The uploaded-image type also needs
        /// appearance info from the image, and every other type needs at least one selected facet
        /// tag.
        /// </summary>
        private bool CanSearch_(object args)
        {
            if (!DevicesRegion.CheckedDevices.Any())
            {
                return false;
            }

            if (SelectedSearchType is SearchTypeUploadedImage)
            {
                return m_uploadedImageRegion.AppearanceInfo != null;
            }

            return FacetTags.Any();
        }

        private async Task Search_(object args)
        {
            // Search is disabled and cancel enabled for the duration of the run.
            m_searchCommand.CanExecute(false);
            m_cancelCommand.CanExecute(true);

            // Only checked objects of device type become search sources; other checked objects are
            // ignored here.
            var checkedDevices = DevicesRegion.CheckedObjects.Where(o => o.Type == GidType.Device).ToList();

            if (checkedDevices.Any())
            {
                IAppearanceSearchTask appearanceSearchTask;
                // An injected search task is reused as is. Otherwise a new one is built from the
                // current mode, the devices with the first device passed separately, and the time
                // range.
                if (m_appearanceSearchTask == null)
                {
                    var newSearchTask = new AppearanceSearchTask(
                                               SelectedSearchType.SearchMode,
                                               checkedDevices,
                                               checkedDevices.Cast<DeviceGid>().First(),
                                               TimeRangeRegion.TimeRange,
                                               this,
                                               null,
                                               null,
                                               null,
                                               null);

                    // For custom faceted search the task also gets the uploaded image thumbnails,
                    // with the true call supplying the face reference.
                    if (SelectedSearchType.SearchMode == Enums.AppearanceSearchMode.CustomFacetedSearch)
                    {
                        newSearchTask.ReferenceImageForInitialSearch = UploadedImageRegion.GetResultThumbnail(false);
                        newSearchTask.ReferenceFaceImage = UploadedImageRegion.GetResultThumbnail(true);
                    }

                    appearanceSearchTask = newSearchTask;
                }
                else
                {
                    appearanceSearchTask = m_appearanceSearchTask;
                }

                m_guiManager.ActiveWindow.AddPanelWithFocus(appearanceSearchTask.TabPanel);
            }

            // The event is recorded even when no device was checked and no panel was opened.
            RecordDataTrackingEvent_();

            // Custom faceted search starts from the uploaded image thumbnail, while other modes
            // rerun the search from the current facet tags.
            if (SelectedSearchType.SearchMode == Enums.AppearanceSearchMode.CustomFacetedSearch)
            {
                await m_searchProvider.StartSearchFromImage(UploadedImageRegion.GetResultThumbnail(false));
            }
            else
            {
                await m_searchProvider.FacetTagsChanged();
            }
        }

        public Command CancelCommand
        {
            get { return m_cancelCommand; }
        }

        public Command RemoveTagCommand
        {
            get { return m_removeTagCommand; }
        }

        /// <summary>
        /// Only changes command availability; the search provider is not called.
        /// </summary>
        private void Cancel_()
        {
            m_searchCommand.CanExecute(false);
            m_cancelCommand.CanExecute(false);
        }

        /// <summary>
        /// Yields the selected tags of search types that are both selected and supported. Because
        /// the SelectedSearchType setter clears the previous type's flag, this normally means the
        /// current type's tags.
        /// </summary>
        public IEnumerable<TagBase> FacetTags
        {
            get
            {
                return from searchType in m_searchTypes
                       where searchType.IsSelected && searchType.IsSupported
                       from tag in searchType.SelectedTags
                       select tag;
            }
        }

        public IEnumerable<KeyValuePair<string, TagBase>> SelectedTagsWithDescription
        {
            get
            {
                return from searchType in m_searchTypes
                       where searchType.IsSelected && searchType.IsSupported
                       from tag in searchType.SelectedTagsWithDescription
                       select tag;
            }
        }

        /// <summary>
        /// Returns a fresh object on each read, built by serializing the region's appearance info
        /// with the selected cluster as context and recreating it from the stream; null when the
        /// region has none.
        /// </summary>
        public IAppearanceInfo AppearanceInfo
        {
            get
            {
                if (m_uploadedImageRegion.AppearanceInfo != null)
                {
                    var serializationStream = new MemoryStream();
                    Serializer.SerializeAll(serializationStream, m_uploadedImageRegion.AppearanceInfo, new SerializationContext(m_devicesRegion.SelectedClusterGid));
                    return Search.AppearanceInfo.Create(serializationStream);
                }
                return null;
            }
        }

        public byte[] Image { get { return m_uploadedImageRegion.UploadedImage; } }

        public string ReasonForSearch
        {
            get { return ReasonForSearchRegion.ReasonForSearch; }
        }

        public bool HasTagsSelected
        {
            get { return FacetTags.Any(); }
        }

        /// <summary>
        /// Category regions sit both in m_regions and in the types' Children, so their
        /// PropertyChanged handler is removed twice; removing an absent handler from an event does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            foreach (var region in m_regions)
            {
                region.PropertyChanged -= RegionPropertyChanged_;
            }
            foreach (var category in SearchTypes.SelectMany(item => item.Children))
            {
                category.PropertyChanged -= RegionPropertyChanged_;
                category.SelectedTagsChanged -= OnSelectedTagsChanged_;
            }

            if (TimeRangeRegion != null)
            {
                TimeRangeRegion = null;
            }
            m_searchProvider = null;
            // The handler is removed before disposal, so disposing cannot trigger a capability
            // reload.
            if (DevicesRegion != null)
            {
                DevicesRegion.PropertyChanged -= DevicesRegionOnPropertyChanged_;
                DevicesRegion.Dispose();
            }
        }

        #region Initial setup

        /// <summary>
        /// The cluster id is read after the default selection, so the uploaded image region gets
        /// the cluster that selection produced.
        /// </summary>
        private void SetInitalDeviceSelection_(IGuiManagerBase guiManager)
        {
            DevicesRegion.SetDefaultObjectSelection(guiManager);
            UploadedImageRegion.SetClusterGid(DevicesRegion.SelectedClusterGid);
        }

        private async void DevicesRegionOnPropertyChanged_(object sender,
                                                           PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change of the selected cluster reloads capabilities; other device region
            // changes are ignored.
            if (propertyChangedEventArgs.PropertyName == GetPropertyName_(() => DevicesRegion.SelectedClusterGid))
            {
                await LoadServerCapabilities_();
            }
        }

        /// <summary>
        /// Search availability for the uploaded-image type depends on AppearanceInfo, so the
        /// command is re-evaluated whenever it changes.
        /// </summary>
        private void UploadedImageRegionAppearanceInfoChanged_()
        {
            m_searchCommand.RaiseCanExecuteChanged();
        }

        #endregion Initial setup

        /// <summary>
        /// Arguments that are not TagBase are ignored. For a tag, deselecting it and raising both
        /// notifications refreshes the summary list and the has-tags flag.
        /// </summary>
        private void RemoveTag_(object arg)
        {
            var tag = arg as TagBase;
            if (tag != null)
            {
                tag.IsSelected = false;
                RaisePropertyChanged_(() => SelectedTagsWithDescription);
                RaisePropertyChanged_(() => HasTagsSelected);
            }
        }

        private void SetInitalSearchTypeSelection_<TSearchType>() where TSearchType : SearchTypeBase
        {
            SelectedSearchType = (SearchTypeBase) (SearchTypes.OfType<TSearchType>()).FirstOrDefault();

            if (SelectedSearchType == null)
            {
                return;
            }

            // Types with child categories select their first category. A type without children
            // selects the uploaded image region instead, so one region is always active after
            // initialization.
            if (SelectedSearchType.Children.Any())
            {
                SelectedSearchType.Children.First().IsSelected = true;
            }
            else
            {
                m_uploadedImageRegion.IsSelected = true;
            }
        }

        /// <summary>
        /// Does nothing until a cluster is selected. The tags are applied before the visibility
        /// check, because that check reads IsSupported values the visitor has just set.
        /// </summary>
        private async Task LoadServerCapabilities_()
        {
            if (DevicesRegion.SelectedClusterGid == null)
            {
                return;
            }

            m_supportedFacetTags = await FacetTagsManager.Instance.GetSupportedFacetTags(DevicesRegion.SelectedClusterGid, m_facetsCapabilitiesQuery);

            UpdateFacetTagCapabilities_();

            UpdateFacetTypeVisibility_();
        }

        private void LoadRegions_()
        {
            // m_regions is readonly and reused, so it is cleared and refilled: every search type's
            // categories first, then the four standalone regions.
            m_regions.Clear();
            m_regions.AddRange(from searchtype in SearchTypes from category in searchtype.Children select category);
            m_regions.Add(DevicesRegion);
            m_regions.Add(TimeRangeRegion);
            m_regions.Add(UploadedImageRegion);
            m_regions.Add(ReasonForSearchRegion);
        }

        /// <summary>
        /// With no supported tags known, the types keep their current capability state. Otherwise
        /// each search type is visited with the supported tag set.
        /// </summary>
        private void UpdateFacetTagCapabilities_()
        {
            if (!HasSupportedFacetTags)
            {
                return;
            }
            var facetTagCapVisitor = new FacetTagServerCapVisitor(m_supportedFacetTags);
            foreach (var searchType in m_searchTypes)
            {
                searchType.Accept(facetTagCapVisitor);
            }
        }

        private void UpdateFacetTypeVisibility_()
        {
            // An unsupported selection moves to the first supported type in list order. If none is
            // supported, the current selection is kept.
            if (SelectedSearchType != null && !SelectedSearchType.IsSupported)
            {
                var newSelectedType = SearchTypes.FirstOrDefault(childType => childType.IsSupported);

                if (newSelectedType == null)
                {
                    return;
                }

                SelectedSearchType = newSelectedType;
                SelectedSearchType.IsSelected = true;
            }
        }

        private void RegionPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            var facetRegion = sender as IFacetRegion;
            if (facetRegion != null)
            {
                // Any IsSelected change, including one to false, clears IsSelected on every other
                // region. Each region's handler is detached during its write so the resulting
                // PropertyChanged does not re-enter here and deselect the region that started it.
                if (e.PropertyName == GetPropertyName_(() => facetRegion.IsSelected))
                {
                    foreach (var region in m_regions)
                    {
                        if (region != facetRegion)
                        {
                            region.PropertyChanged -= RegionPropertyChanged_;
                            region.IsSelected = false;
                            region.PropertyChanged += RegionPropertyChanged_;
                        }
                    }
                }
            }

            var category = sender as CategoryBase;
            if (category != null)
            {
                // A category's SelectedTags change refreshes the tag summary and the has-tags flag
                // shown by the form.
                if (e.PropertyName == GetPropertyName_(() => category.SelectedTags))
                {
                    RaisePropertyChanged_(() => SelectedTagsWithDescription);
                    RaisePropertyChanged_(() => HasTagsSelected);
                }
            }
        }

        private void RecordDataTrackingEvent_()
        {
            // The summary records the search mode, the number of checked devices, and the time
            // range formatted as "start => end" by DateTimeConverter.
            var faceSearchSummary = new Dictionary<string, string>
            {
                {DataTrackingTags.GlobalSearchMethod.ToString(), SelectedSearchType.SearchMode.ToString()},
                {
                    DataTrackingTags.NumSearchSources.ToString(),
                    DevicesRegion.CheckedObjects.Where(o => o.Type == GidType.Device).Count().ToString()
                },
                {
                    DataTrackingTags.SearchTimeRange.ToString(),
                    string.Format("{0} => {1}",
                        DateTimeConverter.Instance.Convert(
                            TimeRangeRegion.TimeRange.StartTime,
                            typeof(DateTime),
                            null,
                            null),
                        DateTimeConverter.Instance.Convert(
                            TimeRangeRegion.TimeRange.EndTime,
                            typeof(DateTime),
                            null,
                            null))
                }
            };

            // For custom faceted search the entries are whether a non-blank reason was entered and
            // the uploaded image's object class. Other modes store the tag descriptions joined by
            // commas, so tags described as A and B give "A,B".
            if (SelectedSearchType.SearchMode == Enums.AppearanceSearchMode.CustomFacetedSearch)
            {
                faceSearchSummary.Add(DataTrackingTags.ReasonForSearchEntered.ToString(), (!string.IsNullOrWhiteSpace(ReasonForSearch)).ToString());
                faceSearchSummary.Add(DataTrackingTags.NumSearchTags.ToString(), UploadedImageRegion.AppearanceInfo.ObjectClass.ToString());
            }
            else
            {
                faceSearchSummary.Add(DataTrackingTags.NumSearchTags.ToString(),
                        string.Join(",", SelectedTagsWithDescription.Select(tag => tag.Key)));
            }

            GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.FaceSearch, faceSearchSummary, DataTrackingCategories.Evidence);
        }

        /// <summary>
        /// True only when a provider is attached and its current parameters, cast to
        /// AppearanceSearchParameters, list no search sources.
        /// </summary>
        private bool IsInAppearanceSearch
        {
            get
            {
                return m_searchProvider != null &&
                       !((AppearanceSearchParameters) m_searchProvider.GetCurrentSearchParameters()).SearchSources.Any();
            }
        }

        #endregion Implementation
    }
}
