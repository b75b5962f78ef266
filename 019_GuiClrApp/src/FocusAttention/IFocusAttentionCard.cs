/*
 * Focus attention card contract: its alarm and device, its feed and active state, an observable
 * stream of its events, replaying the focused event, and closing.
 */
using System;

namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionCard : IDisposable
    {
        AlarmGid AlarmGid { get; }

        bool HasAlarm { get; }

        bool IsInFeedMode { get; set; }

        /// <summary>
        /// RegisterWithTracker and ParentTabPanel are set-only, so callers cannot read them back.
        /// </summary>
        bool RegisterWithTracker { set; }

        IFocusAttentionEvent EventDetails { get; set; }

        ITabPanel ParentTabPanel { set; }

        event EventHandler Closed;

        DeviceGid DeviceId { get; set; }

        IDisposable Subscribe(IObserver<IFocusAttentionEvent> observer);

        void Close();

        void SetActive();

        void SetInactive();

        void ReplayFocusedEvent();
    }
}
