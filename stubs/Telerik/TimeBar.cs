// Stand-in for Telerik UI for WPF's time bar (not served): the intervals and formatters that 034's search
// time bar sets up, and the selection range that 012 converts to and from a time range (the time bar's
// Selection, which the search views bind to their TimeRange).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Telerik.Windows.Controls.TimeBar;

namespace Telerik.Windows.Controls.TimeBar
{
    public interface IIntervalFormatterProvider
    {
        Func<DateTime, string>[] GetFormatters(IntervalBase interval);

        Func<DateTime, string>[] GetIntervalSpanFormatters(IntervalBase interval);
    }

    public class IntervalSpanCollection : Collection<int>
    {
        public IntervalSpanCollection(IEnumerable<int> spans) : base(new List<int>(spans))
        {
        }
    }

    /// <summary>A time interval with its spans (multiples of the interval shown together).</summary>
    public abstract class IntervalBase
    {
        public IntervalSpanCollection IntervalSpans { get; set; } = new IntervalSpanCollection(new[] { 1 });

        public IIntervalFormatterProvider FormatterProvider { get; set; }

        protected abstract TimeSpan Length { get; }

        public DateTime IncrementByCurrentInterval(DateTime date) => date + Length;
    }

    public class DayInterval : IntervalBase
    {
        protected override TimeSpan Length => TimeSpan.FromDays(1);
    }

    public class HourInterval : IntervalBase
    {
        protected override TimeSpan Length => TimeSpan.FromHours(1);
    }

    public class MinuteInterval : IntervalBase
    {
        protected override TimeSpan Length => TimeSpan.FromMinutes(1);
    }
}

namespace Telerik.Windows.Controls
{
    public class RadTimeBar : Control
    {
        public Collection<IntervalBase> Intervals { get; } = new Collection<IntervalBase>();

        public TimeSpan MinZoomRange { get; set; }

        /// <summary>The selected range, two-way by default as the search views bind it.</summary>
        public static readonly System.Windows.DependencyProperty SelectionProperty = System.Windows.DependencyProperty.Register(
            "Selection", typeof(SelectionRange<DateTime>), typeof(RadTimeBar),
            new System.Windows.FrameworkPropertyMetadata(default(SelectionRange<DateTime>), System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public SelectionRange<DateTime> Selection
        {
            get { return (SelectionRange<DateTime>)GetValue(SelectionProperty); }
            set { SetValue(SelectionProperty, value); }
        }
    }

    public struct SelectionRange<T>
    {
        public SelectionRange(T start, T end)
        {
            Start = start;
            End = end;
        }

        public T Start { get; }
        public T End { get; }
    }
}
