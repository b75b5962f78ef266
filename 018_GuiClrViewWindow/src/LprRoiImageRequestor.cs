/*
 * Extends the ROI image requestor for LPR events by adding a padding percentage read from
 * configuration at construction; loading, cancellation and display state are inherited from the
 * base requestor.
 */
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Search;
using System;

namespace GuiClr.ViewWindow
{
    public class LprRoiImageRequestor : RoiImageRequestor, ILprRoiImageRequestor
    {
        //----------------------------------------------------------------------------------------------------------------
        public LprRoiImageRequestor(DateTime timestamp, DeviceGid deviceId, IRoiGeometry roi,
            ISearchImageRequestorFactory searchImageRequestorFactory)
            : base(timestamp, deviceId, roi, searchImageRequestorFactory)
        {            
            // Runs after the base constructor has checked the factory and device id, so a null
            // argument throws before configuration is read; the value is fixed for the instance's
            // lifetime because the property has only a getter.
            PaddingPercent = GuiManager.Instance.ConfigItemManager.GetFloatConfigItem(
                 GuiClr.Configs.ConfigItemNames.LprImageRequestPadding);
        }

        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// The padding percent
        /// </summary>
        public double PaddingPercent { get; }
    }
}
