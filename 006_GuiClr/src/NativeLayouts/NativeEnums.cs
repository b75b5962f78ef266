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
}
