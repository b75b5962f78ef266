/*
 * Shows a time as separate hour, minute, second, millisecond and AM/PM fields and lets the user
 * change one field at a time by typing digits, pressing Up or Down, or invoking the exposed
 * commands. The bound Time value is converted to local time in m_localTime, and UpdateTime_
 * formats that into the Elements strings exposed for the template. Each change builds a new local
 * DateTime and writes it back to Time, and the Time change callback then refreshes Elements. Typed
 * digits are buffered in m_editStr while m_bEditing is set, and they are committed when the field
 * is complete, when the selected element changes, or when focus is lost. Resolution decides which
 * fields are shown and can be reached with the Left and Right commands.
 */
namespace GuiClr.Controls;

using System;

using System.Windows;
using EagleClr;
using GuiClr.Base.Helpers;

using System.Windows.Controls;
using System.Windows.Input;


/// <summary>
/// Finest field the picker displays. OnResolutionChanged_ turns second into ShowSecond only, turns
/// millisecond into both ShowSecond and ShowMillisecond, and turns hour and minute into neither.
/// </summary>
public enum TimePickerResolution
{
    hour,
    minute,
    second,
    millisecond
};

/// <summary>
/// Field that receives typed digits, Up and Down changes and AM/PM keys. The declaration order is
/// also the left-to-right navigation order used by IncrementElement_ and DecrementElement_.
/// </summary>
public enum TimeElement
{
    hour,
    minute,
    second,
    millisecond,
    amPm
};

[TemplateVisualState(Name = "Normal", GroupName = "Common")]
[TemplateVisualState(Name = "HourSelected", GroupName = "Common")]
[TemplateVisualState(Name = "MinuteSelected", GroupName = "Common")]
[TemplateVisualState(Name = "SecondSelected", GroupName = "Common")]
[TemplateVisualState(Name = "MillisecondSelected", GroupName = "Common")]
[TemplateVisualState(Name = "AmPmSelected", GroupName = "Common")]

public class TimePicker : Control
{
    public static readonly DependencyProperty TimeProperty;
    public static readonly DependencyProperty ResolutionProperty;
    public static readonly DependencyPropertyKey ShowSecondPropertyKey;
    public static readonly DependencyPropertyKey ShowMillisecondPropertyKey;
    public static readonly DependencyPropertyKey ElementsKey;

    /// <summary>
    /// True while m_editStr holds digits that have not yet been committed to Time. Commits,
    /// increments and decrements clear it.
    /// </summary>
    bool m_bEditing;
    /// <summary>
    /// Time converted to local. Every edit is built from this value and then written back through
    /// Time.
    /// </summary>
    DateTime m_localTime;
    /// <summary>
    /// Digits typed so far for the selected element. It only has meaning while m_bEditing is true
    /// and is reset at the start of the next entry otherwise.
    /// </summary>
    string m_editStr;
    /// <summary>
    /// Element that receives input. It starts at hour and changes only through SelectElement_.
    /// </summary>
    TimeElement m_selectedElement;
    TimeElement m_currentElement;

    /// <summary>
    /// Shared by all pickers. It decides 12- or 24-hour display, the separator and the AM/PM
    /// designators.
    /// </summary>
    static DateTimeFormatter ms_formatter;

    static TimePicker()
    {
        // The default DateTime.Now is read once, when this static constructor runs, so every
        // unbound picker starts at that moment. The callback reformats Elements whenever Time
        // changes, including writes this control makes itself.
        TimeProperty =
            DependencyProperty.Register(
                "Time",
                typeof(DateTime),
                typeof(TimePicker),
                new FrameworkPropertyMetadata(
                    DateTime.Now,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (sender, e) =>
                    {
                        ((TimePicker)sender).UpdateTime_();
                    }));

        // The millisecond default matches the true defaults of ShowSecond and ShowMillisecond. The
        // callback only runs when the value actually changes, so these defaults must stay
        // consistent with each other.
        ResolutionProperty =
            DependencyProperty.Register(
                "Resolution",
                typeof(TimePickerResolution),
                typeof(TimePicker),
                new UIPropertyMetadata(
                    TimePickerResolution.millisecond,
                    OnResolutionChanged_));

        ShowSecondPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "ShowSecond",
                typeof(bool),
                typeof(TimePicker),
                new UIPropertyMetadata(true));

        ShowMillisecondPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "ShowMillisecond",
                typeof(bool),
                typeof(TimePicker),
                new UIPropertyMetadata(true));

        // The metadata default is one TimeElements instance shared by every picker. The instance
        // constructor replaces it with a per-control object through UpdateTime_ before any edit
        // writes into it.
        ElementsKey =
            DependencyProperty.RegisterReadOnly(
                "Elements",
                typeof(TimeElements),
                typeof(TimePicker),
                new UIPropertyMetadata(new TimeElements()));

        ms_formatter = new DateTimeFormatter();

        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(TimePicker),
            new FrameworkPropertyMetadata(typeof(TimePicker)));
    }

    public TimePicker()
    {
        // The Time callback does not fire for the default value, so Elements must be built here
        // once.
        UpdateTime_();
        m_selectedElement = TimeElement.hour;
    }

    // This can be a local or universal DateTime
    public DateTime Time
    {
        get
        {
            return (DateTime)GetValue(TimeProperty);
        }
        set
        {
            SetValue(TimeProperty, value);
        }
    }

    /// <summary>
    /// Rebuilds Elements from Time, creating a new TimeElements object on each call, which also
    /// replaces any raw digits a field was showing. In 12-hour mode, 00:05 shows hour 12, 13:05
    /// shows 01 and 12:30 shows 12.
    /// </summary>
    void UpdateTime_()
    {
        // Convert Time to local
        m_localTime = DateTimeOps.ToLocalTime(Time);

        int hour = m_localTime.Hour;

        // If we are using 12 hour time, adjust the hour value so we display that correctly
        if (ms_formatter.UseAmPm())
        {
            // Only have to adjust if the hour is >= 12, otherwise it's displayed as AM
            if (hour >= 12)
            {
                hour -= 12;
            }

            // Noon and midnight should be displayed as 12 instead of 0
            if (hour == 0)
            {
                hour = 12;
            }
        }

        // Update the elements that make up the time.
        TimeElements elements = new TimeElements();

        // Zero padding keeps field widths fixed: 7 minutes shows as 07, and 5 milliseconds shows
        // as 005.
        elements.Hour = string.Format("{0:00}", hour);
        elements.Minute = string.Format("{0:00}", m_localTime.Minute);
        elements.Second = string.Format("{0:00}", m_localTime.Second);
        elements.Millisecond = string.Format("{0:000}", m_localTime.Millisecond);
        elements.AmPm = ms_formatter.AmPm(ref m_localTime);
        Elements = elements;
    }

    public TimePickerResolution Resolution
    {
        get
        {
            return (TimePickerResolution)GetValue(ResolutionProperty);
        }
        set
        {
            SetValue(ResolutionProperty, value);
        }
    }

    static void OnResolutionChanged_(DependencyObject prop, DependencyPropertyChangedEventArgs e)
    {
        TimePicker ctrl = (TimePicker)prop;
        TimePickerResolution resolution = (TimePickerResolution)e.NewValue;
        ctrl.ShowSecond = resolution == TimePickerResolution.second || resolution == TimePickerResolution.millisecond;
        ctrl.ShowMillisecond = resolution == TimePickerResolution.millisecond;
    }

    public bool ShowSecond
    {
        get
        {
            return (bool)GetValue(ShowSecondPropertyKey.DependencyProperty);
        }
        protected set
        {
            SetValue(ShowSecondPropertyKey, value);
        }
    }

    public bool ShowMillisecond
    {
        get
        {
            return (bool)GetValue(ShowMillisecondPropertyKey.DependencyProperty);
        }
        protected set
        {
            SetValue(ShowMillisecondPropertyKey, value);
        }
    }

    public TimeElements Elements
    {
        get
        {
            return (TimeElements)GetValue(ElementsKey.DependencyProperty);
        }
        protected set
        {
            SetValue(ElementsKey, value);
        }
    }

    /// <summary>
    /// Plain CLR property, read from the shared formatter each time it is accessed rather than
    /// stored. ShowAmPm below works the same way.
    /// </summary>
    public string Separator
    {
        get
        {
            return ms_formatter.TimeSeparator();
        }
    }

    public bool ShowAmPm
    {
        get
        {
            return ms_formatter.UseAmPm();
        }
    }

    protected override void OnGotFocus(RoutedEventArgs e)
    {
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(RoutedEventArgs e)
    {
        base.OnLostFocus(e);
        // Passing -1 appends no digit, so this only commits digits already buffered. With nothing
        // buffered, the empty string fails to parse and nothing changes.
        ValidateEnteredTime_(-1, true);
    }

    void SelectElement_(TimeElement element)
    {
        // Buffered digits are committed only when moving to a different element. Reselecting the
        // same element keeps the entry going.
        if (element != m_selectedElement && m_bEditing)
        {
            ValidateEnteredTime_(-1, true);
        }

        m_selectedElement = element;
    }

    void SetLabelFocus_(object param)
    {
        // The command parameter is expected to be the clicked Label. Any other value, including
        // null, is ignored and focus stays where it is.
        Label label = param as Label;
        if (label != null)
        {
            label.Focus();
        }
    }


    public ICommand HourClickCommand
    {
        get
        {
            // A new Command is built on every read. The other click commands follow the same
            // pattern: select their element, committing any pending entry, and then focus the
            // Label passed as the parameter.
            return new Command(null, HourClickCommand_, null, null, null, null, null);
        }
    }

    public ICommand MinuteClickCommand
    {
        get
        {
            return new Command(null, MinuteClickCommand_, null, null, null, null, null);
        }
    }

    public ICommand SecondClickCommand
    {
        get
        {
            return new Command(null, SecondClickCommand_, null, null, null, null, null);
        }
    }

    public ICommand MillisecondClickCommand
    {
        get
        {
            return new Command(null, MillisecondClickCommand_, null, null, null, null, null);
        }
    }

    public ICommand AmPmClickCommand
    {
        get
        {
            return new Command(null, AmPmClickCommand_, null, null, null, null, null);
        }
    }

    public ICommand IncrementCommand
    {
        get
        {
            // Same effect as the Up key. It acts on the selected element and drops any uncommitted
            // digits instead of committing them.
            return new Command(
                () =>
                {
                    IncrementSelection_();
                }
            );
        }
    }

    public ICommand DecrementCommand
    {
        get
        {
            return new Command(
                () =>
                {
                    DecrementSelection_();
                }
            );
        }
    }

    public ICommand KeyRightCommand
    {
        get
        {
            return new Command(null, KeyRightCommand_, null, null, null, null, null);
        }
    }

    public ICommand KeyLeftCommand
    {
        get
        {
            return new Command(null, KeyLeftCommand_, null, null, null, null, null);
        }
    }

    #region Command Methods

    private void HourClickCommand_(object param)
    {
        SelectElement_(TimeElement.hour);
        SetLabelFocus_(param);
    }

    private void MinuteClickCommand_(object param)
    {
        SelectElement_(TimeElement.minute);
        SetLabelFocus_(param);
    }

    private void SecondClickCommand_(object param)
    {
        SelectElement_(TimeElement.second);
        SetLabelFocus_(param);
    }

    private void MillisecondClickCommand_(object param)
    {
        SelectElement_(TimeElement.millisecond);
        SetLabelFocus_(param);
    }

    private void AmPmClickCommand_(object param)
    {
        SelectElement_(TimeElement.amPm);
        SetLabelFocus_(param);
    }

    private void KeyRightCommand_(object param)
    {
        // The pending entry is committed before moving, so SelectElement_ then finds nothing left
        // to commit. The move stops at the last reachable element instead of wrapping around.
        if(m_bEditing)
        {
            ValidateEnteredTime_(-1, true);
        }
        SelectElement_(IncrementElement_(m_selectedElement));
        SetLabelFocus_(param);
    }

    private void KeyLeftCommand_(object param)
    {
        if(m_bEditing)
        {
            ValidateEnteredTime_(-1, true);
        }
        SelectElement_(DecrementElement_(m_selectedElement));
        SetLabelFocus_(param);
    }




    //
    // Validate the provided information, update m_editStr if the information
    // is valid.  Commmit the time change if the time is valid (bCommitIfValid)
    //
    private void ValidateEnteredTime_(int newDigit, bool bCommitIfValid)
    {
        // Start from the current fields so that only the selected one changes in the rebuilt
        // DateTime.
        int newHour = m_localTime.Hour;
        int newMinute = m_localTime.Minute;
        int newSecond = m_localTime.Second;
        int newMillisecond = m_localTime.Millisecond;

        // Outside edit mode any stale buffer is dropped, so the new digit starts a fresh value.
        if (!m_bEditing)
        {
            m_editStr = "";
        }

        string testStr = string.Copy(m_editStr);

        // Values outside 0 to 9, such as the -1 passed by commit-only callers, append nothing.
        if (newDigit >= 0 && newDigit <= 9)
        {
            testStr += newDigit.ToString();
        }

        uint testVal;
        // An empty buffer fails to parse, so a commit with no typed digits returns without
        // touching anything.
        if (!uint.TryParse(testStr, out testVal))
        {
            return;
        }
        int testIntVal = (int)testVal;

        bool bValid = false;
        bool bUpdateTime = false;
        // The amPm element has no case here, so digits typed while it is selected leave both flags
        // false and change nothing.
        switch (m_selectedElement)
        {
            case TimeElement.hour:
                {
                    // maxDigits is the largest first digit that can still begin a longer value,
                    // and a larger first digit commits at once. In 24-hour mode, typing 3 commits
                    // hour 3, while typing 2 waits for a second digit.
                    int maxDigits = 2;
                    int maxVal = 24;

                    // When we show 12 hr time, we maintain the am/pm indicator on the local time
                    // but we update the displayed hour to be a 12 hr time value
                    int amPmOffset = 0;

                    if (ms_formatter.UseAmPm())
                    {
                        // If we are "pm"
                        if (newHour >= 12)
                        {
                            amPmOffset = 12;
                        }

                        // In 12-hour mode 12 is the top value, so only 1 can begin a two-digit
                        // hour.
                        maxVal = 12;
                        maxDigits = 1;
                    }

                    if (testIntVal >= 0 && testIntVal <= maxVal)
                    {
                        bValid = true;
                    }

                    // Commit when no further digit could make a valid value, when two digits are
                    // present, or when the caller forces it. In 12-hour PM, typing 1 then 2 gives
                    // 12, which becomes 0 and then 12 with the offset (noon). Typing 1 then 1
                    // gives 23.
                    if (testIntVal > maxDigits || testStr.Length >= 2 || (bValid && bCommitIfValid))
                    {
                        newHour = testIntVal;
                        // The top value wraps to zero: 24 in 24-hour mode means hour 0, and 12 in
                        // 12-hour mode means the first hour of the AM or PM half.
                        if (newHour == maxVal)
                        {
                            newHour = 0;
                        }
                        newHour += amPmOffset;

                        bUpdateTime = true;
                    }
                    break;
                }

            case TimeElement.minute:
                {
                    if (testIntVal >= 0 && testIntVal <= 59)
                    {
                        bValid = true;
                    }

                    // A first digit of 6 or more cannot begin a two-digit minute, so it commits at
                    // once. Typing 7 sets minute 7, typing 3 waits, and typing 3 then 5 sets 35.
                    if (testIntVal >= 6 || testStr.Length >= 2 || (bValid && bCommitIfValid))
                    {
                        newMinute = testIntVal;
                        bUpdateTime = true;
                    }
                    break;
                }

            case TimeElement.second:
                {
                    if (testIntVal >= 0 && testIntVal <= 59)
                    {
                        bValid = true;
                    }

                    // Same rule as for minutes: 6 or more, or two digits, completes the field.
                    if (testIntVal >= 6 || testStr.Length >= 2 || (bValid && bCommitIfValid))
                    {
                        newSecond = testIntVal;
                        bUpdateTime = true;
                    }
                    break;
                }

            case TimeElement.millisecond:
                {
                    if (testIntVal >= 0 && testIntVal <= 999)
                    {
                        bValid = true;
                    }

                    // Milliseconds take three digits. Typing 4, 2 and 7 buffers 4, then 42, and
                    // commits 427. A forced commit while 42 is buffered sets 42 ms, not 420.
                    if (testIntVal >= 100 || testStr.Length >= 3 || (bValid && bCommitIfValid))
                    {
                        newMillisecond = testIntVal;
                        bUpdateTime = true;
                    }
                    break;
                }
        }

        // A completed but out-of-range value, such as hour 25 in 24-hour mode, leaves the time
        // unchanged but still ends edit mode.
        if (bUpdateTime)
        {
            if (bValid)
            {
                // The date part and all other fields are kept, and only the selected field
                // changes. Writing Time runs UpdateTime_ through the property callback when the
                // value differs, which refreshes every field.
                m_localTime = new DateTime(
                    m_localTime.Year,
                    m_localTime.Month,
                    m_localTime.Day,
                    newHour,
                    newMinute,
                    newSecond,
                    newMillisecond,
                    DateTimeKind.Local);

                Time = m_localTime;
            }

            // Since this has been committed, clear the edit string and exit edit mode.

            m_bEditing = false;
        }
        else if (bValid)
        {
            // Update the edit string by the value that was entered, update the elements to make this visible and indicate
            // we are edit mode.
            m_bEditing = true;
            m_editStr = testStr;

            // Set the correct element to the editString value.
            TimeElements elements = Elements;
            // Only the selected field shows the raw buffer. For example, the minute field shows 3
            // rather than 03 until the entry completes.
            switch (m_selectedElement)
            {
                case TimeElement.hour: elements.Hour = m_editStr; break;
                case TimeElement.minute: elements.Minute = m_editStr; break;
                case TimeElement.second: elements.Second = m_editStr; break;
                case TimeElement.millisecond: elements.Millisecond = m_editStr; break;
            }
            Elements = elements;
        }
    }


    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        switch(e.Key)
        {
        // Left and Right are consumed here without any action. Element navigation is done by
        // KeyLeftCommand and KeyRightCommand.
        case Key.Left:
            e.Handled = true;
            break;

        case Key.Right:
            e.Handled = true;
            break;

        case Key.Up:
            // Up and Down change the selected element directly and drop any buffered digits.
            IncrementSelection_();
            e.Handled = true;
            break;

        case Key.Down:
            DecrementSelection_();
            e.Handled = true;
            break;
        }
    }

    protected override void OnTextInput(TextCompositionEventArgs e)
    {
        base.OnTextInput(e);

        // Only single-character input is handled, so multi-character compositions are ignored.
        if (e.Text.Length != 1)
        {
            return;
        }

        Char key = e.Text[0];

        // Number keys
        if (key >= '0' && key <= '9')
        {
            int newDigit = key - '0';

            // Typed digits never force a commit. The field commits only once the entry is complete
            // or the element or focus changes.
            ValidateEnteredTime_(newDigit, false);
            e.Handled = true;
        }

        if (m_selectedElement == TimeElement.amPm)
        {
            Char upAm = Char.ToUpper(key);
            Char lowAm = Char.ToLower(key);
            string am = ms_formatter.AmDesignator();
            string pm = ms_formatter.PmDesignator();
            bool bAmMatched = false;

            // An empty designator is skipped, so indexing its first character cannot fail.
            if (am.Length > 0)
            {
                // The key matches the designator's first letter in either case. AM is tested
                // first, so if both designators start with the same letter, that key always
                // selects AM.
                if (am[0] == key || am[0] == upAm || am[0] == lowAm)
                {
                    // If we are "pm"
                    if(m_localTime.Hour >= 12)
                    {
                        // Update to "am"
                        m_localTime = new DateTime(
                            m_localTime.Year,
                            m_localTime.Month,
                            m_localTime.Day,
                            m_localTime.Hour - 12,
                            m_localTime.Minute,
                            m_localTime.Second,
                            m_localTime.Millisecond,
                            DateTimeKind.Local);

                        Time = m_localTime;
                    }

                    e.Handled = true;
                    bAmMatched = true;
                }
            }

            if (!bAmMatched && pm.Length > 0)
            {
                // If the time is already PM, nothing changes, but the key is still marked handled.
                if (pm[0] == key || pm[0] == upAm || pm[0] == lowAm)
                {
                    // If we are "am"
                    if (m_localTime.Hour < 12)
                    {
                        // Update to "pm"
                        m_localTime = new DateTime(
                            m_localTime.Year,
                            m_localTime.Month,
                            m_localTime.Day,
                            m_localTime.Hour + 12,
                            m_localTime.Minute,
                            m_localTime.Second,
                            m_localTime.Millisecond,
                            DateTimeKind.Local);

                        Time = m_localTime;
                    }

                    e.Handled = true;
                }
            }
        }


        base.OnTextInput(e);
    }

    /// <summary>
    /// Moves one element left, skipping second and millisecond when they are hidden. Hour has no
    /// case and stays hour. With Resolution minute, amPm goes straight back to minute.
    /// </summary>
    private TimeElement DecrementElement_(TimeElement element)
    {
        switch(element)
        {
        case TimeElement.minute:
            return TimeElement.hour;

        case TimeElement.second:
            return TimeElement.minute;

        case TimeElement.millisecond:
            if (!ShowSecond)
            {
                return TimeElement.minute;
            }
            else
            {
                return TimeElement.second;
            }

        case TimeElement.amPm:
            if (ShowMillisecond)
            {
                return TimeElement.millisecond;
            }
            else if (ShowSecond)
            {
                return TimeElement.second;
            }
            else
            {
                return TimeElement.minute;
            }

        default:
            return element;
        }
    }

    /// <summary>
    /// Moves one element right, skipping hidden fields. When seconds are hidden, minute returns
    /// itself, so amPm is not reached from minute. When milliseconds are hidden, second moves to
    /// amPm only in 12-hour mode.
    /// </summary>
    private TimeElement IncrementElement_(TimeElement element)
    {
        switch (element)
        {
        case TimeElement.hour:
            return TimeElement.minute;

        case TimeElement.minute:
            if (ShowSecond)
            {
                return TimeElement.second;
            }
            else
            {
                return element;
            }

        case TimeElement.second:
            if (ShowMillisecond)
            {
                return TimeElement.millisecond;
            }
            else if (ShowAmPm)
            {
                return TimeElement.amPm;
            }
            else
            {
                return element;
            }

        case TimeElement.millisecond:
            if (ShowAmPm)
            {
                return TimeElement.amPm;
            }
            else
            {
                return element;
            }

        default:
            return element;
        }
    }

    /// <summary>
    /// Each field wraps on its own without carrying into the next: minute 59 becomes 0 with the
    /// hour unchanged, and hour 23 becomes 0 on the same date. The amPm element shifts the hour by
    /// 12 either way, so both increment and decrement toggle it.
    /// </summary>
    private void IncrementSelection_()
    {
        // Ensure we reset the edit state.
        m_bEditing = false;

        // Update the local time to reflect the increment
        int hour = m_localTime.Hour;
        int minute = m_localTime.Minute;
        int second = m_localTime.Second;
        int millisecond = m_localTime.Millisecond;

        // Select the correct element to update.
        switch (m_selectedElement)
        {
        case TimeElement.hour:
            {
                ++hour;
                if (hour > 23)
                {
                    hour = 0;
                }
                break;
            }

        case TimeElement.minute:
            {
                ++minute;
                if (minute > 59)
                {
                    minute = 0;
                }
                break;
            }

        case TimeElement.second:
            {
                ++second;
                if (second > 59)
                {
                    second = 0;
                }
                break;
            }

        case TimeElement.millisecond:
            {
                ++millisecond;
                if (millisecond > 999)
                {
                    millisecond = 0;
                }
                break;
            }

        case TimeElement.amPm:
            {
                // If we are "pm"
                if (hour >= 12)
                {
                    // Update to "am"
                    hour -= 12;
                }
                else
                {
                    // Update to "pm"
                    hour += 12;
                }
                break;
            }
        }

        // Update the local time and sync the time property
        m_localTime = new DateTime(
            m_localTime.Year,
            m_localTime.Month,
            m_localTime.Day,
            hour,
            minute,
            second,
            millisecond,
            DateTimeKind.Local);

        Time = m_localTime;
    }

    /// <summary>
    /// Mirror of IncrementSelection_: minute 0 becomes 59 without changing the hour, and
    /// millisecond 0 becomes 999. Buffered digits are dropped, not committed.
    /// </summary>
    private void DecrementSelection_()
    {
        // Ensure we reset the edit state.
        m_bEditing = false;

        // Update the local time to reflect the decrement
        int hour = m_localTime.Hour;
        int minute = m_localTime.Minute;
        int second = m_localTime.Second;
        int millisecond = m_localTime.Millisecond;

        // Select the correct element to update.
        switch (m_selectedElement)
        {
        case TimeElement.hour:
            {
                --hour;
                if (hour < 0)
                {
                    hour = 23;
                }
                break;
            }

        case TimeElement.minute:
            {
                --minute;
                if (minute < 0)
                {
                    minute = 59;
                }
                break;
            }

        case TimeElement.second:
            {
                --second;
                if (second < 0)
                {
                    second = 59;
                }
                break;
            }

        case TimeElement.millisecond:
            {
                --millisecond;
                if (millisecond < 0)
                {
                    millisecond = 999;
                }
                break;
            }

        case TimeElement.amPm:
            {
                // If we are "pm"
                if (hour >= 12)
                {
                    // Update to "am"
                    hour -= 12;
                }
                else
                {
                    // Update to "pm"
                    hour += 12;
                }
                break;
            }
        }

        // Update the local time and sync the time property
        m_localTime = new DateTime(
            m_localTime.Year,
            m_localTime.Month,
            m_localTime.Day,
            hour,
            minute,
            second,
            millisecond,
            DateTimeKind.Local);

        Time = m_localTime;
    }

    #endregion


}
