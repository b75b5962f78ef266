/*
 * Wraps a motion result for one device. The base constructor stores the device and times and
 * raises any duration under one second to one second, so this class only adds its type tag.
 */
using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for object motion.
    /// </summary>
    public class SearchResultMotion : SearchResult
    {
        public SearchResultMotion(App.DeviceGid pDevice, DateTime startTime, DateTime endTime)
            : base(pDevice, startTime, endTime)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public override SearchResultType Type => SearchResultType.motion;

        /// <summary>
        /// Always null, as a motion result holds no digital input device.
        /// </summary>
        public App.DeviceGid DigitalInputDevice => null;
    }
}
