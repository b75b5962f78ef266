namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using GuiClr.App;
   using GuiClr.App.FocusAttention;
   using System;
   using System.Collections.Generic;
   /// <summary>
   /// Subscribers observe each event pushed through AddEvent. Dispose ends the feed.
   /// </summary>
   public interface IFocusAttentionLiveFeed : IObservable<IFocusAttentionEvent>, IDisposable
   {
      void AddEvent(IFocusAttentionEvent focusEvent);

      /// <summary>
      /// Alarms added here in a batch are taken out one at a time through RemoveAlarm.
      /// </summary>
      void AddBatchAlarmEvents(List<IFocusAttentionAlarmEvent> alarmEvents);

      /// <summary>
      /// Removes an event previously added via <see cref="AddEvent"/>. This will not attempt to publish an end event.
      /// </summary>
      void RemoveEvent(IFocusAttentionEvent closingPanel);

      /// <summary>
      /// Removes an alarm previously added via <see cref="AddBatchAlarmEvents"/>. This will not attempt to publish an end event.
      /// </summary>
      void RemoveAlarm(IAlarmInfo closingAlarm);

      /// <summary>
      /// Unlike RemoveAlarm, whose summary says it publishes no end event, this is the call for
      /// ending an alarm.
      /// </summary>
      void EndAlarm(IAlarmInfo alarm);

      void EndEvent(IFocusAttentionEvent focusAttentionEvent);

      void SetInactive();

      void SetActive();
   }
}
