/*
 * Focus attention card for an alarm, which adds EndEvent to the card contract.
 */
namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionAlarmCard : IFocusAttentionCard
    {
        void EndEvent();
    }
}
