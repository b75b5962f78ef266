/*
 * Extends IGuiManagerBase with the active window, the shared managers and caches, and factories
 * for search, setup and view panels and appearance search tasks. Only CreateSearchPanel is
 * asynchronous. CreateAppearanceSearchTask and ShowAppearanceSearchOptions take the same source
 * description: mode, device, timestamp, source id, object time and region. The task also takes
 * target devices and a time range type. AddBookmark records a time range over devices in one
 * cluster.
 */
using EagleCs;
using GuiClr.App.DataTracking;
using GuiClr.App.Enums;
using GuiClr.App.Tranquility;
using GuiClr.App.Theme;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using GuiClr.App.Search;

namespace GuiClr.App
{
    public interface IGuiManager : IGuiManagerBase
    {
        IViewWindow ActiveWindow { get; }

        ITqSystemCache TqSystemCache { get; }
        ILoginManager LoginManager { get; }
        ISelectionManager SelectionManager { get; }
        IAccessControlManager AccessControlManager { get; }
        IThemeManager ThemeManager { get; }
        IFaceWatchListManager FaceWatchListManager { get; }
        IDataTrackingFacade DataTrackingFacade { get; }
        bool BookmarkHasInstance { get; }
        Task<ITabPanel> CreateSearchPanel(SearchMode mode);
        TabPanel CreateSetupPanel();
        IViewPanel CreateViewPanel();
        IAppearanceSearchTask CreateAppearanceSearchTask(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime timestamp, uint sourceId, DateTime objectTime, IRoiGeometry roi, IEnumerable<Gid> targetDevices, SearchTimeRangeType rangeType);
        ISearchOptions ShowAppearanceSearchOptions(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime timestamp, uint sourceId, DateTime objectTime, IRoiGeometry roi);
        void AddBookmark(ClusterGid clusterGid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices);
    }
}
