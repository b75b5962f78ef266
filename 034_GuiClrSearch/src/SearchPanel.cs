/*
 * Base tab panel for search views. It holds a search controller (ISearchVC) for its whole lifetime
 * and shows that controller's results through a paged, virtualized collection. Checking objects
 * enables the search command. Search() runs the DoValidate_ hook and then the OnSearch_ hook,
 * which derived panels override to start the real query. The controller's ResultsChanged and
 * Searching events drive SearchResultCount and IsSearching. Selecting a result moves playback
 * time, may switch the active device, and rebuilds the list of result actions. The timeline
 * selection doubles as the search time range, and the description panel width is loaded from the
 * registry and saved again on Close.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using EagleCs;
using EagleClr;
using Localization = EagleClr.Localization;

using GuiClr.Base.Helpers;
using GuiClr.Behaviours;
using GuiClr.Collections;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.SavedViews;
using GuiClr.WpfBase;
 
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;

using ResourceLoader = GuiClr.Res.ResourceLoader;

namespace GuiClr.Search
{
  // ====================================================================================================

  public class SearchPanel : TabPanel
  {
    /// <summary>
    /// The results collection fetches items from the controller in pages of this many, using the
    /// timeout below.
    /// </summary>
    static protected readonly int k_pageSize = 30;
    static protected readonly int k_pageTimeoutMs = 1000;
    /// <summary>
    /// This is a divisor, not a fixed amount: each side of the initial view is padded by one
    /// twentieth of the selection's duration.
    /// </summary>
    static protected readonly int k_timeRangePadding = 20;
    static private  readonly int k_descriptionPanelDefaultWidth = 200;
    /// <summary>
    /// Static, so the tab image is loaded once and shared by every SearchPanel instance.
    /// </summary>
    static private ImageSource m_searchTabImage = ResourceLoader.GetCustomizableImageSource("Search");

    // Construction
    //----------------------------------------
    public SearchPanel(ISearchVC searchVC = null, GuiClr.ImagePanel.IImagePanel imagePanel = null, IDialogService dialogService = null)
      : base(null/*no playback*/, null)
    {
      Image = m_searchTabImage;

      // Every injected dependency is optional; a default DialogService and SearchVC are built when
      // the caller passes null.
      m_dialogService = dialogService ?? new DialogService();
      m_imagePanel = imagePanel;

      m_searchVC = searchVC ?? new SearchVC(GuiManager.Instance, new SearchResultFactory(GuiManager.Instance));
      // Takes a reference on the controller; Dispose releases it with DecreaseRef, so the two
      // calls must stay paired.
      m_searchVC.IncreaseRef();
      m_searchVC.ResultsChanged += OnSearchVCResultChanged_;
      m_searchVC.Searching += OnSearchVCSearchingChanged_;
      m_searchVC.ExportError += OnExportError_;

      // The provider reads items from the same controller, so the virtualized collection pages in
      // whatever the controller's latest search produced.
      var itemProvider = new SearchResultItemProvider(m_searchVC);
      m_searchResults = new VirtualizedCollection<ISearchResult>(itemProvider, k_pageSize, k_pageTimeoutMs);

      m_sortCommand = new Command(null, OnSort_);

      m_searchCommand = new Command(() => Search());
      // The command starts disabled and is only turned on by OnCheckedObjectsChanged_ once at
      // least one object is checked.
      m_searchCommand.Enabled = false;

      m_checkedObjects.CollectionChanged += OnCheckedObjectsChanged_;
      // Starts with an empty selection so TimeRange has a value; the selection-taking constructor
      // may replace it afterwards.
      Playback.Selection = new TimeRange();
      Playback.SelectionChanged += OnTimelineSelectionChanged_;
      // Restores the saved splitter width, or 200 if nothing is stored; Close writes the value
      // back.
      m_descriptionPanelWidth = RegistryHelper.GetRegistryValueDeprecated(k_descriptionPanelSizeRegistryKey, k_descriptionPanelDefaultWidth);
    }

    public SearchPanel(TimeRange? selection, ISearchVC searchVC = null, GuiClr.ImagePanel.IImagePanel imagePanel = null, IDialogService dialogService = null)
      : this(searchVC, imagePanel, dialogService)
    {
      if (selection.HasValue)
      {
        Playback.Selection = selection;
        // Example: a 100-minute selection gives 5 minutes of padding, so a 10:00–11:40 selection
        // produces a 09:55–11:45 view. The tick division truncates, so very short ranges get no
        // padding.
        var paddingTicks = (selection.Value.Duration.Ticks / k_timeRangePadding);
        var temp = new TimeRange(selection.Value.StartTime - TimeSpan.FromTicks(paddingTicks), selection.Value.EndTime + TimeSpan.FromTicks(paddingTicks));
        Playback.View = temp;
      }
    }

    // Properties
    //----------------------------------------
    public ActiveObjectTracker ActiveObjectTracker
    {
      get { return m_activeObjectTracker; }
      set
      {
        m_activeObjectTracker = value;
        OnPropertyChanged_("ActiveObjectTracker");
      }
    }

    public DeviceGid ActiveDevice
    {
      get { return m_activeDevice; }
      set
      {
        m_activeDevice = value;
        OnPropertyChanged_("ActiveDevice");
        // The result actions depend on the active device, because the export permission is checked
        // against it, so they are rebuilt here.
        OnActiveDeviceChanged_();
      }
    }

    public ObservableCollection<Gid> CheckedObjects
    {
      get { return m_checkedObjects; }
    }

    public int DescriptionPanelDefaultWidth
    {
      get { return k_descriptionPanelDefaultWidth; }
    }

    public GridLength DescriptionPanelWidth
    {
      get { return new GridLength(m_descriptionPanelWidth); }
      set 
      {
        // The width is kept as an int, so a fractional width such as 215.7 is stored as 215;
        // unchanged values raise no notification.
        int newWidth = (int)value.Value;
        if (newWidth != m_descriptionPanelWidth)
        {
          SetValue_<int>(ref m_descriptionPanelWidth, newWidth, "DescriptionPanelWidth");
        }
      }
    }

    public string ErrorText
    {
      get { return m_errorText; }
      set
      {
        m_errorText = value;
        OnPropertyChanged_("ErrorText");
        // HasError is derived from ErrorText, so listeners must also be told about it whenever the
        // text changes.
        OnPropertyChanged_("HasError");
      }
    }

    /// <summary>
    /// An error stays hidden while a search is running, even if ErrorText is set.
    /// </summary>
    public bool HasError { get { return !IsSearching && ErrorText != null; } }

    public bool HasSearched
    {
      get { return m_bHasSearched; }
      set
      {
        if (m_bHasSearched != value)
        {
          m_bHasSearched = value;
          OnPropertyChanged_("HasSearched");
        }
      }
    }

    public virtual bool IsDescriptionPanelResizable
    {
      get { return false; }
    }

    public bool IsSearching
    {
      get { return m_bIsSearching; }
      set
      {
        if (m_bIsSearching != value)
        {
          m_bIsSearching = value;
          // IsSearching also feeds HasError, so that property is raised as well.
          OnPropertyChanged_("IsSearching");
          OnPropertyChanged_("HasError");
        }
      }
    }

    public Command SearchCommand
    {
      get { return m_searchCommand; }
    }

    public int SearchResultCount
    {
      get { return m_searchResultCount; }
      protected set
      {
        m_searchResultCount = value;
        OnPropertyChanged_("SearchResultCount");
      }
    }

    public VirtualizedCollection<ISearchResult> SearchResults { get { return m_searchResults;} }

    public ISearchResult SelectedSearchResult
    {
      get { return m_selectedResult; }
      set
      {
        // Uses reference comparison, so assigning the result that is already selected does
        // nothing.
        if (m_selectedResult != value)
        {
          m_selectedResult = value;
          if (m_selectedResult != null)
          {
            // A result without a device keeps the current active device rather than clearing it.
            if (value.DeviceId != null)
            {
              ActiveDevice = value.DeviceId;
            }

            // m_setTimeType is EventTime unless a derived panel changes it.
            SetCurrentTime_(m_selectedResult.StartTime, m_setTimeType);
          }
          // The hook and the property notification run before CreateResultCommands_, which reads
          // SelectedSearchResult to build the action list.
          OnSearchResultChanged_();
          OnPropertyChanged_("SelectedSearchResult");
          CreateResultCommands_();
        }
      }
    }

    public ObservableCollection<IViewCommand> SelectedSearchResultActions
    {
      get { return m_selectedResultCommands; }
    }

    public bool ShowResultSource { get { return GuiManager.Instance.HasCap(AppCaps_t.ExportDetails); } }

    public Command SortCommand
    {
      get { return m_sortCommand; }
    }

    public TimeRange TimeRange
    {
      // A null timeline selection is reported as a default TimeRange rather than null.
      get { return Playback.Selection == null ? new TimeRange() : Playback.Selection.Value; }
      set
      {
        Playback.Selection = value;
        OnPropertyChanged_("TimeRange");
      }
    }

    public ExportEntryPoint SearchContext { get; set; }

    // Commands
    //----------------------------------------
    public override void Close()
    {
      // Any running search is cancelled before the width is saved and the base panel closes.
      StopSearch();

      RegistryHelper.SetRegistryValueDeprecated(k_descriptionPanelSizeRegistryKey, m_descriptionPanelWidth);

      base.Close();
    }

    public override void Dispose()
    {
      // Releases the reference taken in the constructor.
      m_searchVC.DecreaseRef();
      Playback.SelectionChanged -= OnTimelineSelectionChanged_;
      if (m_checkedObjects != null)
      {
        m_checkedObjects.CollectionChanged -= OnCheckedObjectsChanged_;
      }
      base.Dispose();
    }

    public void Search()
    {
      // HasSearched becomes true only when validation passes; by default DoValidate_ accepts every
      // request.
      if (DoValidate_())
      {
        HasSearched = true;
        OnSearch_(); 
      }
    }

    public void SortResults(SearchSort sort, bool isAscending)
    {
      OnSortResults_(sort, isAscending); 
    }

    public void StopSearch()
    {
      OnCancelSearch_(); 
    }

    // Internal Methods
    //----------------------------------------
    protected virtual bool DoValidate_()
    {
      return true;
    }

    protected GuiClr.ImagePanel.IImagePanel GetImagePanel_()
    {
      // An injected image panel takes precedence. Otherwise it looks up "m_resultsPanel" in the
      // tab content, then "m_imagePanel" inside that, and returns null if either element is
      // missing or of another type.
      if (m_imagePanel != null) { return m_imagePanel; }
      var p = TabContent.FindName("m_resultsPanel");
      if (p is ResultsPanel)
      {
        var i = (p as ResultsPanel).FindName("m_imagePanel");
        if (i is GuiClr.ImagePanel.ImagePanel)
        {
          return i as GuiClr.ImagePanel.ImagePanel;
        }
      }
      return null;
    }

    protected override void OnActiveChanged_()
    {
      // The tracker is taken from the parent window only while this tab is active; otherwise it is
      // cleared.
      ActiveObjectTracker = (!Active || ParentViewWindow == null) ? null : ParentViewWindow.ActiveObjectTracker;
    }

    protected virtual void OnActiveDeviceChanged_()
    {
      CreateResultCommands_();
    }

    protected virtual void OnCancelSearch_()
    {
      if (m_searchVC != null)
      {
        m_searchVC.CancelSearch();
      }
    }

    /// <summary>
    /// Empty hook called after the checked-object list changes and the search command state has
    /// been updated.
    /// </summary>
    protected virtual void OnCheckedObjectsChanged_()
    {
    }

    protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
    {
      base.OnGlobalSyncChanged_(bIsGloballySynced);
    }

    protected virtual void OnSearch_()
    {
    }

    protected virtual void OnSearchResultChanged_()
    {
    }

    protected virtual void OnSortResults_(SearchSort sort, bool isAscending)
    {
      if (m_searchVC != null)
      {
        m_searchVC.SetSort(sort, isAscending);
      }
    }

    protected virtual void SetCurrentTime_(DateTime eventTime, SetTimeType type)
    {
      Playback.SetCurrentTime(eventTime, type, true);
    }

    protected virtual void SetSearchCommandState_(bool bState)
    {
      m_searchCommand.Enabled = bState;
    }

    protected void SetTimelineHighlight_(bool bZoomToHighlight)
    {
      // With no selection the highlight is cleared. Otherwise the selected result's device and
      // interval are highlighted, with optional zooming.
      if (SelectedSearchResult == null)
      {
        ((ITimeline)Playback).SetHilight(null);
      }
      else
      {
        var r = SelectedSearchResult;
        var h = new TimelineHilightDevice(r.DeviceId, r.StartTime, r.EndTime);
        ((ITimeline)Playback).SetHilight(h, bZoomToHighlight);
      }
    }

    protected SetTimeType m_setTimeType = SetTimeType.EventTime;
    private ObservableCollection<Gid> m_checkedObjects = new ObservableCollection<Gid>();
    private readonly ObservableCollection<IViewCommand> m_selectedResultCommands = new ObservableCollection<IViewCommand>();

    private const string k_descriptionPanelSizeRegistryKey = "DescriptionPanelSize";
    private int m_descriptionPanelWidth;

    protected VirtualizedCollection<ISearchResult> m_searchResults;
    protected ISearchVC m_searchVC;
    private int m_searchResultCount;
    private bool m_bHasSearched;
    private bool m_bIsSearching;
    private DeviceGid m_activeDevice;
    private ActiveObjectTracker m_activeObjectTracker;
    private Command m_searchCommand;
    private Command m_sortCommand;
    private ISearchResult m_selectedResult;
    private GuiClr.ImagePanel.IImagePanel m_imagePanel;
    private IDialogService m_dialogService;
    private string m_errorText;

    private void CreateResultCommands_()
    {
      // Rebuilds the action list for the current selection. The list is cleared first, so no
      // selection leaves it empty.
      ISearchResult result = SelectedSearchResult;
      
      m_selectedResultCommands.Clear();

      if (result == null)
      {
        return;
      }

      // Export permission is checked against m_activeDevice, not the result's own device.
      var canExport = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.VideoExport, m_activeDevice);  
 
      // Commands target the result's device, falling back to the active device when the result has
      // none.
      var d = result.DeviceId != null ? result.DeviceId : ActiveDevice;
      // The lambda captures this result, so the export covers its range even if the selection
      // changes later.
      var s = new Command(() => SendToExportQueue_(result.StartTime, result.EndTime))
      {
        Available = canExport,
        Text = Localization.GetString("SearchResultActionExportText")
      };
      var b = new ResultCommandAddBookmark(d, result.StartTime, result.EndTime, this) { Available = GuiManagerBase.Instance.HasCap(AppCaps_t.Bookmarks) };
      var csv = new ResultCommandExportFile(result, this, m_searchVC)  {Available = canExport};
      // Refine, add-to-view and find-individual start unavailable, and the switch below enables
      // them for each result type.
      var refine = new ResultCommandRefine(d, result.StartTime, result.EndTime, this) {Available = false}; 
      var addToNewView = new ResultCommandAddToNewView(d, result.StartTime, result.EndTime, this) {Available = false};
      var iSearch = new ResultCommandFindIndividual(d, result.StartTime, result.EndTime, null, this) {Available = false};

      switch (result.Type)
      {
        case SearchResultType.Alarm:
          refine.Available = false;
          // Only alarm results set SearchContext here; other types keep the previous value, which
          // SendToExportQueue_ passes to the export queue.
          SearchContext = ExportEntryPoint.AlarmResult;
          break;
        case SearchResultType.Handoff:
        case SearchResultType.Recognition:
        {
          refine.Available = true;
          addToNewView.Available = true;
          // When export is allowed, the command is replaced with one that widens the range by 1 ms
          // on each side. For example, 12:00:00.000–12:00:05.000 becomes
          // 11:59:59.999–12:00:05.001. When export is not allowed, the original unavailable
          // command stays.
          if (canExport)
            s = new Command(() =>
            {
              SendToExportQueue_(result.StartTime.AddMilliseconds(-1), result.EndTime.AddMilliseconds(1));
            }) { Available = canExport, Text = Localization.GetString("SearchResultActionExportText") };
        }
          break;
        case SearchResultType.Discrete:
          csv.Available = false;
          break;
        case SearchResultType.LocationActivation:
          addToNewView.Available = true;
          b.Available = true;
          break;
        case SearchResultType.Presence:
          addToNewView.Available = true;
          break;
        case SearchResultType.Pixel:
        {
          addToNewView.Available = true;
          // Find-individual is offered only on a PixelSearchPanel whose previous parameters were a
          // classified-object search. Its end time is extended by 1 ms.
          var panel = this as PixelSearchPanel;
          if (panel != null)
          {
            var classifiedSearch = panel.PreviousSearchParameters as ClassifiedObjectSearchParams;
            iSearch = new ResultCommandFindIndividual(d, result.StartTime, result.EndTime.AddMilliseconds(1), classifiedSearch, this) { Available = classifiedSearch != null };
          }
          break;
        }
        case SearchResultType.ClassifiedObject:
          refine.Available = true;
          addToNewView.Available = true;
          break;
        case SearchResultType.PixelCoincidence:
          refine.Available = false;
          addToNewView.Available = true;
          break;
        case SearchResultType.Location:
        case SearchResultType.VehicleConvoy:
          refine.Available = true;
          addToNewView.Available = true;
          break;
        case SearchResultType.ServerEvent:
          b.Available = false;
          addToNewView.Available = true;
          break;
        case SearchResultType.InteractionEvent:
          refine.Available = false;
          break;
        case SearchResultType.Facial:
        case SearchResultType.VehicleLicensePlate:
          // For these types, add-to-view becomes an open-recorded-view command and the bookmark
          // gets an empty device list. Export is hidden even when permitted.
          addToNewView = new ResultCommandOpenNewRecordedView(result.StartTime, result.EndTime, this)
          {
            Available = true
          };
          b = new ResultCommandAddBookmark(new List<DeviceGid>(), result.StartTime, result.EndTime, this) { Available = true };
          s.Available = false;
          break;
        case SearchResultType.SensorArrayEvent:
          refine.Available = true;
          addToNewView.Available = true;
          break;
      }

      // Six commands are added in a fixed order for every result type; unavailable ones stay in
      // the list with Available set to false.
      m_selectedResultCommands.Add(s);
      m_selectedResultCommands.Add(refine);
      m_selectedResultCommands.Add(b);
      m_selectedResultCommands.Add(addToNewView);
      m_selectedResultCommands.Add(csv);
      m_selectedResultCommands.Add(iSearch);
    }

    // Event Handlers
    //-----------------------------
    private void OnCheckedObjectsChanged_(object sender, NotifyCollectionChangedEventArgs e)
    {
      // The search command is enabled exactly when at least one object is checked.
      if (m_checkedObjects.Count > 0)
      {
        m_searchCommand.Enabled = true;
      }
      else
      {
        m_searchCommand.Enabled = false;
      }

      // The first DeviceGid among newly added items becomes the active device. Removals never
      // change the active device.
      if (e.NewItems != null)
      {
        foreach (Gid g in e.NewItems)
        {
          if (g is DeviceGid)
          {
            ActiveDevice = g as DeviceGid;
            break;
          }
        }
      }

      // The derived-class hook runs after the command state and active device are settled.
      OnCheckedObjectsChanged_();
    }

    private void OnSearchVCResultChanged_()
    {
      SearchResultCount = m_searchVC.ResultCount;
    }

    private void OnSearchVCSearchingChanged_(bool state)
    {
      IsSearching = state;
    }

    private void OnSort_(object obj)
    {
      // The parameter comes from the list view sorting behaviour; any other payload is ignored.
      ListViewSortingBehaviours.ListViewSortTuple eventObj = obj as ListViewSortingBehaviours.ListViewSortTuple;

      if (eventObj == null)
      {
        return;
      }

      ListSortDirection sortDirection = eventObj.SortDirection;
      SearchSort sort = (SearchSort)(eventObj.ColumnObject as SortableHeaderTuple).SortObject;

      // Description sorting is inverted before it reaches the controller. For example, a header
      // click marked Ascending results in SetSort(Description, false).
      if (sort == SearchSort.Description)
      {
        sortDirection = sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
      }

      bool isAscending = (sortDirection == ListSortDirection.Ascending);

      SortResults(sort, isAscending);
    }

    private void OnTimelineSelectionChanged_(TimeRange? timeRange)
    {
      // Keeps bindings to TimeRange current when the timeline selection changes elsewhere.
      OnPropertyChanged_("TimeRange");
    }

    private void OnExportError_(int error)
    {
      // A zero code means success and shows nothing; any other code shows one warning dialog.
      if (error != 0)
      {
        m_dialogService.ShowModalMessageBox(Localization.GetString("SearchExportToCsvError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Warning);
      }
    }

    async private void SendToExportQueue_(DateTime startTime, DateTime endTime)
    {
      // Uses the selected result's device, or the active device when there is no selection or the
      // result has no device.
      DeviceGid deviceId = SelectedSearchResult?.DeviceId ?? ActiveDevice;

      
      // The usage event is recorded before the clip is queued.
      GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ExportClip, 
                                                         new List<DataTrackingTags> { DataTrackingTags.SearchResult },
                                                         DataTrackingCategories.Console);

      // Queues an MP4 export of a single device for the given range, tagged with the current
      // SearchContext.
      await GuiManager.Instance.ExportManager.ExportQueue.AddAsync(new List<DeviceGid>{ deviceId }, startTime, endTime, SearchContext, ExportFormats.Mp4);
    }
  }
}
