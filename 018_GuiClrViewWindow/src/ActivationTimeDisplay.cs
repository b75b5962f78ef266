/*
 * Holds either a live marker or a fixed time, shows it as localized live text or a day-and-time
 * string, and sorts live entries first, then fixed ones newest first.
 */
using EagleClr;
using GuiClr.Base.Helpers;
using System;

namespace GuiClr.ViewWindow
{
    public class ActivationTimeDisplay : IActivationTimeDisplay, IComparable<IActivationTimeDisplay>
    {
        public ActivationTimeDisplay()
        {
            IsLive = true;
        }

        public ActivationTimeDisplay(DateTime time)
        {
            Time = time;
            IsLive = false;
        }

        public bool IsLive { get; private set; }

        public DateTime Time { get; private set; }

        public override string ToString()
        {
            if (IsLive)
            {
                return Localization.GetString("AlarmPanelLiveDisplayTimeText");
            }

            // Copied to a local because a property cannot be passed by ref.
            DateTime time = Time;
            return ms_dateTimeFormatter.DayAndTime(ref time);
        }

        public virtual int CompareTo(IActivationTimeDisplay other)
        {
            if (IsLive != other.IsLive)
            {
                // A live entry returns -1, so it sorts before any fixed one.
                return IsLive == false ? 1 : -1;
            }

            // Negated so later times come first, e.g. 10:00 before 09:00.
            return Time.CompareTo(other.Time) * -1;
        }

        static DateTimeFormatter ms_dateTimeFormatter = new DateTimeFormatter();
    }
}
