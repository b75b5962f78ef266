/*
 * Builds a facet search options dialog with a fresh FacetSearchOptions view model as its data
 * context. The model is built either from image bytes or from a device, a region and a time that
 * identify an image.
 */
using System;



using GuiClr.App;

namespace GuiClr.Search
{
    public class FacetSearchOptionsFactory : IFacetSearchOptionsFactory
    {
        public FacetSearchOptionsDialogView Create(byte[] image = null)
        {
            var facetSearchOptions = new FacetSearchOptions(image);
            return new FacetSearchOptionsDialogView() { DataContext = facetSearchOptions };
        }

        public FacetSearchOptionsDialogView Create(Tuple<DeviceGid, System.Windows.Rect, System.DateTime> imageRequestInfo)
        {
            // The cast selects the constructor overload that takes an image request control, and
            // passes none.
            var facetSearchOptions = new FacetSearchOptions(imageRequestInfo, (IImageRequestVC)null);
            return new FacetSearchOptionsDialogView() { DataContext = facetSearchOptions };
        }
    }
}
