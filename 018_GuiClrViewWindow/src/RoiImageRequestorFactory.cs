/*
 * Builds ROI image requestors, each given its own new search image requestor factory, either from
 * an explicit time, device and ROI or from a focus-attention snapshot event.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using GuiClr.Search;
using System;

namespace GuiClr.ViewWindow
{
    public class RoiImageRequestorFactory : IRoiImageRequestorFactory
    {
        public IRoiImageRequestor Create(DateTime dateTime, DeviceGid deviceId, IRoiGeometry roi)
        {
            return new RoiImageRequestor(dateTime, deviceId, roi, new SearchImageRequestorFactory());
        }

        public IRoiImageRequestor Create(IFocusAttentionSnapshotEvent snapshotEvent)
        {
            // LPR match events are tested first so they get the LPR requestor with configured
            // padding; any other snapshot event falls through to the plain overload using the same
            // three fields.
            if (snapshotEvent is IFocusAttentionLprMatchEvent faLprEvent)
            {                
                return new LprRoiImageRequestor(
                        faLprEvent.EventTime,
                        faLprEvent.DeviceId,
                        faLprEvent.Roi,
                        new SearchImageRequestorFactory());
            }

            return Create(snapshotEvent.EventTime, snapshotEvent.DeviceId, snapshotEvent.Roi);
        }
    }
}
