using System.Windows;
using System.Windows.Controls;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search.SearchTemplates
{
    /// <summary>
    /// Returns styles of the search results depending on the source of the thumbnail.
    /// </summary>
    public class SearchResultItemStyleSelector:StyleSelector
    {
        public Style ResultWithoutCameraStyle { get; set; }
        public Style ResultWithCameraStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // NoCameraIdentityItem results get the style without a camera; every other item,
            // including null, gets the camera style.
            if (item is NoCameraIdentityItem)
            {
                return ResultWithoutCameraStyle;
            }
            return ResultWithCameraStyle;
        }
    }
}
