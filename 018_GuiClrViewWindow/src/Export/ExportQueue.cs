/*
 * Keeps an observable list of export jobs for the UI, placing new and moved items just before the
 * first item whose status is Done. Most Add methods run on a thread-pool task, check every device
 * involved against the device validator, and either show one permission alert and stop or build an
 * export through the export factory. Inserting the export and showing its alert are done together
 * on the WPF dispatcher when an application exists, and an export tab is created if none exists.
 * The list is disposed and cleared on a qualifying cluster login event and on Dispose.
 */
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.Configs;
using GuiClr.Search;
using GuiClr.Search.Thumbnails;
using GuiClr.ViewWindow.Alerts;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.ViewWindow.Export.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Export
{
    public class ExportQueue : ProxyBase, IExportQueue
    {
        private readonly IDeviceValidator m_deviceValidator;
        private readonly IExportAlertFactory m_exportAlertFactory;
        private readonly IExportFactory m_exportFactory;
        private IAlertManager m_alertManager;
        private GuiManager m_guiManager;


        /// <summary>
        /// Optional dependencies fall back to GuiManager.Instance and default factories. The login
        /// event handler attached here is detached in Dispose.
        /// </summary>
        public ExportQueue(IDeviceValidator deviceValidator, IExportFactory exportFactory = null, IAlertManager alertManager = null, IExportAlertFactory exportAlertFactory = null, GuiManager guiManager = null)
        {
            Exports = new ObservableCollection<IExport>();

            m_alertManager = alertManager ?? GuiManager.Instance.AlertManager;
            m_exportAlertFactory = exportAlertFactory ?? new ExportAlertFactory();
            m_exportFactory = exportFactory ?? new ExportFactory();
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_guiManager.LoginManager.ClusterLoginStateChanged += OnClusterLoginStateChanged_;
            // The validator is required; a null one throws here, after the other fields have
            // already been assigned.
            m_deviceValidator = deviceValidator ?? throw new ArgumentNullException(nameof(deviceValidator));
        }


        public ObservableCollection<IExport> Exports { get; }


        /// <summary>
        /// Returns null for an empty clip set or a rejected device; otherwise returns the export,
        /// which has already been queued and announced.
        /// </summary>
        public async Task<IExport> AddAsync(IEnumerable<ClipInfo> clipInfos, ExportEntryPoint entryPoint = ExportEntryPoint.RightClickMenu, ExportFormats format = ExportFormats.FrameworkAVI)
        {
            // Validation and factory work run off the caller's thread; only the list change and
            // alerts are sent to the dispatcher.
            return await Task.Run(() =>
            {
                if (!clipInfos.Any())
                {
                    return null;
                }

                // One disallowed device on any clip rejects the whole batch with a single alert,
                // and nothing is queued.
                if (clipInfos.Any(clip => clip.Devices.Any(device => !IsCameraAllowed_(device))))
                {
                    FailWithAlert_();
                    return null;
                }

                var export = m_exportFactory.Create(format, clipInfos, entryPoint);

                AddExportAndShowAlert_(export);

                return export;
            });
        }


        public async Task<IExport> AddAsync(List<DeviceGid> devices, DateTime startTime, DateTime endTime, ExportEntryPoint entryPoint = ExportEntryPoint.RightClickMenu, ExportFormats format = ExportFormats.FrameworkAVI)
        {
            return await Task.Run(() =>
            {
                // Only null is rejected; an empty device list goes on to the factory.
                if (devices == null)
                {
                    return null;
                }

                if (devices.Any(device => !IsCameraAllowed_(device)))
                {
                    FailWithAlert_();
                    return null;
                }

                var timeRange = new TimeRange(startTime, endTime);
                var export = m_exportFactory.Create(format, devices, timeRange, entryPoint);

                AddExportAndShowAlert_(export);

                return export;
            });
        }


        /// <summary>
        /// The name is given to the factory and then replaced by a timestamped version of it.
        /// </summary>
        public async Task<IExport> AddWithNameAsync(List<DeviceGid> devices, DateTime startTime, DateTime endTime, string name, ExportEntryPoint entryPoint = ExportEntryPoint.RightClickMenu, ExportFormats format = ExportFormats.FrameworkAVI)
        {
            return await Task.Run(() =>
            {
                if (devices == null)
                {
                    return null;
                }

                if (devices.Any(device => !IsCameraAllowed_(device)))
                {
                    FailWithAlert_();
                    return null;
                }

                var timeRange = new TimeRange(startTime, endTime);
                var export = m_exportFactory.Create(format, devices, timeRange, name, entryPoint);
                export.Name = DefaultNameFactory.CreateNameWithTimeStamp(name);

                AddExportAndShowAlert_(export);

                return export;
            });
        }


        /// <summary>
        /// Items that are not IBookmarkProxy are dropped silently by OfType, so a mixed selection
        /// exports only its bookmarks.
        /// </summary>
        public async Task AddBookmarksAsync(IEnumerable bookmarks, ExportEntryPoint entryPoint = ExportEntryPoint.EventsMenu)
        {
            await Task.Run(() =>
            {
                var precastedBookmarks = bookmarks.OfType<IBookmarkProxy>().ToList();

                if (!precastedBookmarks.Any())
                {
                    return;
                }

                if (precastedBookmarks.Any(item => item.Devices.Any(device => !IsCameraAllowed_(device))))
                {
                    FailWithAlert_();
                    return;
                }

                // The clips are produced lazily, one per bookmark, when the factory enumerates
                // them.
                var preppedClips = CreateClipsFromBookmarks_(precastedBookmarks);
                var export = m_exportFactory.Create(ExportFormats.FrameworkAVI, preppedClips, entryPoint);
                // The list is known to be non-empty here, so index 0 exists; the first bookmark's
                // name names the whole export.
                export.Name = DefaultNameFactory.CreateNameWithTimeStamp(precastedBookmarks[0].Name);

                AddExportAndShowAlert_(export);
            });
        }


        public async Task AddSearchResultItemsAsync(IEnumerable results, ExportEntryPoint entryPoint = ExportEntryPoint.SearchResultsMenu)
        {
            await Task.Run(() =>
            {
                var precastedResults = results.OfType<IResultItem>().ToList();

                if (!precastedResults.Any())
                {
                    return;
                }

                // Each search result carries a single DeviceId, and that is the only device
                // checked for it.
                if (precastedResults.Any(item => !IsCameraAllowed_(item.DeviceId)))
                {
                    FailWithAlert_();
                    return;
                }

                // Only the starring subset of the results is considered for blurring.
                var resultItems = precastedResults.OfType<IStarringResultItem>().ToList();
                var clips = CreateClipsFromSearchResults_(precastedResults);
                var export = m_exportFactory.Create(ExportFormats.FrameworkAVI, clips, entryPoint);

                // Blurring is set only when BlurringHelper finds object ids for these clips and
                // the export offers an AVIFormat. The clips sequence is lazy, so each enumeration
                // builds new ClipInfo objects.
                if (HasItemsToBlur_(clips, resultItems) && export.SupportedFormats.OfType<AVIFormat>().FirstOrDefault() is AVIFormat aviFormat)
                {
                    aviFormat.ExportBlurring.BlurredResults = resultItems;
                }

                AddExportAndShowAlert_(export);
            });
        }


        public async Task AddRecordedSnapshotAsync(DeviceGid deviceGid, DateTime startTime, ImageParams imageParams)
        {
            await Task.Run(() => 
            {
                if (!IsCameraAllowed_(deviceGid))
                {
                    FailWithAlert_();
                    return;
                }

                // A single-device JPEG export starting at startTime, built from the supplied image
                // parameters.
                var export = m_exportFactory.Create(ExportFormats.MultiJPEGFormat, imageParams, false, deviceGid, startTime);

                // When the format is JPEGFormat, its image count is forced to 1 so that one frame
                // is taken.
                if (export.Format is JPEGFormat format)
                {
                    format.ImageCount.Value = 1;
                }

                AddExportAndShowAlert_(export);
            });
        }


        /// <summary>
        /// The export is built by the caller and is queued without a device check; the device name
        /// is passed to the alert factory.
        /// </summary>
        public async Task AddQuickExportAsync(IExport export, string DeviceName)
        {
            await Task.Run(()=>AddExportAndShowAlert_(export, DeviceName));
        }


        /// <summary>
        /// Unlike the Add paths, this does not go through the dispatcher, so it runs on the
        /// caller's thread. Example: [A running, B running, C done] moving A gives [B, C] after
        /// removal, the first Done index is 1, and the result is [B, A, C].
        /// </summary>
        public void MoveExportToDone(IExport export)
        {
            if (export == null)
            {
                return;
            }

            // Removing first means the moved item is never counted as the first Done item.
            Exports.Remove(export);

            if (Exports.Any(exp => exp.Status == ExportItemStatus.Done))
            {
                var indexOfFirstDoneItem = Exports.Select((value, index) => new { value, index }).Where(pair => pair.value.Status == ExportItemStatus.Done).Select(pair => pair.index).First();

                Exports.Insert(indexOfFirstDoneItem, export);
            }
            else
            {
                Exports.Add(export);
            }
        }


        /// <summary>
        /// The export is disposed even if it was not in the list, since the return value of Remove
        /// is ignored.
        /// </summary>
        public void Remove(IExport export)
        {
            if (export == null)
            {
                return;
            }

            Exports.Remove(export);
            export.Dispose();
        }
        

        public void Remove(IEnumerable<IExport> exports)
        {
            foreach (IExport export in exports)
            {
                Remove(export);
            }
        }


        private bool IsCameraAllowed_(DeviceGid deviceGid)
        {
            return m_deviceValidator.ValidateDevice(deviceGid);
        }


        /// <summary>
        /// The padding is read when the sequence is enumerated, not when it is called. Example:
        /// with padding 5, a result spanning 10:00:00–10:00:20 becomes a clip spanning
        /// 09:59:55–10:00:25.
        /// </summary>
        private IEnumerable<ClipInfo> CreateClipsFromSearchResults_(IEnumerable<IResultItem> results)
        {
            var exportTimePaddingSeconds = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.ExportTimePaddingSeconds);
            // Clips come out in StartTime order, whatever order the results arrived in.
            var orderedResults = results.OrderBy(result => result.StartTime);

            foreach (var result in orderedResults)
            {
                var startTime = result.StartTime.AddSeconds(-exportTimePaddingSeconds);
                var endTime = result.EndTime.AddSeconds(exportTimePaddingSeconds);
                var timeRange = new TimeRange(startTime, endTime);
                var clip = new ClipInfo(new List<DeviceGid> { result.DeviceId }, timeRange);

                yield return clip;
            }
        }


        /// <summary>
        /// Unlike search-result clips, each bookmark clip keeps all of the bookmark's devices, its
        /// exact times with no padding, and its name.
        /// </summary>
        private IEnumerable<ClipInfo> CreateClipsFromBookmarks_(IEnumerable<IBookmarkProxy> bookmarks)
        {
            foreach (var bookmark in bookmarks)
            {
                var startTime = bookmark.StartTime;
                var endTime = bookmark.EndTime;
                var name = bookmark.Name;
                var clip = new ClipInfo(bookmark.Devices.ToList(), new TimeRange(startTime, endTime), name);
                yield return clip;
            }
        }


        /// <summary>
        /// The alert title and message are looked up through Localization by key.
        /// </summary>
        private void FailWithAlert_()
        {
            TryShowMessageWithDispatcher_(() =>
            {
                var alertTitle = Localization.GetString("ExportDevicesPermissionErrorAlertTitle");
                var alertMessage = Localization.GetString("ExportDevicesPermissionErrorAlertMessage");
                var alert = m_exportAlertFactory.CreateAlert(alertTitle, alertMessage);
                m_alertManager.ShowAlert(alert);
            });
        }


        /// <summary>
        /// Dispatcher.Invoke is synchronous, so the background task waits until the UI thread has
        /// run the action. With no Application.Current, the action runs inline on the current
        /// thread.
        /// </summary>
        private void TryShowMessageWithDispatcher_(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;

            if (dispatcher != null)
            {
                dispatcher.Invoke(() =>
                {
                    action.Invoke();
                });
            }
            else
            {
                action.Invoke();
            }
        }


        /// <summary>
        /// The insert and the alert run in one dispatcher call, so the collection changes on the UI
        /// thread and the alert follows the insert.
        /// </summary>
        private void AddExportAndShowAlert_(IExport export, string deviceName = null)
        {
            TryShowMessageWithDispatcher_(() =>
            {
                AddExportToQueue_(export);
                ShowExportAlert_(export, deviceName);
            });
        }


        /// <summary>
        /// Example: [X running, Y done, Z done] plus N gives first Done index 1, so the list
        /// becomes [X, N, Y, Z]. With no Done item, N goes to the end.
        /// </summary>
        private void AddExportToQueue_(IExport export)
        {
            if (Exports.Any(exp => exp.Status == ExportItemStatus.Done))
            {
                var indexOfFirstDoneItem = Exports.Select((value, index) => new { value, index }).Where(pair => pair.value.Status == ExportItemStatus.Done).Select(pair => pair.index).First();

                Exports.Insert(indexOfFirstDoneItem, export);
            }
            else
            {
                Exports.Add(export);
            }
        }


        private void ShowExportAlert_(IExport export, string deviceName = null)
        {
            var alert = m_exportAlertFactory.CreateAlert(export, deviceName);
            m_alertManager.ShowAlert(alert);

            // Every queued export triggers the tab check, not only the first one.
            CreateExportTabInBackground_();
        }


        /// <summary>
        /// Each export is disposed through a snapshot copy, and then the list is emptied.
        /// </summary>
        private void ClearExports_()
        {
            foreach (var export in Exports.ToList())
            {
                export.Dispose();
            }

            Exports.Clear();
        }


        private void CreateExportTabInBackground_()
        {
            // A panel is created only when none exists. If there is no view window, the panel is
            // created but not added anywhere.
            if (m_guiManager.ExportManager.ExportTabPanel == null)
            {
                var exportPanel = m_guiManager.ExportManager.CreateExportPanel();
                m_guiManager.ViewWindows.FirstOrDefault()?.AddPanelNoFocus(exportPanel);
            }
        }


        private bool HasItemsToBlur_(IEnumerable<ClipInfo> clips, List<IStarringResultItem> resultItems)
        {
            // Returns false when there are no starring items or no clips, so the blur helper is
            // skipped.
            if(clips == null || !resultItems.Any())
            {
                return false;
            }

            var itemsToBlur = BlurringHelper.GetObjectIds(clips, resultItems);
                     
            return itemsToBlur.Any();
        }


        private void OnClusterLoginStateChanged_(ClusterGid id, bool bIsLoggedIn, ClusterLoginState state, bool bIsLoggedInToAnySite)
        {
            // Exports are cleared only when the event reports a Successful state while no site at
            // all is logged in; every other combination leaves the list as is.
            if (state != ClusterLoginState.Successful
                || bIsLoggedInToAnySite)
            {
                return;
            }

            ClearExports_();
        }


        /// <summary>
        /// Detaches the login handler first so a late event cannot clear exports during teardown,
        /// then disposes the factory and every queued export.
        /// </summary>
        public void Dispose()
        {
            if (m_guiManager?.LoginManager != null)
            {
                m_guiManager.LoginManager.ClusterLoginStateChanged -= OnClusterLoginStateChanged_;
            }    
            
            m_guiManager = null;
            m_alertManager = null;
            m_exportFactory.Dispose();
            ClearExports_();
        }
    }
}
