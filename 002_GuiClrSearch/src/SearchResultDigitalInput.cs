using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for an input.
    /// </summary>
    public class SearchResultDigitalInput : SearchResult
    {
        private App.DeviceGid m_digitalInputDevice;

        /// <summary>
        /// Create a search result with the given information.
        /// </summary>
        /// <param name="pDevice">Io mixer device.</param>
        /// <param name="startTime">Start time of the input change.</param>
        /// <param name="endTime">End time of the input change.</param>
        /// <param name="pDigitalInputDevice">Digital input device that had an input change.</param>
        public SearchResultDigitalInput(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, App.DeviceGid pDigitalInputDevice)
            : base(pDevice, startTime, endTime)
        {
            // The base device is the mixer; the input device is kept apart and does not enter
            // equality or ordering.
            m_digitalInputDevice = pDigitalInputDevice;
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
                    // The try block is empty, so disposal only forwards to the base class.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        ///  Return id of the digital input device that had an input change.
        /// </summary>
        public App.DeviceGid DigitalInputDevice => m_digitalInputDevice;

        public override SearchResultType Type => SearchResultType.digitalInput;
    }
}
