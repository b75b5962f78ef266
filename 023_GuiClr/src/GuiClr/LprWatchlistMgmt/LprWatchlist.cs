/*
 * Managed watch list record built from a native block, with its id read-only and its name and
 * description open for editing.
 */
using GuiClr.App;

namespace GuiClr.LprWatchlistMgmt
{
    /// <summary>
    /// list object class
    /// </summary>
    public partial class LprWatchlist
    {
        public unsafe LprWatchlist(NativeLayouts.NativeBlockFive* pWatchlist)
        {
            // Fills the fields through CopyFrom_; WatchlistId has no setter, so the id can change
            // only inside this class.
            CopyFrom_(pWatchlist);
        }
        public LprWatchListGid WatchlistId
        {
            get { return m_watchlistId; }
        }

        public string WatchlistName
        {
            get { return m_watchlistName; }
            set { m_watchlistName = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        private LprWatchListGid m_watchlistId;

        private string m_watchlistName;
        private string m_description;
    }
}
