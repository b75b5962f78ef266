/*
 * Search result for a facet hit: the base device and time range, plus an event name, the snapshot
 * time, the object id and the snapshot region.
 */
using System;

using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultFacet : SearchResult
    {
        #region Constructors

		/// <summary>
		/// eventName comes right after the device and ahead of the time range, unlike most result
		/// constructors here.
		/// </summary>
		public SearchResultFacet(
			DeviceGid device,
			String eventName,
            DateTime startTime,
            DateTime endTime,
            DateTime snapshotTime,
            UInt32 objectId,
            IRoiGeometry snapshotRoi
        )
            : base(device, startTime, endTime)
        {
            EventName = eventName;
			SnapshotTime = snapshotTime;
			ObjectId = objectId;
			SnapshotRoi = snapshotRoi;
        }

        #endregion

        #region SearchResult Members

        public override SearchResultType Type { get { return SearchResultType.Facet; } }
        public override string EventName { get; }

        public virtual DateTime SnapshotTime { get; }
        public virtual UInt32 ObjectId { get; }
        public virtual IRoiGeometry SnapshotRoi { get; }

		#endregion

    }
}
