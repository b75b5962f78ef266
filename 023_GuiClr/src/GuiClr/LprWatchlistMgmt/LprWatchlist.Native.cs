using System;
using System.Runtime.InteropServices;

using GuiClr.App;

namespace GuiClr.LprWatchlistMgmt
{
    public partial class LprWatchlist
    {
        /// <summary>
        /// The native watch list as the engine lays it out plainly: the 16-byte id, then the name
        /// and the description as zero-terminated UTF-16 strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Watchlist_t
        {
            public Guid id;
            public IntPtr name;
            public IntPtr description;
        }

        private unsafe void CopyFrom_(NativeLayouts.NativeBlockFive* pWatchlist)
        {
            Watchlist_t* p = (Watchlist_t*)pWatchlist;
            m_watchlistId = (LprWatchListGid)GidProtoConvert.Create(GidType.LprWatchList, p->id);
            m_watchlistName = Marshal.PtrToStringUni(p->name);
            m_description = Marshal.PtrToStringUni(p->description);
        }
    }
}
