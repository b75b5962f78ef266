/*
 * Tags a tampering result for one device. The base supplies the device, times and duration, and
 * this type tag settles equality and ordering against results with the same times.
 */
using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for tampering.
    /// </summary>
    public class SearchResultTampering : SearchResult
    {
        public SearchResultTampering(App.DeviceGid pDevice, DateTime startTime, DateTime endTime)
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
                // The false flag is passed on unchanged, so the base sees the same disposal mode.
                base.Dispose(false);
            }
        }

        public override SearchResultType Type => SearchResultType.tampering;
    }
}
