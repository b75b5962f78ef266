/*
 * Declares three things. Map markers have settable selected and mouse-over states with change
 * events and write-only highlight colours. Entities are placed by longitude and latitude, with a
 * name and icon reference. Multi-head entities add child DeviceGids.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface IInteractiveMarker
    {
        event MarkerBoolHandler IsSelectedChanged;
        event MarkerBoolHandler IsMouseOverChanged;

        bool IsSelected { get; set; }
        System.Windows.Media.Color SelectedColour { set; }

        bool IsMouseOver { get; set; }
        System.Windows.Media.Color MouseOverColour { set; }
    }

     public interface IGeoLocatedEntity
     {
         Gid Gid { get; }
         string Name { get; }
         double Longitude { get; }
         double Latitude { get; }
         string IconReference { get; }
     }

    public interface IGeoLocatedMultiHead : IGeoLocatedEntity
    {
        IEnumerable<DeviceGid> ChildIds
        {
            get;
        }
    }
}
