using System;

using GuiClr.App;

namespace GuiClr.Search
{
	/// <summary>
	/// One snapshot of an appearance search result: its image kind, region and time.
	/// </summary>
	public class AppearanceSearchSnapshotInfo
	{
		public AppearanceSearchSnapshotInfo(AppearanceSearchImageType type, IRoiGeometry roi, DateTime timestamp, string description = null)
		{
			Type = type;
			Roi = roi;
			Timestamp = timestamp;
			Description = description;
		}

		public AppearanceSearchImageType Type { get; }
		public IRoiGeometry Roi { get; }
		public DateTime Timestamp { get; }

		/// <summary>
		/// What the analytics say the object in the snapshot looks like; null when they say
		/// nothing.
		/// </summary>
		public string Description { get; }
	}
}
