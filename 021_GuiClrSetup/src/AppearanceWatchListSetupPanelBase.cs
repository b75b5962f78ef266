/*
 * Provides the shared behaviour for a setup tab that edits the appearance watch lists of one
 * cluster, with two concrete panel variants and a factory that picks between them. The abstract
 * base holds the watch list collection and a filtered view over it. It also handles selection,
 * search, sorted insertion and bulk image upload. Subclasses supply the directory handling and the
 * Apply_ step that saves changes, and the base calls Apply_ whenever ChangesPending is true before
 * selection, tab activation, upload or disposal move on. Upload progress and errors go into one
 * AppearanceWatchListUploadStatus object, which the upload manager updates through a callback. The
 * factory either builds a new panel for a cluster or brings that cluster's existing tab into
 * focus.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Client;
using SetupWindows = GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.Utils;
using GuiClr.WpfBase.Enums;
using StringBuilder = System.Text.StringBuilder;
using Exception = System.Exception;

namespace GuiClr.Setup;

public abstract class AppearanceWatchListSetupPanelBase : TabPanel, IAppearanceWatchListTabPanel {
  /// <summary>
  /// Requires the cluster, dialog and dispatcher services to be non-null, and throws
  /// ArgumentNullException otherwise. The header is built from the cluster's current name and is
  /// kept up to date through the ClusterInfoChanged subscription, which Dispose removes. WatchLists
  /// must be assigned before WatchListsView, because the view wraps that collection and filters it
  /// with Filter_.
  /// </summary>
  public AppearanceWatchListSetupPanelBase(ClusterGid clusterGid,
                                           FrameworkElement tabContent,
                                           IDialogService dialogService,
                                           IDispatcherService dispatcherService,
                                           GuiManager guiManager = null,
                                           IZoomActions zoomModeActions = null) : base(null, zoomModeActions) {
    this.ClusterGid = clusterGid ?? throw new ArgumentNullException(nameof(clusterGid));
    this.Category = DataTrackingCategories.AlarmsConfiguration;
    this.m_dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
    this.m_dispatcherService = dispatcherService ?? throw new ArgumentNullException(nameof(dispatcherService));
    this.m_tabContent = tabContent;
    this.Text = Localization.GetString("AppearanceWatchListsSetupPanelTitle");
    this.AddWatchListButtonText = Localization.GetString("AppearanceWatchListsSetupPanelAddNewWatchListText");
    this.HeaderName = Localization.GetString("AppearanceWatchListsSetupPanelWatchListHeader") % GuiManager.Instance.SystemCatalog.GetCluster(this.ClusterGid).Name;

    GuiManager.Instance.SystemCatalog.ClusterInfoChanged[this.ClusterGid] += this.OnClusterInfoChanged_;
    this.WatchLists = new ObservableCollection<IAppearanceWatchList>();
    this.WatchListsView = new ListCollectionView(this.WatchLists) {Filter = this.Filter_,};
    this.m_guiManager = guiManager ?? GuiManager.Instance;
    this.ConfidenceOptions = new WatchListConfidenceOptions(clusterGid, this.m_guiManager.SystemCatalog);
  }

  /// <summary>
  /// Pending changes are saved first, while the panel is still fully alive, and only then does
  /// disposal start. Afterwards every watch list's event handlers are removed, any bulk upload and
  /// directory work is cancelled, and the cluster event subscription is dropped so the catalog no
  /// longer refers to this panel.
  /// </summary>
  protected override void Dispose(bool bDisposing) {
    if (this.ChangesPending) {
      this.Apply_();
    }

    this.m_isDisposing = true;
    base.Dispose(bDisposing);

    foreach (IAppearanceWatchList watchList in this.WatchLists.OfType<IAppearanceWatchList>()) {
      watchList.ChangesPending -= this.OnChangesPending_;
      watchList.AddRequested -= this.AddWatches_;
    }

    GuiManager.Instance.SystemCatalog.ClusterInfoChanged[this.ClusterGid] -= this.OnClusterInfoChanged_;
    this.m_bulkUploadCancellationTokenSource?.Cancel();
    this.m_bulkUploadCancellationTokenSource?.Dispose();
    this.m_bulkUploadCancellationTokenSource = null;
    this.m_directoryCancellationTokenSource.Cancel();
  }

  public ClusterGid ClusterGid { get; }

  public ICommand RemoveWatchCommand => new Command(null, this.RemoveWatch_);

  public ICommand AbortBulkUploadCommand => new Command(this.AbortBulkUpload_);

  public ICommand FinishBulkUploadCommand => new Command(this.FinishBulkUpload_);

  public ICommand ExportUploadErrorsCommand => new Command(this.ExportUploadErrors_);

  public string HeaderName {
    get => this.m_headerName;
    set => this.SetValue_(ref this.m_headerName, value, nameof(this.HeaderName));
  }

  public bool IsVisible {
    get => this.m_isVisible;
    set => this.SetValue_(ref this.m_isVisible, value, nameof(this.IsVisible));
  }

  public static ErrorToStringConverter ErrorConverter => m_errorConverter;

  public bool CanBulkAddWatchLists => this.CanBulkAddWatchLists_(this.ClusterGid);

  public bool HasMultipleWatchLists => this.WatchLists.Count > 1;

  public ICommand SelectDetailViewCommand => new Command(null, this.OnWatchItemClick_);

  public ICollectionView WatchListsView { get; private set; }

  public string AddWatchListButtonText { get; private set; }

  public string SearchText {
    get => this.m_searchText;
    set {
      // Search_ runs only when SetValue_ reports that the text actually changed, so setting the
      // same text again does not refresh the view.
      if (this.SetValue_(ref this.m_searchText, value, nameof(this.SearchText))) {
        this.Search_();
      }
    }
  }

  public override FrameworkElement TabContent => this.m_tabContent;

  public ObservableCollection<IAppearanceWatchList> WatchLists {
    get => this.m_watchLists;
    // Moves the CollectionChanged handler from the old collection to the new one, so
    // HasMultipleWatchLists notifications always follow the collection that is currently assigned.
    set {
      if (this.m_watchLists != null) {
        this.m_watchLists.CollectionChanged -= this.OnWatchListsChanged_;
      }

      this.SetValue_(ref this.m_watchLists, value, nameof(this.WatchLists));

      if (this.m_watchLists != null) {
        this.m_watchLists.CollectionChanged += this.OnWatchListsChanged_;
      }
    }
  }

  public IAppearanceWatchList SelectedWatchList {
    get => this.m_selectedWatchList;
    // Selecting a list also makes it the detail view. Because SelectedDetailView ignores null,
    // clearing the list selection leaves the previous detail view in place.
    set {
      this.SetValue_(ref this.m_selectedWatchList, value, nameof(this.SelectedWatchList));
      this.SelectedDetailView = value;
    }
  }

  public IWatchObject SelectedDetailView {
    get => this.m_selectedDetailView;
    // Null is ignored. A new detail view saves any pending edits, so switching items does not lose
    // changes made to the previous one.
    set {
      if (value != null) {
        this.SetValue_(ref this.m_selectedDetailView, value, nameof(this.SelectedDetailView));

        if (this.ChangesPending) {
          this.Apply_();
        }
      }
    }
  }

  public bool CanAddWatchLists => this.CanAddWatchLists_(this.ClusterGid);

  public AppearanceWatchListUploadStatus UploadStatus => this.m_uploadStatus;

  protected WatchListConfidenceOptions ConfidenceOptions { get; }

  /// <summary>
  /// Produces a header row plus one "description,error" row for each result, using the converter if
  /// one is given and Error.ToString otherwise. The last newline is then removed, so two errors
  /// give three lines with no trailing break. With no results, only the header remains, so the
  /// removal still strips a newline.
  /// </summary>
  public string CreateCsvExportString(IEnumerable<IFaceAdditionResult> errorResults,
                                      IValueConverter errorStringConverter = null) {
    StringBuilder sb = new StringBuilder();
    sb.AppendFormat("{0},{1}\n",
                    Localization.GetString("FaceMatchWatchlistUploadShortDescriptionErrorHeader"),
                    Localization.GetString("FaceMatchWatchlistUploadErrorErrorHeader"));

    foreach (IFaceAdditionResult errorResult in errorResults) {
      sb.AppendFormat("{0},{1}\n", errorResult.ShortDescription,
                      errorStringConverter != null
                        ? errorStringConverter.Convert(errorResult.Error, null, null, CultureInfo.CurrentCulture)
                        : errorResult.Error.ToString());
    }

    sb.Remove(sb.Length - 1, 1);
    return sb.ToString();
  }

  /// <summary>
  /// Saves pending changes whenever the tab's active state changes, for example when the user
  /// switches to another tab.
  /// </summary>
  protected override void OnActiveChanged_() {
    base.OnActiveChanged_();

    if (this.ChangesPending) {
      this.Apply_();
    }
  }

  /// <summary>
  /// Every save point in this class checks this flag before calling Apply_, so subclasses decide
  /// when a save is needed.
  /// </summary>
  protected abstract bool ChangesPending { get; }

  protected abstract void OnChangesPending_();

  /// <summary>
  /// Logs an error and rejects the data if the list, its gid or its watches are null. Returns true
  /// only when all three are present.
  /// </summary>
  protected bool IsWatchListValid_(ProtoBufIdentityWatchList watchList) {
    if (watchList == null) {
      ms_logger.Error("Corrupt watchList data, watchList null");
      return false;
    }

    if (watchList.Gid == null) {
      ms_logger.Error("Corrupt watchList data, watchList gid null");
      return false;
    }

    if (watchList.Watches == null) {
      ms_logger.Error("Corrupt watchList data, watchList watches null");
      return false;
    }

    return true;
  }

  protected abstract void OnValueDeleted_(string path, bool bIsLastValue);

  protected abstract void HandleDeletedValues_(string path);

  protected abstract void OnValueChanged_(string path, Iota value, bool bIsLastValue);

  protected abstract void HandleChangedValues_(string path, Iota value);

  protected abstract void RemoveWatch_(object param);

  protected abstract void Apply_();

  protected abstract bool CanAddWatchLists_(ClusterGid clusterId);

  protected abstract bool CanBulkAddWatchLists_(ClusterGid clusterId);

  /// <summary>
  /// Saves pending edits before the file dialog opens. Multiple selection is allowed only when the
  /// cluster supports bulk addition.
  /// </summary>
  protected void AddWatches_(IdentityWatchListGid gid, string name) {
    if (this.ChangesPending) {
      this.Apply_();
    }

    OpenFileDialog openFileDialog = new OpenFileDialog {
      Title = Localization.GetString("IdentityWatchListOptionsChangeImageTitle"),
      Filter = FilterBuilder.Build(FileFilter.Image, FileFilter.All),
      Multiselect = this.CanBulkAddWatchLists
    };

    if (openFileDialog.ShowDialog() == DialogResult.OK) {
      this.StartUpload_();
      // Builds a list of the distinct extensions, each followed by a comma. For example, a.jpg,
      // b.png and c.jpg give ".jpg,.png,". The list is stored for the tracking event recorded when
      // the upload finishes.
      string extensions = "";
      foreach (string fileName in openFileDialog.FileNames) {
        string ext = Path.GetExtension(fileName);

        if (extensions.Contains(ext)) {
          continue;
        }

        extensions += ext;
        extensions += ",";
      }

      this.UploadStatus.FileExtensions = extensions;
      // Any earlier upload is cancelled and a fresh token source is created. AbortBulkUpload_ and
      // Dispose cancel through this field, so it must point at the current upload.
      this.m_bulkUploadCancellationTokenSource?.Cancel();
      this.m_bulkUploadCancellationTokenSource = new CancellationTokenSource();
      GuiManager.Instance.FaceWatchListManager.AddFaceWatchListItemsFromFiles(
        openFileDialog.FileNames, new IdentityWatchList(gid, name),
        this.m_bulkUploadCancellationTokenSource.Token,
        this.UploadStatus.UpdateResults);
    }
  }

  /// <summary>
  /// Matches the last segment of a directory path against each list's gid string. A path built by
  /// GetWatchListPath_, such as "/Setup/Identity/Shared/WatchLists/X", therefore finds the list
  /// whose gid string is "X". Returns null if nothing matches.
  /// </summary>
  protected IAppearanceWatchList GetWatchListFromPath_(string path) {
    return this.WatchLists
               .OfType<IAppearanceWatchList>()
               .FirstOrDefault(watchList => Path.GetFileName(path).Equals(this.GetWatchListPathIdentifier_(watchList)));
  }

  /// <summary>
  /// Returns -1 when no list has the given gid, as List.FindIndex does.
  /// </summary>
  protected int GetWatchListIndexFromGid_(Gid gid) {
    return this.WatchLists.ToList().FindIndex(watchList => watchList.Gid.Equals(gid));
  }

  protected string GetWatchListPathIdentifier_(IAppearanceWatchList appearanceWatchList) {
    // Gives null for a null list or for a gid that is not an IdentityWatchListGid.
    return (appearanceWatchList?.Gid as IdentityWatchListGid)?.GidAsString;
  }

  protected string GetWatchListPath_(IAppearanceWatchList appearanceWatchList) {
    return $"{k_watchListsPath}/{this.GetWatchListPathIdentifier_(appearanceWatchList)}";
  }

  /// <summary>
  /// If opening the directory view fails, shows a modal error message and then closes the panel.
  /// </summary>
  protected void OnViewOpened_(object source, Error error) {
    if (ErrorUtil.IsFailure(error)) {
      this.m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
                                               Localization.GetString("MainWindowTitle"),
                                               DialogManager.Buttons.Ok,
                                               DialogManager.Icon.Error);
      this.Close();
    }
  }

  /// <summary>
  /// Cancelled in Dispose. Subclasses use its token for their directory work.
  /// </summary>
  protected readonly CancellationTokenSource m_directoryCancellationTokenSource = new CancellationTokenSource();

  protected readonly IDialogService m_dialogService;

  protected readonly IDispatcherService m_dispatcherService;

  protected readonly GuiManager m_guiManager;

  private readonly FrameworkElement m_tabContent;

  protected IWatchObject m_selectedDetailView;

  protected IAppearanceWatchList m_selectedWatchList;

  private IAppearanceWatchList m_lastSelectedWatchList = null;
  private IWatchObject m_lastSelectedDetailView = null;

  protected bool m_isDisposing;

  private ObservableCollection<IAppearanceWatchList> m_watchLists;

  private bool m_isVisible = true;

  private string m_headerName;

  private string m_searchText = string.Empty;

  protected static readonly Logger ms_logger = new Logger("GuiClr.Setup.WatchListsSetupPanel");

  protected static readonly string k_watchListBasePath = "/Setup/Identity/Shared";
  protected static readonly string k_watchListsPath = $"{k_watchListBasePath}/WatchLists";

  /// <summary>
  /// Maps known upload errors to localized messages. Any error not listed here falls back to the
  /// unknown-error text.
  /// </summary>
  private static readonly ErrorToStringConverter m_errorConverter =
    new ErrorToStringConverter(new Dictionary<Error, string> {
      {Error.Cancelled, Localization.GetString("FaceMatchWatchlistFailedUploadCancelled")},
      {Error.CorruptData, Localization.GetString("IdentityWatchListOptionsChangeImageFailed")},
      {Error.WatchListFull, Localization.GetString("FaceMatchWatchlistFailedWatchListFull")},
      {Error.InvalidSession, Localization.GetString("FaceMatchWatchlistFailedInvalidSession")},
      {
        Error.MatcherMatcherCommunicationFailed,
        Localization.GetString("FaceMatchWatchlistFailedReferenceImageFailedToAdd")
      }
    }, Localization.GetString("FaceMatchWatchlistFailedUnknownError"));

  private void OnClusterInfoChanged_(ClusterInfo clusterInfo) {
    this.HeaderName = Localization.GetString("AppearanceWatchListsSetupPanelWatchListHeader") % clusterInfo.Name;
  }

  private void StartUpload_() {
    Keyboard.ClearFocus();
    this.UploadStatus.StartUpload();
  }

  /// <summary>
  /// Records whether the selected list was visible before the refresh, because that cannot be known
  /// after the view changes. Each list then filters its own entries by the same text.
  /// </summary>
  private void Search_() {
    IAppearanceWatchList lastSelectedWatchList = this.SelectedWatchList;
    bool lastSelectedWatchListShowing = this.WatchListsView.Contains(lastSelectedWatchList);

    this.WatchListsView.Refresh();

    foreach (IAppearanceWatchList watchList in this.WatchLists) {
      watchList.Filter(this.m_searchText);
    }

    // If the last selected watch list was filtered out, keep track of it so that we can
    // reselect it when it becomes visible again.
    if (lastSelectedWatchListShowing && !this.WatchListsView.Contains(lastSelectedWatchList)) {
      this.m_lastSelectedWatchList = lastSelectedWatchList;
      this.m_lastSelectedDetailView = this.SelectedDetailView;
    } else if (this.m_lastSelectedWatchList != null && this.WatchListsView.Contains(this.m_lastSelectedWatchList)) {
      this.SelectedWatchList = this.m_lastSelectedWatchList;
      this.SelectedDetailView = this.m_lastSelectedDetailView;
      this.m_lastSelectedWatchList = null;
      this.m_lastSelectedDetailView = null;
    }
  }

  /// <summary>
  /// Items that are not watch lists are always hidden. Blank or whitespace search text shows every
  /// list. Otherwise a list stays visible if its name contains the text, ignoring case, or if any
  /// of its entries match.
  /// </summary>
  private bool Filter_(object thing) {
    if (thing is not IAppearanceWatchList watchList) {
      return false;
    }

    return string.IsNullOrWhiteSpace(this.m_searchText) || this.NameMatches_(watchList.Name) ||
           this.ChildrenMatch_(watchList.Watches);
  }

  private bool NameMatches_(string name) {
    return name is not null && name.IndexOf(this.m_searchText, StringComparison.CurrentCultureIgnoreCase) >= 0;
  }

  private bool ChildrenMatch_(IEnumerable<IFaceEnrollment> watches) {
    // A null entry collection counts as no match.
    return watches?.Any(faceEnrollment => faceEnrollment.Match(this.m_searchText)) == true;
  }

  /// <summary>
  /// Inserts before the first existing list whose name compares greater than or equal to the new
  /// name, so an equal name goes ahead of the existing one. Example: inserting "banana" into
  /// ["apple", "cherry"] stops at index 1. This assumes the collection is already sorted.
  /// </summary>
  protected void SortAdd_(IAppearanceWatchList newWatchList) {
    //Add sorted by name alphabetically, numbers come before letters
    AlphanumericComparer comparer = new AlphanumericComparer();
    for (int i = 0; i < this.WatchLists.Count(); ++i) {
      int comparisonResult = comparer.Compare(newWatchList.Name, this.WatchLists[i].Name);
      if (comparisonResult <= 0) {
        this.WatchLists.Insert(i, newWatchList);
        return;
      }
    }

    this.WatchLists.Add(newWatchList);
  }

  private void OnWatchListsChanged_(object sender, NotifyCollectionChangedEventArgs e) {
    this.OnPropertyChanged_(nameof(this.HasMultipleWatchLists));
  }

  /// <summary>
  /// Marks the status as aborting and signals the upload's token. The upload manager is responsible
  /// for stopping the upload.
  /// </summary>
  private void AbortBulkUpload_() {
    this.UploadStatus.Status = BulkUploadStatus.Aborting;
    this.m_bulkUploadCancellationTokenSource?.Cancel();
  }

  /// <summary>
  /// Returns the status to idle, for example after the user dismisses the finished upload summary.
  /// </summary>
  private void FinishBulkUpload_() {
    this.UploadStatus.Status = BulkUploadStatus.NotUploading;
  }

  /// <summary>
  /// Writes the current upload errors as CSV to the chosen file, replacing any existing file
  /// because of FileMode.Create. A write failure is only logged and the user sees no message.
  /// </summary>
  private void ExportUploadErrors_() {
    SaveFileDialog saveFileDialog = new SaveFileDialog {
      DefaultExt = ".csv",
      OverwritePrompt = true,
      Title = Localization.GetString("FaceMatchWatchlistUploadExportErrorsSelectFile"),
      Filter = FilterBuilder.Build(FileFilter.Csv),
      FileName = Localization.GetString("FaceMatchWatchlistUploadExportErrorsDefaultFilename")
    };

    if (saveFileDialog.ShowDialog() == DialogResult.OK) {
      string filePath = saveFileDialog.FileName;
      try {
        using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write)) {
          using (StreamWriter streamWriter = new StreamWriter(fs)) {
            streamWriter.Write(this.CreateCsvExportString(this.UploadStatus.Errors, ErrorConverter));
          }
        }
      } catch (Exception) {
        ms_logger.Error("Error writing file {0}", filePath);
      }
    }
  }

  /// <summary>
  /// Clicking a list selects it, which also sets the detail view. Clicking an enrollment changes
  /// only the detail view. Any other parameter is ignored.
  /// </summary>
  private void OnWatchItemClick_(object param) {
    switch (param) {
      case IAppearanceWatchList watchList:
        this.SelectedWatchList = watchList;
        break;
      case IFaceEnrollment watchView:
        this.SelectedDetailView = watchView;
        break;
    }
  }

  private readonly AppearanceWatchListUploadStatus m_uploadStatus = new AppearanceWatchListUploadStatus();

  private CancellationTokenSource m_bulkUploadCancellationTokenSource;

  private const int k_loadingTimeout_ms = 1000;
}

public class AppearanceWatchListSetupPanelFactory {
  public static SetupWindows.ISetupPageInfo Info {
    get {
      return new TabPanelSetupPage<AppearanceWatchListSetupPanelBase>(
        Localization.GetString("AppearanceWatchListsSetupPanelText"),
        ResourceLoader.GetSvgSource("SvgIconsSetupWatchLists"),
        Localization.GetString("SetupCategoryOther"),
        OnSetupAvailabilityChanged_,
        TabPanelCreationHandler_);
    }
  }

  public static AppearanceWatchListSetupPanelBase Create(ClusterGid clusterGid) {
    AppearanceWatchListSetupPanelView viewFrame = new AppearanceWatchListSetupPanelView();

    // The full panel is used only when every server in the cluster reports all watch list
    // capabilities; otherwise the legacy panel is built. All returns true for an empty sequence,
    // so a cluster with no servers gets the full panel.
    if (GuiManager.Instance.SystemCatalog.GetServers(clusterGid).All(server =>
          server.FaceWatchListCaps.HasFlag(FaceWatchListCaps.All))) {
      AppearanceWatchListSetupPanel control = new AppearanceWatchListSetupPanel(
        clusterGid,
        new DialogService(),
        new ReadOnlyDirectoryView(clusterGid),
        new DirectoryView(clusterGid, "cfg"),
        new DispatcherService(), viewFrame,
        new TaskService(),
        new WatchListImageService());

      // The view binds to the panel, which also holds the view as its tab content.
      viewFrame.DataContext = control;

      return control;
    }

    AppearanceWatchListSetupPanelLegacy controlLegacy = new AppearanceWatchListSetupPanelLegacy(
      clusterGid,
      new DialogService(),
      new DirectoryView(clusterGid),
      new DispatcherService(),
      new WatchListImageService(), viewFrame);

    viewFrame.DataContext = controlLegacy;
    return controlLegacy;
  }

  /// <summary>
  /// The page is offered only for a cluster gid whose servers all run the same version, and only
  /// when the user has the ActiveMode privilege on that cluster.
  /// </summary>
  private static bool OnSetupAvailabilityChanged_(ref SetupWindows.SetupAvailabilityInfo info) {
    if (info.gid.Type != GidType.Cluster) {
      return false;
    }

    if (info.mixedServerVersions) {
      return false;
    }

    ClusterGid clusterId = (ClusterGid) info.gid;

    if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ActiveMode, clusterId)) {
      return false;
    }

    return true;
  }

  /// <summary>
  /// Keeps one tab per cluster. If a tab for the selected cluster already exists, it is focused and
  /// null is returned so that no second panel is created. Otherwise a new panel is built.
  /// </summary>
  private static ITabPanel TabPanelCreationHandler_(SetupWindows.SetupCreationInfo setupCreationInfo) {
    IEnumerable<ITabPanel> tabPanels = setupCreationInfo.parentPanel?.ParentViewWindow?.TabPanels;

    if (tabPanels is null) {
      ms_logger.Error("Tab somehow created in window without tabs");
      return null;
    }

    AppearanceWatchListSetupPanelBase tab = tabPanels.OfType<AppearanceWatchListSetupPanelBase>()
                                                     .SingleOrDefault(tabPanel => tabPanel.ClusterGid.Equals(setupCreationInfo.selectedObject));

    if (tab == null) {
      return Create(setupCreationInfo.selectedObject as ClusterGid);
    }

    IViewWindow parentWindow = tab?.ParentViewWindow;

    if (parentWindow is not null) {
      parentWindow.FocusedPanel = tab;
    }

    return null;
  }

  private static readonly Logger ms_logger = new Logger("GuiClr.Setup.WatchListsSetupPanelFactory");
}

public class AppearanceWatchListUploadStatus : ProxyBase {
  private BulkUploadStatus m_bulkUploadStatus;

  private IFaceAdditionResultCollector m_uploadResults;

  private readonly GuiManager m_guiManager;

  public AppearanceWatchListUploadStatus(GuiManager guiManager = null) {
    this.m_guiManager = guiManager ?? GuiManager.Instance;
  }

  public BulkUploadStatus Status {
    get => this.m_bulkUploadStatus;
    set => this.SetValue_(ref this.m_bulkUploadStatus, value, nameof(this.Status));
  }

  /// <summary>
  /// An integer percentage that truncates, so 7 of 9 completed gives 700 / 9 = 77. It is 0 before
  /// the first result arrives, including right after StartUpload.
  /// </summary>
  public int Progress {
    get {
      if (this.m_uploadResults is null) {
        return 0;
      }

      return 100 * this.m_uploadResults.CompletedCount / this.m_uploadResults.TotalCount;
    }
  }

  public string FileExtensions { get; set; }

  public bool HasErrors {
    get {
      // Reads the field into a local once, so the null check and the query use the same collector.
      IFaceAdditionResultCollector results = this.m_uploadResults;
      return results != null && results.CompletedErrorResults.Any();
    }
  }

  public IEnumerable<IFaceAdditionResult> Errors => this.m_uploadResults?.CompletedErrorResults ??
                                                    Enumerable.Empty<IFaceAdditionResult>();

  /// <summary>
  /// Clears the previous results and raises change notifications for every derived property, so
  /// bindings drop the last upload's progress and errors at once.
  /// </summary>
  public void StartUpload() {
    this.Status = BulkUploadStatus.Uploading;
    this.m_uploadResults = null;
    this.RaisePropertyChanged_(nameof(this.Progress));
    this.RaisePropertyChanged_(nameof(this.HasErrors));
    this.RaisePropertyChanged_(nameof(this.Errors));
  }

  /// <summary>
  /// Receives progress from the upload manager. When the completed count reaches the total, the
  /// status becomes Finished and a tracking event is recorded. Notifications are raised on every
  /// call so progress bindings refresh as results come in.
  /// </summary>
  public void UpdateResults(IFaceAdditionResultCollector resultCollector) {
    this.m_uploadResults = resultCollector;

    if (resultCollector.CompletedCount >= resultCollector.TotalCount) {
      this.Status = BulkUploadStatus.Finished;
      this.DataTrackingAddFaces_(resultCollector.TotalCount);
    }

    this.RaisePropertyChanged_(nameof(this.Progress));
    this.RaisePropertyChanged_(nameof(this.HasErrors));
    this.RaisePropertyChanged_(nameof(this.Errors));
  }

  /// <summary>
  /// Records the total file count and the extension list collected in AddWatches_ under the alarms
  /// configuration category.
  /// </summary>
  private void DataTrackingAddFaces_(int numberAdded) {
    Dictionary<string, string> data = new Dictionary<string, string> {
      {DataTrackingTags.NUMBER_OF_FACES.ToString(), numberAdded.ToString()},
      {DataTrackingTags.IMAGE_EXTENSIONS.ToString(), this.FileExtensions}
    };
    this.m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.AddFaceWatchListImage, data,
                                                     DataTrackingCategories
                                                     .AlarmsConfiguration);
  }
}
