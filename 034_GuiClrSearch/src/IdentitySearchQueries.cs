/*
 * Runs one identity search over a set of door events. It first maps each door to the linked
 * devices the user may preview. It then builds one query per door event through the factory and
 * runs them all in parallel on the thread pool. The results of every query are merged into one
 * list. A single cancellation source is kept per search, either supplied by the caller or created,
 * so that Cancel and Dispose can stop the running queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.Search
{
    public class IdentitySearchQueries : IIdentitySearchQueries, IDisposable
    {
        private Dictionary<AccessControlGid, List<DeviceGid>> m_cache;
        private List<IIdentitySearchQuery> m_searchQueries;
        private ISystemCatalog m_systemCatalog;
        private CancellationTokenSource m_cancellationTokenSource;
        private readonly IIdentitySearchQueryFactory m_searchQueryFactory;
        private IPermissionsManager m_permissionManager;

        public IdentitySearchQueries() : this(GuiManager.Instance.SystemCatalog, GuiManager.Instance.PermissionsManager, new IdentitySearchQueryFactory())
        {
        }

        public IdentitySearchQueries(ISystemCatalog systemCatalog, IPermissionsManager permissionsManager, IIdentitySearchQueryFactory searchQueryFactory)
        {
            m_systemCatalog = systemCatalog;
            m_permissionManager = permissionsManager;
            m_searchQueryFactory = searchQueryFactory;
        }

        public async Task<List<ISearchResultDoorEvent>> Search(IList<IDoorEventInfo> toList, CancellationTokenSource cancellationTokenSource = null)
        {
            // The cache must be filled before the queries are built, since CreateSearchQueries_
            // reads each door's cameras from it. ToList then forces the lazy iterator to run at
            // once, while this cache is current.
            PopulateCache_(toList);

            m_searchQueries = CreateSearchQueries_(toList).ToList();

            m_cancellationTokenSource = cancellationTokenSource ?? new CancellationTokenSource();

            var searchResults = new List<ISearchResultDoorEvent>();
            var tasks = new List<Task<IEnumerable<ISearchResultDoorEvent>>>();
            foreach (var searchQuery in m_searchQueries)
            {                
                tasks.Add(Task.Run(() =>
                {
                    return searchQuery.Search(m_cancellationTokenSource.Token);
                }));
            }

            try
            {
                // If a TaskCanceledException surfaces here, nothing has been added yet, so the
                // method returns an empty list instead of throwing.
                var resultLists = await Task.WhenAll(tasks);

                foreach (var resultList in resultLists)
                {
                    searchResults.AddRange(resultList.ToList());
                }
            }
            catch(TaskCanceledException)
            {
                ms_logger.Debug("Cancelled Identity Search");
            }
            
            return searchResults;
        }

        public void Cancel()
        {
            m_cancellationTokenSource?.Cancel();
        }

        private void PopulateCache_(IEnumerable<IDoorEventInfo> doorEventInfos)
        {
            m_cache = new Dictionary<AccessControlGid, List<DeviceGid>>();

            foreach (var info in doorEventInfos)
            {
                var devices = m_systemCatalog.GetLinksWithSource(new LinkKey(info.DoorId, LinkType.AccessControlDoor)).Where(item => m_permissionManager.IsAllowed(Privilege.Preview, item.Target)).Select(a => a.Target).OfType<DeviceGid>();

                // A door that appears in several events is looked up only once. Because the device
                // query is lazy, it is evaluated only for the door's first occurrence.
                if (!m_cache.ContainsKey(info.DoorId))
                {
                    m_cache.Add(info.DoorId, devices.ToList());
                }
            }
        }

        private IEnumerable<IIdentitySearchQuery> CreateSearchQueries_(IEnumerable<IDoorEventInfo> doorEventInfos)
        {
            foreach (var info in doorEventInfos)
            {
                // PopulateCache_ added every door id in this list, so in the normal call order the
                // lookup finds an entry.
                m_cache.TryGetValue(info.DoorId, out var cameras);
                yield return m_searchQueryFactory.CreateIdentitySearchQuery(info, cameras, m_permissionManager);
            }
        }

        public void Dispose()
        {
            m_cache = null;
            m_searchQueries = null;
            m_systemCatalog = null;

            // Cancels and disposes the current source even when the caller of Search supplied it.
            m_cancellationTokenSource?.Cancel();
            m_cancellationTokenSource?.Dispose();
        }

        private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger("Guiclr.Search");
    }
}
