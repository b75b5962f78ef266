/*
 * Base contract for search providers: searching state, a result view, checked thumbnails, and
 * device and time bounds. Callers set DeviceGids, StartTime and EndTime and start or cancel a
 * search. They can regroup results, remove groups by id and delete checked results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search.SearchProviders
{
    public interface ISearchProvider : IDisposable
    {
        bool IsSearching { get; }
        ICollectionView Results { get; }
        IList<IResultItem> CheckedThumbnails { get; }

        void DeleteCheckedResults();
        /// <summary>
        /// Receives starred-item changes as separate added and removed sets.
        /// </summary>
        Task StarredThumbnailsChanged(
            IEnumerable<IStarringResultItem> addedItems, IEnumerable<IStarringResultItem> removedItems);
        Task ResetSearch();

        List<Gid> DeviceGids { get; set; }

        DateTime EndTime { get; set; }

        DateTime StartTime { get; set; }

        IEnumerable<IResultItem> ReferenceResults { get; }

        Task StartSearch();

        void CancelSearch();

        void ChangeGroupingType(SearchGroupingType groupingType);

        bool RemoveGroupWithId(object id);

        bool CanRemoveGroupWithId(object id);

        /// <summary>
        /// Loads a reference image for a device, time and region, and returns it as a result item.
        /// </summary>
        Task<IBaseResultItem> LoadReferenceImage(
            DeviceGid sourceDevice,
            DateTime objectTime,
            IRoiGeometry roi);

        ISearchParameters GetCurrentSearchParameters();
        bool UserConfirmedAction();
        bool CanUnstarLastResult();

    }
}
