// Stand-in for Telerik UI for WPF's time bar (not served): the intervals and formatters that 034's search
// time bar sets up, and the selection range that 012 converts to and from a time range (the time bar's
// Selection, which the search views bind to their TimeRange). Its look is the plainest that picks a
// range: two text boxes, the selection's start and end as date and time; an edit that reads as a
// date and time sets that end of the Selection, any other is put back.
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

        private TextBox m_start;
        private TextBox m_end;

        public RadTimeBar()
        {
            var panel = new System.Windows.FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            foreach (string name in new[] { "PART_Start", "PART_End" })
            {
                var box = new System.Windows.FrameworkElementFactory(typeof(TextBox), name);
                box.SetValue(MinWidthProperty, 140.0);
                box.SetValue(VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);
                box.AddHandler(LostFocusEvent, new System.Windows.RoutedEventHandler((s, e) => OnEdited_()));
                panel.AppendChild(box);
            }
            Template = new ControlTemplate(typeof(RadTimeBar)) { VisualTree = panel };
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            m_start = (TextBox)GetTemplateChild("PART_Start");
            m_end = (TextBox)GetTemplateChild("PART_End");
            Show_();
        }

        private void OnEdited_()
        {
            DateTime start, end;
            if (DateTime.TryParse(m_start.Text, out start) && DateTime.TryParse(m_end.Text, out end))
                Selection = new SelectionRange<DateTime>(start, end);
            else
                Show_();
        }

        private void Show_()
        {
            if (m_start == null)
                return;
            m_start.Text = Selection.Start.ToString("G");
            m_end.Text = Selection.End.ToString("G");
        }

        public TimeSpan MinZoomRange { get; set; }

        /// <summary>The selected range, two-way by default as the search views bind it.</summary>
        public static readonly System.Windows.DependencyProperty SelectionProperty = System.Windows.DependencyProperty.Register(
            "Selection", typeof(SelectionRange<DateTime>), typeof(RadTimeBar),
            new System.Windows.FrameworkPropertyMetadata(default(SelectionRange<DateTime>), System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadTimeBar)d).Show_()));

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
