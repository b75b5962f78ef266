/*
 * Focus attention event that also carries the alarm's IAlarmInfo.
 */
namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionAlarmEvent : IFocusAttentionEvent
    {
        IAlarmInfo AlarmInfo { get; }
    }
}
