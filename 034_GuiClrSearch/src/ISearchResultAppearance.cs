using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
	/// <summary>
	/// Appearance-search match, as SearchResultAppearance implements it.
	/// </summary>
	public interface ISearchResultAppearance : ISearchResult
	{
		uint ObjectId { get; }
		float Confidence { get; }
		float Score { get; }
		float Distance { get; }
		bool ContainsFace { get; }
		DateTime ObjectTime { get; }
		App.IRoiGeometry ObjectRoi { get; }
		DateTime ObjectFaceTime { get; }
		App.IRoiGeometry ObjectFaceRoi { get; }
		bool IsSourceResult { get; }
		uint GeneratorId { get; }
		List<AppearanceSearchSnapshotInfo> Snapshots { get; }
		bool IsEmpty { get; }
		bool IsFromImage { get; }
	}
}
