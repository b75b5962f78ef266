/*
 * Defines the actions offered on search results and bookmarks: adding, editing and exporting
 * bookmarks, exporting video or a result file, and refining a search in a new pixel search panel.
 * Most derive from ResultCommand, which stores a device or bookmark id, a time range and the
 * owning tab panel, and sets the shared arrow image; each subclass then acts on that stored state
 * in Execute_. The bookmark CSV export and refine commands instead wrap static async methods in
 * delegate commands, capturing their arguments in lambdas. Where a command takes one device or a
 * list, the single-device constructor builds a one-element list and forwards to the list form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.App.Enums;
using GuiClr.ImagePanel;
using GuiClr.Res;
using EagleClr;
using System.Threading.Tasks;
using GuiClr.Commands;
using EagleCs;
using System.IO;
using System.Linq;
using GuiClr.Controls;
using Eagle;
using System.Text;
using System.ComponentModel;
using GuiClr.Bookmarks;
using DateTime = System.DateTime;

using Enums = GuiClr.App.Enums;
using String = System.String;
using StringBuilder = System.Text.StringBuilder;
using Exception = System.Exception;

namespace GuiClr.Search
{
    /// <summary>
    /// Base for result actions. The fields are protected so subclasses can read them when they
    /// execute, and the export command overwrites the time range.
    /// </summary>
    public class ResultCommand: Command
    {
        protected Gid m_gid;
        protected DateTime m_startTime;
        protected DateTime m_endTime;
        protected TabPanel m_panel;

        /// <summary>
        /// Loaded once for the class and shared by every instance. Subclasses that declare their
        /// own m_imageSource hide this one.
        /// </summary>
        static protected ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");

        public ResultCommand(Gid gid, DateTime startTime, DateTime endTime, TabPanel parentPanel)
        {
            m_gid = gid;
            m_startTime = startTime;
            m_endTime = endTime;
            m_panel = parentPanel;

            Image = m_imageSource;
        }

        /// <summary>
        /// Starts as the id passed to the constructor, which the list-based subclasses take from
        /// the first device. It can be replaced later through the setter.
        /// </summary>
        public Gid Gid
        {
            get { return m_gid; }
            set { m_gid = value; }
        }
    }

    public class ResultCommandAddBookmark : ResultCommand
    {
        TabPanel m_tabPanel;
        IEnumerable<DeviceGid> m_devices;
        /// <summary>
        /// Wraps the single device in a one-element list so both constructors share the list path.
        /// </summary>
        public ResultCommandAddBookmark(DeviceGid deviceId, DateTime startTime, DateTime endTime, TabPanel parentPanel) : this(new List<DeviceGid>() { deviceId }, startTime, endTime, parentPanel)
        {            
        }

        /// <summary>
        /// The base Gid is the first device, or the default value when the list is empty. The whole
        /// list is kept for the bookmark itself.
        /// </summary>
        public ResultCommandAddBookmark(IEnumerable<DeviceGid> devices, DateTime startTime, DateTime endTime, TabPanel parentPanel) : base(devices.FirstOrDefault(), startTime, endTime, parentPanel)
        {
            m_devices = devices;
            m_tabPanel = parentPanel;
            Text = Localization.GetString("SearchResultActionAddBookmarkText");
        }

        override protected void Execute_()
        {
            // Does nothing without a panel that has playback, because the bookmark is created
            // through that playback over the stored time range and all devices.
            if(m_tabPanel != null && m_tabPanel.HasPlayback)
                m_tabPanel.Playback.AddBookmark(new TimeRange(m_startTime, m_endTime), m_devices);
        }
    }

    public class ResultCommandEditBookmark : ResultCommand
    {
        static protected ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");
        BookmarkGid m_bookmarkId;
        TabPanel m_tabPanel;

        /// <summary>
        /// The bookmark id also goes to the base as its Gid. This class's own image is assigned
        /// after the base constructor sets the shared one, so it replaces it.
        /// </summary>
        public ResultCommandEditBookmark(BookmarkGid id, DateTime startTime, DateTime endTime, TabPanel parentPanel) : base(id, startTime, endTime, parentPanel)
        {
            m_bookmarkId = id;
            m_tabPanel = parentPanel;
            Text = Localization.GetString("SearchResultActionEditBookmarkText");
            Image = m_imageSource;
        }

        override protected void Execute_()
        {
            // Only the id is passed, so the stored time range plays no part in editing.
            if (m_tabPanel != null && m_tabPanel.HasPlayback)
                m_tabPanel.Playback.EditBookmark(m_bookmarkId);
        }
    }

    public class ResultCommandExport : ResultCommand
    {
        /// <summary>
        /// Ranges shorter than this are widened to exactly this length before export.
        /// </summary>
        private readonly TimeSpan k_minimumDuration = new TimeSpan(0, 0, 0, 1);
        private IEnumerable<DeviceGid> m_deviceGids;

        public ResultCommandExport(DeviceGid deviceId, DateTime startTime, DateTime endTime, TabPanel parentPanel) : this(new List<DeviceGid>() { deviceId }, startTime, endTime, parentPanel)
        {
        }

        public ResultCommandExport(IEnumerable<DeviceGid> deviceIds, DateTime startTime, DateTime endTime, TabPanel parentPanel) : base(deviceIds.FirstOrDefault(), startTime, endTime, parentPanel)
        {
            m_deviceGids = deviceIds;
            Text = Localization.GetString("SearchResultActionExportText");
        }

        override protected void Execute_()
        {
            var duration = m_endTime.Subtract(m_startTime);
            // Example: a 400 ms event gives additionalTime 200 ms, so center is start plus 200 ms
            // and the range becomes center minus 500 ms to center plus 500 ms, one second in all.
            // The fields are overwritten, so a later run sees a one-second range and does not
            // widen again.
            if (duration < k_minimumDuration)
            {
                //add time before and after event
                var additionalTime = new TimeSpan(0, 0, 0, 0, duration.Milliseconds / 2);
                var center = m_startTime.Add(additionalTime);
                m_startTime = center.Subtract(new TimeSpan(0, 0, 0, 0, 500));
                m_endTime = center.Add(new TimeSpan(0, 0, 0, 0, 500));
            }

            // Copied so that reordering leaves the stored device sequence untouched.
            List<DeviceGid> devices = new List<DeviceGid>(m_deviceGids);
            // Gid starts as the first listed device but can be changed through its setter. When it
            // is in the list, Remove takes its first occurrence and Insert puts it at index 0,
            // leaving the other devices in their order.
            if (Gid != null && Gid is DeviceGid)
            {
                // reorder so the gid that was double clicked is first
                DeviceGid gid = (DeviceGid)Gid;
                if (devices.Contains(gid))
                {
                    devices.Remove(gid);
                    devices.Insert(0, gid);
                }
            }

            // Queues a video export of all devices over the possibly widened range. The task from
            // AddAsync is not awaited, so Execute_ returns once the request has been made.
            GuiManager.Instance.ExportManager.ExportQueue.AddAsync(devices, m_startTime, m_endTime, ExportEntryPoint.Other, ExportFormats.Video);
        }
    }

    public class ResultCommandExportBookmark : AwaitableDelegateCommand, GuiClr.WpfBase.IViewCommand
    {
        /// <summary>
        /// The lambda captures the controller, so every run exports from that same controller.
        /// Whether the command can run is left to the supplied canExecuteMethod.
        /// </summary>
        public ResultCommandExportBookmark(GuiClr.App.Bookmarks.IBookmarkController bookmarkVC, Func<bool> canExecuteMethod) : base(() => Execute_(bookmarkVC), canExecuteMethod)
        {
            Text = Localization.GetString("SearchExportToCsvText");
            Image = m_imageSource;
        }

        /// <summary>
        /// Writes every bookmark from the controller given to this command to a CSV file.
        /// </summary>
        static async Task Execute_(GuiClr.App.Bookmarks.IBookmarkController bookmarkVC)
        {
            if (bookmarkVC != null)
            {
                var catalog = GuiManager.Instance.SystemCatalog;

                System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
                fileDialog.Filter = "CSV File|*.csv|Text File|*.txt";
                fileDialog.ShowDialog();

                StringBuilder builder = new StringBuilder();

                // An empty file name, as after cancelling the dialog, skips both building the rows
                // and writing the file.
                if (fileDialog.FileName != "")
                {
                    // There are thirteen header columns. Each row's date format contains a comma,
                    // so every start, end and creation timestamp fills two columns, which keeps
                    // rows aligned with this header.
                    string strHeader = "";
                    strHeader += Localization.GetString("SearchResultColumnType");
                    strHeader += "," + Localization.GetString("SearchResultColumnName");
                    strHeader += "," + Localization.GetString("SearchResultColumnCluster");
                    strHeader += "," + Localization.GetString("SearchResultColumnDevices");
                    strHeader += "," + Localization.GetString("SearchResultColumnStartDate");
                    strHeader += "," + Localization.GetString("SearchResultColumnStartTime");
                    strHeader += "," + Localization.GetString("SearchResultColumnEndDate");
                    strHeader += "," + Localization.GetString("SearchResultColumnEndTime");
                    strHeader += "," + Localization.GetString("SearchResultColumnDuration");
                    strHeader += "," + Localization.GetString("SearchResultColumnCreatedBy");
                    strHeader += "," + Localization.GetString("SearchResultColumnDescription");
                    strHeader += "," + Localization.GetString("SearchResultColumnCreatedOnDate");
                    strHeader += "," + Localization.GetString("SearchResultColumnCreatedOnTime");
                    builder.AppendLine(strHeader);

                    var bookmarks = await bookmarkVC.GetBookmarks("");
                    foreach (var bookmark in bookmarks)
                    {
                        string str = "";
                        string dateJointFormat = "yyyy-MM-dd,HH:mm:ss";

                        ClusterInfo cluster = catalog.GetCluster(bookmark.Id.ToClusterGid);
                        string strCluster = cluster == null ? "" : cluster.Name;

                        string strDevices = String.Empty;
                        foreach (DeviceGid deviceGid in bookmark.Devices)
                        {
                            IEntityInfo entity = catalog.GetEntity(deviceGid);
                            if (entity != null && !string.IsNullOrEmpty(entity.Name))
                            {
                                // Device names are joined with newlines inside one quoted cell, so
                                // a bookmark with several devices produces a multi-line cell.
                                // Devices with no catalog entry or no name are skipped.
                                strDevices += (entity.Name + "\n");
                            }
                        }

                        str += Localization.GetString("SearchResultEventTypeBookmark");
                        // Quotes in the name and description are doubled, which is how CSV escapes
                        // a quote inside a quoted field.
                        str += ",\"" + (bookmark.Name ?? "").Replace("\"", "\"\"") + "\"";
                        str += ",\"" + strCluster + "\"";
                        str += ",\"" + strDevices + "\"";
                        str += "," + bookmark.StartTime.ToLocalTime().ToString(dateJointFormat);
                        str += "," + bookmark.EndTime.ToLocalTime().ToString(dateJointFormat);
                        str += ",\"" + CreateDurationString_(bookmark.Duration) + "\"";
                        str += ",\"" + bookmark.UserName + "\"";
                        str += ",\"" + (bookmark.Description ?? "").Replace("\"", "\"\"") + "\"";
                        str += "," + bookmark.CreationTime.ToLocalTime().ToString(dateJointFormat);

                        builder.AppendLine(str);
                    }

                    // Any failure while opening or writing the file is reported in a warning box
                    // naming the file, not thrown.
                    try
                    {
                        using (StreamWriter outfile = new StreamWriter(fileDialog.FileName))
                        {
                            outfile.Write(builder.ToString());
                        }
                    }
                    catch (Exception)
                    {
                        string strMessage = Localization.GetString("ExportWriteFailed") % fileDialog.FileName;
                        DialogManager.ShowModalMessageBox(strMessage,
                            Localization.GetString("MainWindowTitle"),
                            DialogManager.Buttons.Ok,
                            DialogManager.Icon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Built from the Hours, Minutes and Seconds components, omitting zero hours or minutes.
        /// For example, 1 h 0 min 5 s gives "1h 5s" and 90 s gives "1m 30s".
        /// </summary>
        static string CreateDurationString_(TimeSpan timeSpan)
        {
            string str = "";
            if (timeSpan.Hours > 0)
            {
                str += timeSpan.Hours + "h ";
            }
            if (timeSpan.Minutes > 0)
            {
                str += timeSpan.Minutes + "m ";
            }
            str += timeSpan.Seconds + "s";

            return str;
        }

        /// <summary>
        /// Static fields are initialized before any instance constructor runs, so the constructor
        /// above already sees this image.
        /// </summary>
        static protected ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");
    }


    public class ResultCommandExportFile : Command
    {
        ISearchResult m_result;
        ISearchVC m_searchVC;

        public ResultCommandExportFile(ISearchResult result, TabPanel parentPanel, ISearchVC searchVC)
        {
            m_result = result;
            m_searchVC = searchVC;
            Text = Localization.GetString("SearchExportToCsvText");
            Image = m_imageSource;
        }

        override protected void Execute_()
        {
            var fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.OverwritePrompt = true;
            try
            {
                // A failure while building the filter is ignored, leaving the dialog with its
                // default filter.
                fileDialog.Filter = FilterBuilder.Build(FileFilter.Csv, FileFilter.Text, FileFilter.All);
            }
            catch (Exception) { }
            
            // Only an OK result passes the chosen path to the search view controller, which writes
            // the export.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_searchVC.ExportResults(fileDialog.FileName);
            }
        }

        static protected ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");
    }


    public class ResultCommandRefine : AwaitableResultCommand
    {
        /// <summary>
        /// canExecute always returns true. The device, range and panel are captured in the execute
        /// lambda and also passed to the base.
        /// </summary>
        public ResultCommandRefine(DeviceGid deviceId, DateTime startTime, DateTime endTime, TabPanel parentPanel) : base(() => Execute_(deviceId, startTime, endTime, parentPanel), () => { return true; }, deviceId, startTime, endTime, parentPanel)
        {
            Text = Localization.GetString("SearchResultActionRefineText");
        }

        static async Task Execute_(DeviceGid deviceId, DateTime startTime, DateTime endTime, TabPanel parentPanel)
        {
            // If the created panel is not a PixelSearchPanel, the cast yields null and nothing is
            // opened.
            var searchObject = await GuiManager.Instance.CreateSearchPanel(Enums.SearchMode.Pixel) as PixelSearchPanel;
            if (searchObject != null)
            {
                searchObject.CheckedObjects.Add(deviceId);
                GuiManager.Instance.SelectionManager.Select(deviceId);
                // The result's range becomes the playback selection, so the refined search starts
                // from that span.
                searchObject.Playback.Selection = new TimeRange(startTime, endTime);
                parentPanel.ParentViewWindow.AddPanelWithFocus(searchObject);
            }
        }
    }
}
