/*
 * Keeps a start time, an end time, a duration split into days, hours, minutes, seconds and
 * milliseconds, and a combined TimeRange consistent with one another. Changing the start or end
 * recomputes the duration, changing the duration moves the end, and changing TimeRange copies its
 * start and end in. Start and end are compared and subtracted after conversion through
 * DateTimeOps.ToUniversalTime. After a start, end or duration change, the span is clamped to
 * MinimumTimeSpanSec and MaximumTimeSpanSec. Each callback clears m_bProcessUpdates while it
 * writes the related properties, so those writes do not re-enter the callbacks.
 */
namespace GuiClr.Controls;

using System.Security.RightsManagement;
using System.Timers;
using System;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using EagleClr;

using System.Windows;
using System.Windows.Controls;

public class TimeRangePicker : Control
{
    public static readonly DependencyProperty ShowDurationProperty;
    public static readonly DependencyProperty StartTimeProperty;
    public static readonly DependencyProperty ShowEndTimeProperty;
    public static readonly DependencyProperty EndTimeProperty;
    public static readonly DependencyProperty TimeRangeProperty;

    public static readonly DependencyProperty DaysProperty;
    public static readonly DependencyProperty HoursProperty;
    public static readonly DependencyProperty MinutesProperty;
    public static readonly DependencyProperty SecondsProperty;
    public static readonly DependencyProperty MillisecondsProperty;

    public static readonly DependencyProperty MinimumTimeSpanSecProperty;
    public static readonly DependencyProperty MaximumTimeSpanSecProperty;

    const int k_minimumDurationValue = 0;
    const int k_minimumTimeSpanSec = 0;

    static TimeRangePicker()
    {
        ShowDurationProperty =
            DependencyProperty.Register(
                "ShowDuration",
                typeof(bool),
                typeof(TimeRangePicker),
                new UIPropertyMetadata(true));

        // Each DateTime.Now default is read once, when the static constructor runs.
        StartTimeProperty =
            DependencyProperty.Register(
                "StartTime",
                typeof(DateTime),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    DateTime.Now,
                    OnStartTimePropertyChanged_));

        ShowEndTimeProperty =
            DependencyProperty.Register(
                "ShowEndTime",
                typeof(bool),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(true));

        EndTimeProperty =
            DependencyProperty.Register(
                "EndTime",
                typeof(DateTime),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    DateTime.Now,
                    OnEndTimePropertyChanged_));

        // Two-way by default, so a bound range both drives the picker and receives its adjusted
        // values.
        TimeRangeProperty =
            DependencyProperty.Register(
                "TimeRange",
                typeof(EagleCs.TimeRange),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    new EagleCs.TimeRange(),
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnTimeRangePropertyChanged_));

        // All five duration parts share the coercion to non-negative values and the same change
        // callback.
        DaysProperty =
            DependencyProperty.Register(
                "Days",
                typeof(int),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    0,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnDurationPropertiesChanged_,
                    CoerceDurationValue_));

        HoursProperty =
            DependencyProperty.Register(
                "Hours",
                typeof(int),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    0,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnDurationPropertiesChanged_,
                    CoerceDurationValue_));

        MinutesProperty =
            DependencyProperty.Register(
                "Minutes",
                typeof(int),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    0,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnDurationPropertiesChanged_,
                    CoerceDurationValue_));

        SecondsProperty =
            DependencyProperty.Register(
                "Seconds",
                typeof(int),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    0,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnDurationPropertiesChanged_,
                    CoerceDurationValue_));

        MillisecondsProperty =
            DependencyProperty.Register(
                "Milliseconds",
                typeof(int),
                typeof(TimeRangePicker),
                new FrameworkPropertyMetadata(
                    0,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnDurationPropertiesChanged_,
                    CoerceDurationValue_));

        // Limits in whole seconds, checked against TimeRange.Duration.TotalSeconds after start,
        // end or duration edits. They have no callback, so changing a limit does not re-clamp the
        // current range.
        MinimumTimeSpanSecProperty =
            DependencyProperty.Register(
                "MinimumTimeSpanSec",
                typeof(int),
                typeof(TimeRangePicker),
                new PropertyMetadata(0));

        MaximumTimeSpanSecProperty =
            DependencyProperty.Register(
                "MaximumTimeSpanSec",
                typeof(int),
                typeof(TimeRangePicker),
                new PropertyMetadata(int.MaxValue));

        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(TimeRangePicker),
            new FrameworkPropertyMetadata(typeof(TimeRangePicker)));
    }

    /// <summary>
    /// Re-entrancy guard. While a callback is adjusting related properties, the callbacks triggered
    /// by those writes see false and return at once, so only the outermost change syncs and clamps.
    /// </summary>
    private bool m_bProcessUpdates = true;

    public TimeRangePicker()
    {
    }

    protected override AutomationPeer OnCreateAutomationPeer()
    {
        return new TimeRangePickerAutomationPeer(this);
    }

    /// <summary>
    /// Determines if the duration should be shown.
    /// </summary>
    public bool ShowDuration
    {
        get
        {
            return (bool)GetValue(ShowDurationProperty);
        }
        set
        {
            SetValue(ShowDurationProperty, value);
        }
    }

    /// <summary>
    /// The time displayed in the start time picker.
    /// </summary>
    public DateTime StartTime
    {
        get
        {
            return (DateTime)GetValue(StartTimeProperty);
        }
        set
        {
            SetValue(StartTimeProperty, value);
        }
    }

    static void OnStartTimePropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        TimeRangePicker ctrl = obj as TimeRangePicker;
        if(ctrl != null && ctrl.m_bProcessUpdates)
        {
            ctrl.m_bProcessUpdates = false;

            DateTime timeValue = (DateTime)args.NewValue;

            // Check to ensure the duration is not negative.  If it is negative update the end time
            // to be the same as my time
            if (DateTimeOps.ToUniversalTime(timeValue) > DateTimeOps.ToUniversalTime(ctrl.EndTime))
            {
                ctrl.EndTime = timeValue;
            }

            // The duration is recomputed before TimeRange, and the limit checks below read this
            // fresh TimeRange.
            ctrl.UpdateDuration_();
            ctrl.UpdateTimeRange_();

            // Clamping moves the end, not the start, so the value just set is kept. With
            // MinimumTimeSpanSec 60 and end 10:00:00, setting start to 10:00:30 first pulls end to
            // 10:00:30, and then the 0 s span is raised by setting end to 10:01:30.
            if (ctrl.TimeRange.Duration.TotalSeconds < ctrl.MinimumTimeSpanSec)
            {
                ctrl.EndTime = ctrl.StartTime.AddSeconds(ctrl.MinimumTimeSpanSec);
                ctrl.UpdateDuration_();
                ctrl.UpdateTimeRange_();
            }

            if (ctrl.TimeRange.Duration.TotalSeconds > ctrl.MaximumTimeSpanSec)
            {
                ctrl.EndTime = ctrl.StartTime.AddSeconds(ctrl.MaximumTimeSpanSec);
                ctrl.UpdateDuration_();
                ctrl.UpdateTimeRange_();
            }

            ctrl.m_bProcessUpdates = true;
        }
    }

    /// <summary>
    /// Determines if the end time should be shown.
    /// </summary>
    public bool ShowEndTime
    {
        get
        {
            return (bool)GetValue(ShowEndTimeProperty);
        }
        set
        {
            SetValue(ShowEndTimeProperty, value);
        }
    }

    /// <summary>
    /// The time displayed in the end time picker.
    /// </summary>
    public DateTime EndTime
    {
        get
        {
            return (DateTime)GetValue(EndTimeProperty);
        }
        set
        {
            SetValue(EndTimeProperty, value);
        }
    }

    static void OnEndTimePropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        TimeRangePicker ctrl = obj as TimeRangePicker;
        if(ctrl != null && ctrl.m_bProcessUpdates)
        {
            ctrl.m_bProcessUpdates = false;

            DateTime timeValue = (DateTime)args.NewValue;

            // Check to ensure the duration is not negative.  If it is negative update the start time
            // to be the same as my time
            if (DateTimeOps.ToUniversalTime(timeValue) < DateTimeOps.ToUniversalTime(ctrl.StartTime))
            {
                ctrl.StartTime = timeValue;
            }

            ctrl.UpdateDuration_();
            ctrl.UpdateTimeRange_();

            // Mirrors the start case but moves the start instead. With MaximumTimeSpanSec 3600,
            // start 08:00 and end set to 10:00, the 7200 s span sets start to 09:00.
            if (ctrl.TimeRange.Duration.TotalSeconds < ctrl.MinimumTimeSpanSec)
            {
                ctrl.StartTime = ctrl.EndTime.AddSeconds(-ctrl.MinimumTimeSpanSec);
                ctrl.UpdateDuration_();
                ctrl.UpdateTimeRange_();
            }

            if (ctrl.TimeRange.Duration.TotalSeconds > ctrl.MaximumTimeSpanSec)
            {
                ctrl.StartTime = ctrl.EndTime.AddSeconds(-ctrl.MaximumTimeSpanSec);
                ctrl.UpdateDuration_();
                ctrl.UpdateTimeRange_();
            }

            ctrl.m_bProcessUpdates = true;
        }
    }

    public EagleCs.TimeRange TimeRange
    {
        get
        {
            return (EagleCs.TimeRange)GetValue(TimeRangeProperty);
        }
        set
        {
            SetValue(TimeRangeProperty, value);
        }
    }

    static void OnTimeRangePropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        TimeRangePicker ctrl = obj as TimeRangePicker;
        EagleCs.TimeRange timeRange = (EagleCs.TimeRange)args.NewValue;
        if(ctrl != null && ctrl.m_bProcessUpdates)
        {
            ctrl.m_bProcessUpdates = false;

            // The range's times are copied as given. With the guard cleared, neither the ordering
            // checks nor the span limits of the start and end callbacks are applied here.
            ctrl.StartTime = timeRange.StartTime;
            ctrl.EndTime = timeRange.EndTime;
            ctrl.UpdateDuration_();

            ctrl.m_bProcessUpdates = true;
        }
    }

    public int Days
    {
        get
        {
            return (int)GetValue(DaysProperty);
        }
        set
        {
            SetValue(DaysProperty, value);
        }
    }

    public int Hours
    {
        get
        {
            return (int)GetValue(HoursProperty);
        }
        set
        {
            SetValue(HoursProperty, value);
        }
    }

    public int Minutes
    {
        get
        {
            return (int)GetValue(MinutesProperty);
        }
        set
        {
            SetValue(MinutesProperty, value);
        }
    }

    public int Seconds
    {
        get
        {
            return (int)GetValue(SecondsProperty);
        }
        set
        {
            SetValue(SecondsProperty, value);
        }
    }

    public int Milliseconds
    {
        get
        {
            return (int)GetValue(MillisecondsProperty);
        }
        set
        {
            SetValue(MillisecondsProperty, value);
        }
    }

    public int MinimumTimeSpanSec
    {
        get
        {
            return (int)GetValue(MinimumTimeSpanSecProperty);
        }
        set
        {
            SetValue(MinimumTimeSpanSecProperty, value);
        }
    }

    public int MaximumTimeSpanSec
    {
        get
        {
            return (int)GetValue(MaximumTimeSpanSecProperty);
        }
        set
        {
            SetValue(MaximumTimeSpanSecProperty, value);
        }
    }

    /// <summary>
    /// Negative parts are raised to 0, so Hours -3 is stored as 0. There is no upper bound here;
    /// UpdateEndTime_ caps the larger parts instead.
    /// </summary>
    static object CoerceDurationValue_(DependencyObject d, object value)
    {
        int val = (int)value;
        if (val < k_minimumDurationValue)
        {
            val = k_minimumDurationValue;
        }
        return val;
    }

    static void OnDurationPropertiesChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        TimeRangePicker ctrl = obj as TimeRangePicker;
        if(ctrl != null && ctrl.m_bProcessUpdates)
        {
            ctrl.m_bProcessUpdates = false;

            // The start stays fixed and the end follows from the duration parts.
            ctrl.UpdateEndTime_();
            ctrl.UpdateTimeRange_();

            if (ctrl.TimeRange.Duration.TotalSeconds < ctrl.MinimumTimeSpanSec)
            {
                // The parts are rewritten from the limit and the end is rebuilt from them. With
                // MinimumTimeSpanSec 90 and a 30 s duration, the parts become 0 days, 0 h, 1 min
                // and 30 s, and the end moves to start plus 90 s.
                TimeSpan adjustedSpan = TimeSpan.FromSeconds(ctrl.MinimumTimeSpanSec);
                ctrl.UpdateTimePropertiesFromTimeSpan_(adjustedSpan);
                ctrl.UpdateEndTime_();
                ctrl.UpdateTimeRange_();
            }

            if (ctrl.TimeRange.Duration.TotalSeconds > ctrl.MaximumTimeSpanSec)
            {
                TimeSpan adjustedSpan = TimeSpan.FromSeconds(ctrl.MaximumTimeSpanSec);
                ctrl.UpdateTimePropertiesFromTimeSpan_(adjustedSpan);
                ctrl.UpdateEndTime_();
                ctrl.UpdateTimeRange_();
            }

            ctrl.m_bProcessUpdates = true;
        }
    }

    void UpdateTimeRange_()
    {
        // Both ends pass through the same universal conversion the callbacks use for their
        // comparisons.
        TimeRange = new EagleCs.TimeRange(
            DateTimeOps.ToUniversalTime(StartTime),
            DateTimeOps.ToUniversalTime(EndTime));
    }

    void UpdateDuration_()
    {
        // Subtracting converted times keeps the duration consistent when start and end differ in
        // kind. If the parts already describe this span, the writes are skipped. Otherwise
        // TimeSpan splits it, so 26 h 5 min becomes Days 1, Hours 2 and Minutes 5. Negative parts
        // are coerced to 0.
        TimeSpan span = DateTimeOps.ToUniversalTime(EndTime).Subtract(DateTimeOps.ToUniversalTime(StartTime));

        TimeSpan test = new TimeSpan(
            Days,
            Hours,
            Minutes,
            Seconds,
            Milliseconds);

        if (span.CompareTo(test) == 0)
        {
            return;
        }

        Days = span.Days;
        Hours = span.Hours;
        Minutes = span.Minutes;
        Seconds = span.Seconds;
        Milliseconds = span.Milliseconds;
    }

    void UpdateEndTime_()
    {
        // Parts are capped before use: Hours 30 counts as 24, Minutes 75 as 60, and Milliseconds
        // 1500 as 999. TimeSpan normalizes the capped values, so 24 hours adds a whole day. Days
        // is used as given.
        EndTime = StartTime.Add(
            new TimeSpan(
                Days,
                Math.Min(Hours, 24),
                Math.Min(Minutes, 60),
                Math.Min(Seconds, 60),
                Math.Min(Milliseconds, 999)));
    }

    void UpdateTimePropertiesFromTimeSpan_(TimeSpan timeSpan)
    {
        // The only caller runs this while m_bProcessUpdates is false, so each write skips
        // OnDurationPropertiesChanged_ and the order of the writes does not matter.
        Minutes = timeSpan.Minutes;
        Seconds = timeSpan.Seconds;
        Milliseconds = timeSpan.Milliseconds;
        Hours = timeSpan.Hours;
        Days = timeSpan.Days;
    }
}

/// <summary>
/// Adds nothing to FrameworkElementAutomationPeer. OnCreateAutomationPeer returns one of these for
/// each TimeRangePicker.
/// </summary>
public class TimeRangePickerAutomationPeer : FrameworkElementAutomationPeer
{
    public TimeRangePickerAutomationPeer(FrameworkElement owner) : base(owner)
    {
    }
}
