using System;

using GuiClr.App;

namespace GuiClr.Search
{
	/// <summary>
	/// One snapshot of an appearance search result: its image kind, region and time.
	/// </summary>
	public class AppearanceSearchSnapshotInfo
	{
		public AppearanceSearchSnapshotInfo(AppearanceSearchImageType type, IRoiGeometry roi, DateTime timestamp)
		{
			Type = type;
			Roi = roi;
			Timestamp = timestamp;
		}

		public AppearanceSearchImageType Type { get; }
		public IRoiGeometry Roi { get; }
		public DateTime Timestamp { get; }
	}
}
