// Native enums that 006's setup forms and controls hold, with the members they name.

public enum FindType_t
{
    ADDRESS_FIND,
    IP_LIST_VALUE_LIST_FIND,
    UPNP_AUTO_FIND
}

public enum RangeType_t
{
    Unbounded,
    Lower,
    Upper,
    Bounded,
    Equal
}

public enum DayInstance_t
{
}

public enum AlarmTriggerType_t
{
}

public enum AlarmAcknowledgePermission_t
{
}

namespace CmnClient
{
    // A setup page's state; the pages of each generation name it by their own members.
    public enum SetupPageState_t
    {
        SPS_Disabled,
        SPS_PendingCommit,
        SPS_ExplicitCommit,
        NotApplyable,
        loaded,
        operational,
        Accepted,
        Failed,
        SetupPageState_On
    }

    // The kind of control set a ControlSetSetupVC edits.
    public enum ControlSetViewType_t
    {
    }

    // Whether a ControlSetSetupPage's view on its device is open.
    public enum ControlSetViewState_t
    {
        Uninitialized,
        Pending,
        SVS_Success
    }
}

namespace CmnSys.Schedule
{
    // The native schedule enums the 006 schedule edit controls switch on (the engine's copies of
    // Pb.CmnSys.Schedule's RecurrenceType and MonthlyRecurrecnceType, same values). ScheduleEditControl
    // names them RT_*, RecurrenceEditControl RECURRENCE_TYPE_*_.
    public enum RecurrenceType_t
    {
        RT_Unknown = 1000,
        RT_Daily = 1001,
        RT_Weekly = 1002,
        RT_Monthly = 1003,
        RT_Yearly = 1004,
        RECURRENCE_TYPE_DAILY_ = RT_Daily,
        RECURRENCE_TYPE_WEEKLY_ = RT_Weekly,
        RECURRENCE_TYPE_MONTHLY_ = RT_Monthly,
        RECURRENCE_TYPE_YEARLY_ = RT_Yearly
    }

    // The mapped values of the recurrence radio buttons (same two namings).
    public enum RecurrenceTypeRadioButtonValue_t
    {
        RbValue_Unknown,
        RbValue_Daily,
        RbValue_Weekly,
        RbValue_Monthly,
        RbValue_Yearly,
        RECURRENCE_TYPE_RADIO_BUTTON_VALUE_DAILY_ = RbValue_Daily,
        RECURRENCE_TYPE_RADIO_BUTTON_VALUE_WEEKLY_ = RbValue_Weekly,
        RECURRENCE_TYPE_RADIO_BUTTON_VALUE_MONTHLY_ = RbValue_Monthly,
        RECURRENCE_TYPE_RADIO_BUTTON_VALUE_YEARLY_ = RbValue_Yearly
    }

    public enum MonthlyRecurrecnceType_t
    {
        mrtDayOfMonth = 1000,
        mrtWeekNumber = 1001
    }
}

public enum ScheduleEditMode_t
{
    Show,
    CustomEdit
}
