/*
 * Holds a time already split into display strings: date, time of day, milliseconds and AM/PM.
 */
namespace GuiClr.Timeline
{
    public struct TimeElements
    {
        public string AmPm { get; set; }

        public string Date { get; set; }

        public string HourMinuteSecond { get; set; }

        public string Millisecond { get; set; }
    }
}
