/*
 * Supplies the current local and UTC time and the span between two times.
 */
using System;

namespace GuiClr.App.Helpers
{
    public interface IDateTimeService
    {
        DateTime Now { get; }
        DateTime UtcNow { get; }
        TimeSpan Subtract(DateTime timeToSubtract, DateTime timeToSubtractFrom);
    }
}
