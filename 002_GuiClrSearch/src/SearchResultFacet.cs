/*
 * Describes a snapshot search result for one object on a device: the snapshot time, object id and
 * snapshot region, all set once in the constructor. It reports an empty EventName, and its
 * disposal has no local resources before deferring to the base.
 */
using System;
using System.Windows;
using GuiClr;

namespace GuiClr.Search
{
    public class SearchResultFacet : SearchResult
    {
        DateTime m_snapshotTime;
        uint m_objectId;
        Rect m_snapshotRoi;

        public SearchResultFacet(App.DeviceGid pDevice, DateTime startTime, DateTime endTime,
            DateTime snapshotTime, uint objectId, Rect snapshotRoi)
            : base(pDevice, startTime, endTime)
        {
            m_snapshotTime = snapshotTime;
            m_objectId = objectId;
            m_snapshotRoi = snapshotRoi;
        }
        
        public override SearchResultType Type { get { return SearchResultType.facet; } }

        public DateTime SnapshotTime { get { return m_snapshotTime; } }
        public uint ObjectId { get { return m_objectId; } }
        /// <summary>
        /// Facets carry no event name, so an empty string is returned rather than null.
        /// </summary>
        public override string EventName { get { return ""; } }
        public Rect SnapshotRoi { get { return m_snapshotRoi; } }

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            // When not disposing, only base cleanup runs and the empty local step is skipped.
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            try
            {
                Dispose_();
            }
            finally
            {
                // dispose base items
                base.Dispose(true);
            }
        }

        void Dispose_()
        {
        }
        #endregion IDispose
    }
}
