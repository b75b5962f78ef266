/*
 * Result item that can be starred, with its region, object id, and zoom and star-toggle commands.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Utils;
using System;

namespace GuiClr.Search.Thumbnails
{
    public interface IStarringResultItem : IResultItem
    {
        bool IsStarred { get; set; }

        IRoiGeometry Roi { get; }
        bool IsLastStarred { get; }
        uint ObjectId { get; }
        DateTime Timestamp { get; }
        Command ZoomClickCommand { get; }

        IAsyncCommand ToggleStarResult { get; }
        bool IsInView { get; set; }

        /// <summary>
        /// Hides IResultItem.SearchResult: through this interface it reads as
        /// ISearchResultAppearance and has no setter.
        /// </summary>
        ISearchResultAppearance SearchResult { get; }

    }
}
