using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.Directory;

namespace GuiClr.Setup
{
    /// <summary>
    /// The match confidences a face watch list of one site offers its entries (every level but
    /// Unknown); the watch-list panel makes one and hands it to each list and face enrollment.
    /// </summary>
    public class WatchListConfidenceOptions
    {
        public WatchListConfidenceOptions(ClusterGid clusterGid, ISystemCatalog catalog)
        {
            ClusterGid = clusterGid;
            Options = Enum.GetValues(typeof(AppearanceWatchConfidence)).Cast<AppearanceWatchConfidence>()
                .Where(c => c != AppearanceWatchConfidence.Unknown).ToList();
        }

        public ClusterGid ClusterGid { get; }

        public IReadOnlyList<AppearanceWatchConfidence> Options { get; }
    }
}
