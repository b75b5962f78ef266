using EagleCs;
using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.App.Bookmarks;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;
using GuiClr.App.Models.Interfaces;
using GuiClr.Behaviours;
using GuiClr.Bookmarks;
using GuiClr.Commands;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Res;
using GuiClr.Search;
using GuiClr.WpfBase;
using Telerik.Windows.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Media;

using String = System.String;

namespace GuiClr.Search
{
    /// <summary>
    /// Class is a wrapper to connect the UI for the Bookmark Search Panel to an underlying bookmark adapter
    /// </summary>
    public class BookmarkSearchPanel : TabPanel
    {
        #region Member Variables

        #region Const Members
        /// <summary>
        /// This constant stores the maximum length in days of a bookmark that is allowed to be protected.
        /// </summary>
        private const int k_maxProtectedDays = 1;
        #endregion

        #region Read-Only Members

        /// <summary>
        /// This is the icon image used for the search tab
        /// </summary>
        private static ImageSource m_searchTabImage = ResourceLoader.GetCustomizableImageSource("Search");

        /// <summary>
        /// The logger
        /// </summary>
        private static Logger ms_logger = new Logger("GuiClr.Search.BookmarkSearchPanel");

        #endregion

        /// <summary>
        /// The bookmark view controller adapter
        /// </summary>
        private IBookmarkController m_bookmarkVC;

        /// <summary>
        /// The Bookmark command
        /// </summary>
        ObservableCollection<IViewCommand> m_bookmarkCommands = new ObservableCollection<IViewCommand>();
        
        /// <summary>
        /// The bookmarks listed in the bookmarks search panel
        /// </summary>
        private ObservableMap<BookmarkGid, BookmarkProxy> m_bookmarks = new ObservableMap<BookmarkGid, BookmarkProxy>();

        /// <summary>
        /// The selected bookmark
        /// </summary>
        private BookmarkProxy m_selectedBookmark = null;

        private ObservableCollection<BookmarkProxy> m_selectedBookmarks = new ObservableCollection<BookmarkProxy>();
        /// <summary>
        /// The selected camera
        /// </summary>
        private DeviceGid m_selectedCamera = null;

        /// <summary>
        /// Current search string
        /// </summary>
        private string m_searchString = "";

        /// <summary>
        /// The command to sort the results with
        /// </summary>
        private Command m_sortCommand;

        /// <summary>
        /// The multi delete button command.
        /// </summary>
        private IAsyncCommand m_deleteSelectedCommand;

        /// <summary>
        /// The result command export
        /// </summary>
        private ResultCommandExport m_exportCmd;

        /// <summary>
        /// The sort direction
        /// </summary>
        private ListSortDirection m_sortDirection;
        
        /// <summary>
        /// The property to sort the results set by
        /// </summary>
        private string m_sortProperty = "Name";

        /// <summary>
        /// Minimum duration for any bookmark to be padded.
        /// </summary>
        private TimeSpan k_minDuration = new TimeSpan(0, 0, 1);

        /// <summary>
        /// Number of milliseconds to pad bookmark start and end by
        /// </summary>
        private int k_padMilliSecond = 500;

        /// <summary>
        /// The dispacher handling the UI thread
        /// </summary>
        private IDispatcherService m_dispatcherService;

        /// <summary>
        /// The dialog service used to launch modal dialogs
        /// </summary>
        private IDialogService m_dialogService;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the devices that are part of the selected bookmark
        /// </summary>
        public IEnumerable<DeviceGid> BookmarkDevices
        {
            get
            {
                if (SelectedBookmark == null)
                    return null;
                // Root devices are excluded. The result is null, not empty, when nothing is
                // selected.
                return SelectedBookmark.Devices.Where(dev => !dev.IsRoot);
            }
        }

        /// <summary>
        /// Gets the bookmarks
        /// </summary>
        public ObservableMap<BookmarkGid, BookmarkProxy> Bookmarks
        {
            get
            {
                return m_bookmarks;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can multi export.
        /// </summary>
        public bool CanMultiExport
        {
            get
            {
                if (m_selectedBookmarks.Any())
                {
                    // Export is allowed only if every selected bookmark permits it. An empty
                    // selection returns false.
                    bool cap = m_selectedBookmarks.All(b => GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Export, ((Gid)b.Id).ToClusterGid));
                    return cap;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        public IAsyncCommand DeleteCommand
        {
            get { return m_deleteSelectedCommand; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can edit a bookmark.
        /// </summary>
        public bool IsEditBookmarkCap
        {
            get { return GuiManager.Instance.HasCap(AppCaps_t.BOOKMARKS); }
        }

        public int NumBookmarksSelected { get { return m_selectedBookmarks.Count(); } }

        public string NumBookmarksSelectedString
        {
            get
            {
                string numMatchString;
                var count = m_selectedBookmarks.Count();
                // A count of 0 or 1 uses the singular string, and only 2 or more uses the plural.
                if (count > 1)
                {
                    numMatchString = Localization.GetString("BookmarkMultiNumSelectedPluralString") %
                                     count;
                }
                else
                {
                    numMatchString = Localization.GetString("BookmarkMultiNumSelectedString") % count;
                }

                return numMatchString;
            }
        }

        /// <summary>
        /// The current search string
        /// </summary>
        public string SearchString
        {
            get { return m_searchString; }
            set
            {
                // The selection is cleared first because the search replaces every listed proxy.
                m_selectedBookmarks.Clear();
                m_searchString = value;
                Search();
                OnPropertyChanged_("SearchString");
            }
        }

        /// <summary>
        /// The currently selected bookmark
        /// </summary>
        public BookmarkProxy SelectedBookmark
        {
            get
            {
                return m_selectedBookmark;
            }
            set
            {
                // The tracker, the timeline highlight and the playback time are only touched while
                // the panel is active and hosted in a window. Otherwise only the field is stored.
                if (Active && ParentViewWindow != null)
                {
                    ActiveObjectTracker trackerRef = ParentViewWindow.ActiveObjectTracker;
                    trackerRef.BeginUpdate();
                    // The old bookmark's devices are deactivated before the field changes, because
                    // afterwards the old bookmark can no longer be reached. Both changes sit
                    // inside one BeginUpdate/EndUpdate pair so the tracker treats the swap as a
                    // single update.
                    SetBookmarkActiveState_(m_selectedBookmark, false, false, true);
                    m_selectedBookmark = value;
                    SetBookmarkActiveState_(m_selectedBookmark, true, true, true);
                    trackerRef.EndUpdate();
                }
                else
                {
                    m_selectedBookmark = value;
                }

                // Commands are rebuilt on every assignment, including reassigning the same
                // bookmark after it was modified. The SelectedCamera setter may rebuild them a
                // second time.
                CreateBookmarkCommands_();

                OnPropertyChanged_("SelectedBookmark");
                OnPropertyChanged_("BookmarkDevices");

                DeviceGid selecCam = null;

                //Set the selected camera when bookmark is selected to first device if preset is not the selected bookmark
                //This sets a camera that corresponds to the selected bookmark
                if (m_selectedBookmark != null)
                {
                    // Keep the current camera if the new bookmark also covers it. Otherwise fall
                    // back to the bookmark's first device, or to null when the bookmark has no
                    // devices.
                    if (m_selectedCamera != null && m_selectedBookmark.Devices.Contains(m_selectedCamera))
                        selecCam = m_selectedCamera;

                    if (selecCam == null)
                        selecCam = m_selectedBookmark.Devices.FirstOrDefault();
                }

                this.SelectedCamera =selecCam;
            }
        }


        /// <summary>
        /// Gets or sets the selected bookmark actions.
        /// </summary>
        public ObservableCollection<IViewCommand> SelectedBookmarkActions
        {
            get { return m_bookmarkCommands; }
            set
            {
                m_bookmarkCommands = value;
                OnPropertyChanged_("SelectedBookmarkActions");
            }
        }

        /// <summary>
        /// Gets the selected bookmarks.
        /// </summary>
        public ObservableCollection<BookmarkProxy> SelectedBookmarks
        {
            get { return m_selectedBookmarks; }
        }

        /// <summary>
        /// The currently selected camera
        /// </summary>
        public DeviceGid SelectedCamera
        {
            get
            {
                return m_selectedCamera;
            }
            set
            {
                // This is a reference comparison. Assigning the same DeviceGid instance returns
                // early and skips the command rebuild.
                if (m_selectedCamera == value)
                    return;

                m_selectedCamera = value;

                OnPropertyChanged_("SelectedCamera");

                // A null camera leaves the export command's Gid unchanged, so it keeps the last
                // non-null camera.
                if (m_exportCmd != null && m_selectedCamera != null)
                {
                    m_exportCmd.Gid = m_selectedCamera;
                }

                CreateBookmarkCommands_();
            }
        }

        /// <summary>
        /// Gets the command to sort the result set by
        /// and the direction to sort it
        /// </summary>
        public Command SortCommand
        {
            get
            {
                return m_sortCommand;
            }
        }

        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BookmarkSearchPanel"/> class.
        /// </summary>
        /// <param name="dispatcherService">The dispatcher service handling the UI thread.</param>
        /// <param name="dialogService">The dialog service used to launch modal dialogs.</param>
        /// <param name="dependencyAttachHelper">The dependency object for initialization of the UI.</param>
        /// <param name="bookmarkController">The bookmark controller.</param>
        public BookmarkSearchPanel(IDispatcherService dispatcherService, IDialogService dialogService, IDependencyAttachHelper dependencyAttachHelper = null, IBookmarkController bookmarkController = null)
            : base(null, null)
        {
            Image = m_searchTabImage;
            Text = Localization.GetString("SearchPanelBookmarkTitle");
            Category = DataTrackingCategories.Search;

            IDependencyAttachHelper helper = dependencyAttachHelper ?? new DependencyAttachHelper();
            helper.Attach<BookmarkSearchPanelUI>(this, this);

            BookmarkVCAdapterFactory factory = new BookmarkVCAdapterFactory();
            m_bookmarkVC = bookmarkController ?? factory.CreateBookmarkControllerAdapter();
            m_bookmarkVC.BookmarkModified += OnBookmarkModified_;
            m_bookmarkVC.BookmarkRemoved += OnBookmarkRemoved_;
            m_bookmarkVC.CommitResult += OnCommitResult_;

            // A missing dispatcher or dialog service throws ArgumentNullException.
            m_dispatcherService = dispatcherService ?? throw new ArgumentNullException("Dispatcher service was not supplied");
            m_dialogService = dialogService ?? throw new ArgumentNullException("Dialog service was not supplied");

            // The map's own comparison orders by name. The view sort in Sort_ is applied on top of
            // it.
            m_bookmarks.Comparison = (b1, b2) => b1.Name.CompareTo(b2.Name);

            m_sortCommand = new Command(null, OnSort_);

            m_deleteSelectedCommand = new AwaitableDelegateCommand(DeleteSelected_, () => IsEditBookmarkCap);

            m_selectedBookmarks.CollectionChanged += OnSelectedBookmarksChanged_;

            // This subscribes to a static event. Dispose has to unsubscribe, or the panel stays
            // referenced and keeps reacting to selection changes.
            ListViewBehaviours.SelectionChangesFinished += OnSelectionChangesFinished_;
        }
       
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes the bookmarks.
        /// </summary>
        /// <returns>The task responsible for initializing the bookmarks.</returns>
        public async Task InitializeBookmarks()
        {
            // Searching and building the commands run on the dispatcher because the map and
            // command collection are bound to the UI.
            await m_dispatcherService.ExecuteWithDispatcher(async () =>
            {
                await Search();
                CreateBookmarkCommands_();
            });
        }

        /// <summary>
        /// Close this panel down
        /// </summary>
        public override void Close()
        {
            Dispose(true);
            base.Close();
        }

        /// <summary>
        /// Releases the resources used by this panel
        /// </summary>
        public override void Dispose()
        {
            // Every handler subscribed in the constructor is removed here before the controller is
            // disposed.
            m_selectedBookmarks.CollectionChanged -= OnSelectedBookmarksChanged_;
            ListViewBehaviours.SelectionChangesFinished -= OnSelectionChangesFinished_;

            m_bookmarkVC.BookmarkModified -= OnBookmarkModified_;
            m_bookmarkVC.BookmarkRemoved -= OnBookmarkRemoved_;
            m_bookmarkVC.CommitResult -= OnCommitResult_;
            m_bookmarkVC.Dispose();

            m_dialogService = null;

            base.Dispose();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Executes a search based on the current property values of the panel
        /// </summary>
        /// <returns>The task used to run the search asynchronously</returns>
        public async Task Search()
        {
            // The list is emptied before the await, so it shows no rows while the controller
            // searches.
            m_bookmarks.Clear();
            
            IEnumerable<IBookmark> bookmarks = await m_bookmarkVC.GetBookmarks(m_searchString);
            foreach(IBookmark b in bookmarks)
            {
                m_bookmarks.Add(b.Id, new BookmarkProxy(b));
            }

            // The view's sort is reapplied because the map was refilled.
            Sort_();
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when the active status of this panel has changed
        /// </summary>
        protected override void OnActiveChanged_()
        {
            if(SelectedBookmark == null)
                return;

            if (Active && ParentViewWindow != null)
            {
                // While playback is globally synced, reactivation only highlights the bookmark. It
                // neither zooms nor moves the shared playback time.
                if (Playback.IsGloballySynced)
                {
                    SetBookmarkActiveState_(m_selectedBookmark, true, false, false);
                }
                else
                {
                    SetBookmarkActiveState_(m_selectedBookmark, true, true, true);
                }
            }
            else
            {
                // Leaving the panel deactivates the bookmark's devices but keeps the selection.
                SetBookmarkActiveState_(m_selectedBookmark, false, false, false);
            }
        }

        /// <summary>
        /// Called when the global sync state changes
        /// </summary>
        /// <param name="bIsGloballySynced">if true the player is synced</param>
        protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
        {
            base.OnGlobalSyncChanged_(bIsGloballySynced);

            object tempObj = TabContent.FindName("m_imagePanel");
            if(tempObj is ImagePanel.ImagePanel)
            {
                (tempObj as ImagePanel.ImagePanel).PlaybackChanged();
            }
        }

        /// <summary>
        /// Sets the timeline highlight.
        /// </summary>
        /// <param name="zoomToHighlight"></param>
        protected void SetTimelineHighlight_(bool zoomToHighlight)
        {
            if (m_selectedBookmark != null)
                Playback.SetHilight(new TimelineHilightBookmark(m_selectedBookmark.Id), zoomToHighlight);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Create the Bookmark Command object
        /// </summary>
        private void CreateBookmarkCommands_()
        {
            // clear out the bookmark commands.
            m_bookmarkCommands.Clear();

            if (SelectedBookmark == null)
                return;

            //add all default bookmark commands
            DeviceGid deviceGid = m_selectedBookmark.Devices.FirstOrDefault();

            // A bookmark without devices leaves the action list empty, because it was cleared
            // above.
            if (deviceGid == null)
            {
                ms_logger.Error("Cannot create bookmark commands since no device was found for the selected bookmark.");
                return;
            }

            // The export permission is checked against the bookmark's first device only.
            bool isDeviceGidValidAndAllowed = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Export, deviceGid);

            Command expCmd = new Command(SendToExportQueue_)
            {
                Available = isDeviceGidValidAndAllowed, Text = NumBookmarksSelected > 1
                    ? Localization.GetString("SearchResultActionExportBookmarksText")
                    : Localization.GetString("SearchResultActionExportBookmarkText")
            };
            ResultCommandEditBookmark bookmarkEdit = new ResultCommandEditBookmark(m_selectedBookmark.Id, m_selectedBookmark.StartTime, m_selectedBookmark.EndTime, this);
            bookmarkEdit.Available = IsEditBookmarkCap;

            ResultCommandExportBookmark exportCommand = new ResultCommandExportBookmark(m_bookmarkVC, () => isDeviceGidValidAndAllowed);

            ResultCommandRefine refine = new ResultCommandRefine(m_selectedCamera, m_selectedBookmark.StartTime, m_selectedBookmark.EndTime, this);
            refine.Text = Localization.GetString("SearchResultActionRefineBookmarkText");
            

            if (expCmd.Available)
            {
                m_bookmarkCommands.Add(expCmd);
            }

            // Refine and edit apply to one bookmark, so they are offered only when at most one is
            // selected.
            if (NumBookmarksSelected <= 1)
            {
                if (refine.CanExecute(null))
                {
                    m_bookmarkCommands.Add(refine);
                }
            }

            if (bookmarkEdit.Available && NumBookmarksSelected <=1 )
            {
                m_bookmarkCommands.Add(bookmarkEdit);
            }

            if (exportCommand.CanExecute(null))
            {
                m_bookmarkCommands.Add(exportCommand);
            }
        }

        /// <summary>
        /// Tests if the given bookmark gid corresponds to the panel's selected bookmark
        /// </summary>
        /// <param name="bookmarkGid">The gid to test</param>
        /// <returns>True if the gid is the same</returns>
        private bool IsSelectedBookmark_(BookmarkGid bookmarkGid)
        {
            return m_selectedBookmark != null && m_selectedBookmark.Id == bookmarkGid;
        }


        /// <summary>
        /// Deletes the selected bookmark(s).
        /// </summary>
        /// <returns></returns>
        private async Task DeleteSelected_()
        {
            // With nothing selected, no dialog is shown and nothing is removed.
            if (NumBookmarksSelected < 1)
                return;

            string query;
            if (NumBookmarksSelected > 1)
            {
                query = Localization.GetString("BookmarkBatchRemoveQuery") % NumBookmarksSelected;
            }
            else
            {
                // For a single selection the prompt names the primary bookmark rather than the
                // sole item in the selection list.
                query = Localization.GetString("BookmarkRemoveQuery") % m_selectedBookmark.Name;
            }

            if (m_dialogService.ShowModalMessageBox(query, Localization.GetString("BookmarkRemoveTitle"),
                            DialogManager.Buttons.YesNo,
                            DialogManager.Icon.Query))
            {
                // The id list is built before MultiDeselectAll_ clears the selection. The rows
                // leave the list through the BookmarkRemoved notifications, not here.
                await m_bookmarkVC.BatchRemove(m_selectedBookmarks.Select(b => b.Id).ToList());
                MultiDeselectAll_();
            }
        }

        /// <summary>
        /// Helper function to deseselct all items from the listview
        /// </summary>
        private void MultiDeselectAll_()
        {
            // The selection list is cleared before the primary bookmark, so the count-based
            // bindings update first.
            m_selectedBookmarks.Clear();
            this.SelectedBookmark = null;
        }

        /// <summary>
        /// Locks the bookmark.
        /// </summary>
        /// <returns></returns>
        private async Task MultiLock_()
        {
            await MultiProtect_(true);
        }

        /// <summary>
        /// Protects or unlocks the selected bookmark
        /// </summary>
        /// <param name="bLock"><c>true</c> to protect the selected bookmark, <c>false</c> to unlock it</param>
        private async Task MultiProtect_(bool bLock)
        {
            var bookmarks = new List<IBookmark>();

            var lockTooLong = new List<string>();

            foreach (var selectedBookmark in m_selectedBookmarks)
            {
                var bookmarkTimeRange = new TimeRange(selectedBookmark.StartTime, selectedBookmark.EndTime);
                //If we're trying to lock a bookmark that is too long, throw up a message

                if (bLock)
                {
                    // The limit is k_maxProtectedDays (1). A 25-hour bookmark gives TotalDays 1.04
                    // and is skipped, while exactly 24 hours passes. Unlocking has no length
                    // limit.
                    if (bookmarkTimeRange.Duration.TotalDays > k_maxProtectedDays)
                    {
                        lockTooLong.Add(selectedBookmark.Bookmark.Name);
                        continue;
                    }
                }

                selectedBookmark.Bookmark.IsProtected = bLock;
                bookmarks.Add(selectedBookmark.Bookmark);   
            }

            // This commit runs even when every selected bookmark was too long and the list is
            // empty. The warning dialog appears only after the commit finishes.
            await m_bookmarkVC.BatchModifyAndCommit(bookmarks);

            //Throw warning
            if (lockTooLong.Count > 0)
            {
                // One name uses the singular message. Several names are joined with ", ", for
                // example "A, B".
                if (lockTooLong.Count == 1)
                {
                    var msg = Localization.GetString("SingularBookmarkTooLongError") % lockTooLong.FirstOrDefault();
                    DialogManager.ShowModalMessageBox(msg, null, DialogManager.Buttons.OK, DialogManager.Icon.Error);
                }
                else
                {
                    var names = String.Join(", ", lockTooLong);
                    var msg = Localization.GetString("BatchBookmarkTooLongError") % names;
                    DialogManager.ShowModalMessageBox(msg, null, DialogManager.Buttons.OK, DialogManager.Icon.Error);
                }
            }

        }

        /// <summary>
        /// Unlocks the bookmark.
        /// </summary>
        /// <returns></returns>
        private async Task MultiUnlock_()
        {
            await MultiProtect_(false);
        }

        /// <summary>
        /// Called when a bookmark gets modified
        /// </summary>
        /// <param name="gid">The gid to test</param>
        private async void OnBookmarkModified_(Gid gid)
        {
            // Notifications for other gid types are ignored.
            if (gid.Type != GidType.BOOKMARK)
                return;

            var bookmarkGid = gid as BookmarkGid;

            IBookmark modifiedBookmark = await m_bookmarkVC.GetBookmark(bookmarkGid);
            if (modifiedBookmark == null)
            {
                // When the controller returns no bookmark for a modified gid, the change is
                // handled as a removal.
                OnBookmarkRemoved_(gid);
                return;
            }

            var bookmark = m_bookmarks.FirstOrDefault(b => b.Id == modifiedBookmark.Id);
            if (bookmark != null)
            {
                if (IsSelectedBookmark_(modifiedBookmark.Id))
                {
                    // if the selected bookmark's devices changed,
                    // set the old devices to inactive
                    IEnumerable<DeviceGid> oldDevices = bookmark.Devices.Except(modifiedBookmark.Devices);
                    SetDevicesActiveState_(oldDevices, TrackingType.DeviceReport, false);
                }

                bookmark.Bookmark = modifiedBookmark;

                if (IsSelectedBookmark_(modifiedBookmark.Id))
                {
                    // Reassigning the same proxy reruns the setter. That activates any added
                    // devices, rebuilds the commands and moves playback to the bookmark's start
                    // time.
                    SelectedBookmark = bookmark;
                }
            }
            else
            {
                // A modified bookmark that is not in the list is added without re-sorting, so it
                // stays wherever the map places it until the next sort.
                m_bookmarks.Add(modifiedBookmark.Id, new BookmarkProxy(modifiedBookmark));
            }
        }

        /// <summary>
        /// Called when a bookmark is removed
        /// </summary>
        /// <param name="gid">the gid to check for removal</param>
        private void OnBookmarkRemoved_(Gid gid)
        {
            if (gid.Type != GidType.BOOKMARK)
                return;

            var bookmarkGid = gid as BookmarkGid;

            // The matches are copied with ToList so the map is not changed while it is being
            // enumerated.
            IEnumerable<BookmarkProxy> toExclude = m_bookmarks.Where(b => b.Id == bookmarkGid).ToList();
            foreach (BookmarkProxy bookmarkToRemove in toExclude)
            {
                m_bookmarks.Remove(bookmarkToRemove.Id);
            }
        }

        private void OnCommitResult_(Error error)
        {
            // NOTE: success is handled by Modified and Remove notifications.
            if (!error.IsSuccess())
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("BookmarkSaveError"), null, DialogManager.Buttons.OK, DialogManager.Icon.Error);
            }
        }

        /// <summary>
        /// Fires when the bookmark selection changes and not finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedBookmarksChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each of these derived properties depends on the selection count, so all are raised
            // on every change.
            ProxyBase.RaisePropertyChanged_(() => NumBookmarksSelected);
            ProxyBase.RaisePropertyChanged_(() => NumBookmarksSelectedString);
            ProxyBase.RaisePropertyChanged_(() => SelectedBookmarks);
            ProxyBase.RaisePropertyChanged_(() => CanMultiExport);
        }

        private void OnSelectionChangesFinished_(bool bFinished)
        {
            // The event is static and shared, so an inactive panel ignores it. Its selection then
            // stays as it was.
            if(!Active)
            {
                return;
            }

            if (bFinished)
            {
                // After a multi-selection gesture the last selected item becomes the primary
                // bookmark. With nothing selected, the first listed bookmark is used, or null if
                // the list is empty.
                var lastBookmark = m_selectedBookmarks.LastOrDefault();
                if (lastBookmark != null)
                {
                    this.SelectedBookmark = lastBookmark;
                }
                else
                {
                    this.SelectedBookmark = m_bookmarks.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Called when a list view should sort itself by some property
        /// </summary>
        /// <param name="obj">The arg object should be a list view sort tuple individual
        /// class to define the sorting behavior</param>
        private void OnSort_(object obj)
        {
            ListViewSortingBehaviours.ListViewSortTuple tuple = obj as ListViewSortingBehaviours.ListViewSortTuple;
            if (tuple == null)
                return;

            // The direction is stored before the property is chosen, and both feed Sort_.
            m_sortDirection = tuple.SortDirection;

            // The user clicked the locked column header, and we need to sort by locked. However,
            // most of the UI is CamelCased, except locked. Solution here is just to allow
            // the column to bind the the property name instead of writing some sort of
            // full key generation method. This just hardcodes the names of the columns to
            // get the sorting to work out properly
            string columnSortingName = (string)tuple.ColumnObject;
            // The header text is compared with the localized column titles. Any header that
            // matches neither title sorts by IsProtected.
            if (columnSortingName == Localization.GetString("SearchResultColumnTitle"))
            {
                m_sortProperty = "Name";
            }
            else if (columnSortingName == Localization.GetString("SearchResultColumnStartTime"))
            {
                m_sortProperty = "StartTime";
            }
            else
            {
                m_sortProperty = "IsProtected";
            }
            

            Sort_();
        }

        /// <summary>
        /// Sends the selected bookmarks to the export queue
        /// </summary>
        private async void SendToExportQueue_()
        {
            if (NumBookmarksSelected > 0)
            {
                var exportBookmarks = new List<BookmarkProxy>();
                foreach (var selectedBookmark in m_selectedBookmarks)
                {
                    var bookmark = new TimeRange(selectedBookmark.StartTime, selectedBookmark.EndTime);

                    //If less than minimum time, then pad each side by padding value
                    if (bookmark.Duration <= k_minDuration)
                    {
                        bookmark.StartTime = bookmark.StartTime.AddMilliseconds(-k_padMilliSecond);
                        bookmark.EndTime = bookmark.EndTime.AddMilliseconds(k_padMilliSecond);
                    }

                    // The export gets a copy with the padded times; the selected bookmark keeps its own.
                    var exportBookmark = selectedBookmark.Bookmark.Clone();
                    exportBookmark.TimeRange = bookmark;
                    exportBookmarks.Add(new BookmarkProxy(exportBookmark));
                }

                await GuiManager.Instance.ExportManager.ExportQueue.AddBookmarksAsync(exportBookmarks, GuiClr.App.Enums.ExportEntryPoint.BookmarkSearch);
                await GuiManager.Instance.DataTrackingFacade.RecordEvent(WpfBase.Enums.DataTrackingActions.ExportVideoClicked, new List<WpfBase.Enums.DataTrackingTags> { WpfBase.Enums.DataTrackingTags.SearchPanel }, GuiClr.App.Enums.DataTrackingCategories.Export);
            }
        }

        /// <summary>
        /// Sets the timeline highlight according the the state of bookmarks
        /// </summary>
        /// <param name="bookmark">The bookmark to highlight</param>
        /// <param name="bState">True if the bookmark is selected</param>
        /// <param name="bZoomToLocation">True if we zoom to location</param>
        /// <param name="bSetTimeToBookmark">True if we should reset time</param>
        private void SetBookmarkActiveState_(BookmarkProxy bookmark, bool bState, bool bZoomToLocation, bool bSetTimeToBookmark)
        {
            if(ParentViewWindow != null && bookmark != null)
            {
                SetDevicesActiveState_(bookmark.Devices, TrackingType.DeviceReport, bState);

                if (bState)
                {
                    SetTimelineHighlight_(bZoomToLocation);
                }
            }

            // Playback jumps to the bookmark start even without a parent window, as long as the
            // caller asks for it.
            if (bookmark != null && bSetTimeToBookmark)
                Playback.CurrentTime = bookmark.StartTime;
        }

        /// <summary>
        /// Sets the devices active as queried by the various bookmark actions
        /// used throughout the selection update process
        /// </summary>
        /// <param name="devices">The devices to execute the action on</param>
        /// <param name="type">The type of the device tracking</param>
        /// <param name="bState">The state to set the devices to</param>
        private void SetDevicesActiveState_(IEnumerable<DeviceGid> devices, TrackingType type, bool bState)
        {
            // Callers must ensure ParentViewWindow is not null, since it is dereferenced without a
            // check.
            ActiveObjectTracker trackerRef = ParentViewWindow.ActiveObjectTracker;
            trackerRef.BeginUpdate();

            foreach (DeviceGid device in devices)
            {
                trackerRef.SetActive(device, type, bState);
            }

            trackerRef.EndUpdate();
        }

        /// <summary>
        /// Uses the set sort direction and property to sort the
        /// bookmarks in the observable map
        /// </summary>
        private void Sort_()
        {
            // Sorting goes through the default collection view of the map, so it applies to every
            // control bound to that view. It replaces any earlier sort description.
            ICollectionView view = CollectionViewSource.GetDefaultView(m_bookmarks);
            view.SortDescriptions.Clear();
            SortDescription description = new SortDescription(m_sortProperty, m_sortDirection);
            view.SortDescriptions.Add(description);

            view.Refresh();
        }
        #endregion

    }
}
