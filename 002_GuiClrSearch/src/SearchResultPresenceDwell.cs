/*
 * Tags a presence-dwell result for one device. It shares every field, the duration clamp and the
 * comparison logic with the base, and differs from a presence result only by its type value.
 */
using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for presence dwell.
    /// </summary>
    public class SearchResultPresenceDwell : SearchResult
    {
        public SearchResultPresenceDwell(App.DeviceGid pDevice, DateTime startTime, DateTime endTime)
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

        /// <summary>
        /// Always null, since this result carries no digital input device.
        /// </summary>
        public App.DeviceGid DigitalInputDevice => null;

        public override SearchResultType Type => SearchResultType.presenceDwell;
    }
}
