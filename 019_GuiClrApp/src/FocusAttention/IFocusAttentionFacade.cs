using System;

namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// Entry point for alarm handling and the focus attention panel.
    /// </summary>
    public interface IFocusAttentionFacade : IDisposable
    {
        /// <summary>
        /// False until CreateFocusAttentionPanel has been called.
        /// </summary>
        bool HasFocusAttentionPanel { get; }

        /// <summary>
        /// The Alarm Handler method manages managing all alarm events and creating the associated focus attention cards.
        /// </summary>
        /// <param name="alarmInfo">Contains all the metadata relevant to an alarm event.</param>
        bool HandleAlarm(IAlarmInfo alarmInfo);

        /// <summary>
        /// Returns a panel with a cross-connection of events defined by event category and event subcategories.
        /// </summary>
        ITabPanel CreateFocusAttentionPanel(ISiteViewManager siteViewManager = null);

        IFocusAttentionFilter Filter { get; set; }

        /// <remarks>
        /// Used to focus on the current focus attention panel.
        /// </remarks>
        void FocusOnPanel();

        /// <summary>
        /// DetachEvents and AttachEvents are a pair and stop or resume alarm handling.
        /// </summary>
        void DetachEvents();

        void AttachEvents();
    }
}
