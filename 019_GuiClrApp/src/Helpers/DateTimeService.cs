/*
 * Exposes the local and UTC clock and a time difference through IDateTimeService, so callers can
 * substitute the clock.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.Helpers
{
    [ExcludeFromCodeCoverage]
    public class DateTimeService : IDateTimeService
    {
        public DateTime Now => DateTime.Now;

        public DateTime UtcNow => DateTime.UtcNow;

        /// <summary>
        /// The result is the second argument minus the first: (9:00, 10:00) gives plus one hour.
        /// </summary>
        public TimeSpan Subtract(DateTime timeToSubtract, DateTime timeToSubtractFrom)
        {
            return timeToSubtractFrom.Subtract(timeToSubtract);
        }
    }
}
