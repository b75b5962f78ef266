/*
 * Coarsens a camera count by rounding it down to whole thousands, hundreds or tens, whichever is
 * the largest unit it reaches.
 */
using GuiClr.App.Enums;

namespace GuiClr.App.DataTracking
{
    public static class DataTrackingUtils
    {
        public static int DeviceCountToRange(int cameraCount)
        {
            // 1234 gives 1000, 12345 gives 12000, 345 gives 300 and 57 gives 50; counts below 10
            // come back unchanged.
            if((cameraCount / 1000) > 0) 
            {
                return (cameraCount / 1000) * 1000;
            }

            if ((cameraCount / 100) > 0)
            {
                return (cameraCount / 100) * 100;
            }

            if ((cameraCount / 10) > 0)
            {
                return (cameraCount / 10) * 10;
            }

            return cameraCount; 
        }
    }
}
