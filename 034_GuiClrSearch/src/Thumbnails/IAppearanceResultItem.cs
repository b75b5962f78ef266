/*
 * Starrable appearance result item with face data, a same-result check and a server offline state.
 */
using GuiClr.App;
using System;

namespace GuiClr.Search.Thumbnails
{
	public interface IAppearanceResultItem : IStarringResultItem
	{
		bool ContainsFace { get; }
        IRoiGeometry FaceRoi { get; }
		DateTime FaceTimeStamp { get; }

	    bool SameSearchResultAppearance(ISearchResultAppearance result);

	    bool IsServerOffline { get; }
	}
}
