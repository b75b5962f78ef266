/*
 * Tags a presence result for one device. All data and the one-second minimum duration come from
 * the base, and disposal only forwards the disposing flag.
 */
using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for presence.
    /// </summary>
    public class SearchResultPresence : SearchResult
    {
        public SearchResultPresence(App.DeviceGid pDevice, DateTime startTime, DateTime endTime)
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
                    // Sits in finally, so base cleanup still runs if code added to the try block
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public App.DeviceGid DigitalInputDevice => null;

        public override SearchResultType Type => SearchResultType.presence;
    }
}
