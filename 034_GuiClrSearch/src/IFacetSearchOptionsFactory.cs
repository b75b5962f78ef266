/*
 * Builds the facet search options dialog, either from optional image bytes or from a device,
 * region and time.
 */
using System;
using System.Windows;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface IFacetSearchOptionsFactory
    {
	    FacetSearchOptionsDialogView Create(byte[] image = null);
	    FacetSearchOptionsDialogView Create(Tuple<DeviceGid, Rect, DateTime> imageRequestInfo);
	}
}
