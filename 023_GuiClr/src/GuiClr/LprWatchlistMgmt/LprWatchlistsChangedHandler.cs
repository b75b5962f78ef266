using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.LprWatchlistMgmt
{
    /// <summary>
    /// The watch lists added or changed, and the ids of those removed.
    /// </summary>
    public delegate void LprWatchlistsChangedHandler(IEnumerable<LprWatchlist> added, IEnumerable<LprWatchListGid> removed);
}
