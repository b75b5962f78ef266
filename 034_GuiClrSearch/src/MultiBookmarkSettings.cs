/*
 * Collects a base name, a description and protected and private flags in a modal dialog, then
 * creates one bookmark per device time range. Show sets up a bookmark controller and subscribes to
 * its commit result before opening the dialog. On OK, CreateBookmarks_ sorts the ranges by start
 * time, pads each side by a configured number of seconds, numbers the names from 1 and submits all
 * bookmarks in one batch. When a successful commit result arrives, OnCommitResult_ requests the
 * private flag for each created bookmark and then releases the controller; a failed commit or
 * privacy request shows an error box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.Bookmarks;
using GuiClr.Controls;
using GuiClr.Configs;
using GuiClr.App.Models.Interfaces;
using System.Timers;
using System.Threading.Tasks;

namespace GuiClr.Search
{
    /// <summary>
    /// Pairs one device with the time span that its bookmark should cover before padding.
    /// </summary>
    public class BookmarkDeviceTimeRange
    {
        public BookmarkDeviceTimeRange(DeviceGid deviceGid, TimeRange timeRange)
        {
            DeviceId = deviceGid;
            TimeRange = timeRange;
        }
        public DeviceGid DeviceId { get; set; }
        public TimeRange TimeRange { get; set; }
    }
    public class MultiBookmarkSettings : Control
    {
        /// <summary>
        /// The other constructor runs first, so the default name is set before the device list is
        /// stored.
        /// </summary>
        public MultiBookmarkSettings(List<BookmarkDeviceTimeRange> devices) : this()
        {
            m_devices = devices;
        }

        public MultiBookmarkSettings()
        {
            BookmarkName = Localization.GetString("BookmarkDefaultNewName");
        }

        public static readonly DependencyProperty BookmarkNameProperty = DependencyProperty.Register(
            "BookmarkName",
            typeof(string),
            typeof(MultiBookmarkSettings),
            new PropertyMetadata(String.Empty));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            "Description",
            typeof(string),
            typeof(MultiBookmarkSettings),
            new PropertyMetadata(String.Empty));

        public static readonly DependencyProperty IsProtectedProperty = DependencyProperty.Register(
            "IsProtected",
            typeof(bool),
            typeof(MultiBookmarkSettings),
            new PropertyMetadata(false));

        public static readonly DependencyProperty IsPrivateProperty = DependencyProperty.Register(
            "IsPrivate",
            typeof(bool),
            typeof(MultiBookmarkSettings),
            new PropertyMetadata(false));

        public string BookmarkName
        {
            get { return (string)GetValue(BookmarkNameProperty); }
            set { SetValue(BookmarkNameProperty, value); }
        }
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public bool IsProtected
        {
            get { return (bool)GetValue(IsProtectedProperty); }
            set { SetValue(IsProtectedProperty, value); }
        }

        public bool IsPrivate
        {
            get { return (bool)GetValue(IsPrivateProperty); }
            set { SetValue(IsPrivateProperty, value); }
        }

        /// <summary>
        /// The controller and its CommitResult handler are created before the dialog opens, so
        /// OnCommitResult_ can use m_bookmarkVC; on any result other than OK nothing is submitted.
        /// </summary>
        public async Task Show()
        {
            var bookmarkVCFactory = new BookmarkVCAdapterFactory();

            m_bookmarkVC = bookmarkVCFactory.CreateBookmarkControllerAdapter();
            m_bookmarkVC.CommitResult += OnCommitResult_;

            if (DialogManager.ShowModalMessageBox(
                this, 
                Localization.GetString("BookmarkMultiBookmarkSettingsTitle"),
                DialogManager.Buttons.OkCancel) == true)
            {
                await CreateBookmarks_();
            }

        }

        /// <summary>
        /// Builds each name from the base name and a 1-based index, e.g. base "Lobby" with three
        /// devices gives "Lobby-1", "Lobby-2" and "Lobby-3".
        /// </summary>
        private const string k_bookmarkFormat = "{0}-{1}";

        private async Task CreateBookmarks_()
        {

            // With no device list nothing is built or submitted, and m_bIsCommitted stays false.
            if (m_devices==null)
                return;

            int i = 0;
            // OrderBy with ToList yields a new sorted list, so the caller's list keeps its order,
            // and the index suffixes follow start times; i is pre-incremented, so numbering starts
            // at 1.
            m_devices = m_devices.OrderBy(c => c.TimeRange.StartTime).ToList();
            foreach (var device in m_devices)
            {
                DeviceGid deviceId = device.DeviceId;
                var devTime = device.TimeRange;
                // Each bookmark covers only its own device, in that device's cluster, widened on
                // both sides; e.g. with 5 s padding, 10:00:00–10:00:30 becomes 09:59:55–10:00:35.
                var bookmark = new Bookmark(deviceId.ToClusterGid,
                    devTime.StartTime.AddSeconds(-k_bookmarkPaddingSec),
                    devTime.EndTime.AddSeconds(k_bookmarkPaddingSec),
                    new List<DeviceGid> {deviceId}
                    );                
                bookmark.Name = string.Format(k_bookmarkFormat, BookmarkName, ++i);
                bookmark.IsProtected = IsProtected;
                bookmark.Description = Description;
                // m_bookmarks is also the list OnCommitResult_ walks to set the private flag on
                // each bookmark.
                m_bookmarks.Add(bookmark);
            }

            // All bookmarks go in one batch call; the outcome is delivered separately through the
            // CommitResult event to OnCommitResult_.
            await m_bookmarkVC.BatchAddBookmarks(m_bookmarks);
            // Set only after the awaited batch call returns; combined with a null controller it
            // makes OnCommitResult_ return at once.
            m_bIsCommitted = true;

        }

        private void OnCommitResult_(Error error)
        {
            // Returns early only when the batch has completed and a previous successful result has
            // already released the controller.
            if (m_bIsCommitted && m_bookmarkVC == null)
                return;
            // A failed commit shows one error box and detaches the handler; no privacy requests
            // are made.
            if (ErrorUtil.IsSuccess(error) == false)
            {
                DialogManager.ShowModalMessageBox(
                        Localization.GetString("BookmarkSaveError"),
                        null,
                        DialogManager.Buttons.OK,
                        DialogManager.Icon.Error);
                m_bookmarkVC.CommitResult -= OnCommitResult_;
                return;
            }
            // Every SetPrivate call gets the same privilege set, with Create granted, together
            // with the IsPrivate flag; each result comes back through OnSetPrivateResult_.
            VmsGroupPrivileges group = new VmsGroupPrivileges();
            group.Set(VmsGroupPrivilege.Create, true);
            foreach (var bm in m_bookmarks)
            {
                ((GuiManager)GuiManager.Instance).PermissionsManager.SetPrivate(bm.Id, IsPrivate, group, OnSetPrivateResult_);
            }

            // Detach, dispose and then clear the field, in that order, so the handler can no
            // longer be called through this controller and the null check in this method applies.
            m_bookmarkVC.CommitResult -= OnCommitResult_;
            m_bookmarkVC.Dispose();
            m_bookmarkVC = null;
        }

        /// <summary>
        /// Reports failures only, with one error box per failed privacy request; success needs no
        /// action.
        /// </summary>
        private void OnSetPrivateResult_(Error error)
        {
            if(ErrorUtil.IsFailure(error))
            {
                DialogManager.ShowModalMessageBox(
                            Localization.GetString("BookmarkSaveError"),
                            null,
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                return;
            }
        }

        private List<IBookmark> m_bookmarks = new List<IBookmark>();
        private bool m_bIsCommitted = false;
        private List<BookmarkDeviceTimeRange> m_devices;
        /// <summary>
        /// Read as an integer config value when each instance is created and stored as float; the
        /// same value is used as seconds of padding before and after each range.
        /// </summary>
        private readonly float k_bookmarkPaddingSec = ((GuiManager)GuiManager.Instance).ConfigItemManager.GetIntConfigItem(ConfigItemNames.BookmarkTimePaddingSeconds);
        private App.Bookmarks.IBookmarkController m_bookmarkVC;
    }
}
