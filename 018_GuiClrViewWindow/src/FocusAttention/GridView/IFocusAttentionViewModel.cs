namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using GuiClr.App;
   using GuiClr.App.FocusAttention;
   using GuiClr.ViewWindow.FocusAttention.Events;
   using System;
   using System.Collections.Generic;

   public interface IFocusAttentionViewModel : IDisposable
   {
      /// <summary>
      /// Batch entry point for alarms. HandleAlarm takes single alarms and reports whether this
      /// view model accepted each one.
      /// </summary>
      void AddBatchAlarms(List<AlarmEvent> alarmEvents);

      /// <summary>
      /// If this alarm should be handled by this view model, stores the alarm and returns true.
      /// </summary>
      /// <param name="alarmEvent">Alarm to be set.</param>
      bool HandleAlarm(AlarmEvent alarmEvent);

      void EndEvent(IFocusAttentionEvent focusEvent);

      void EndTimedEvent(IFocusAttentionTimedEvent focusEvent);

      void AddEvent(IFocusAttentionEvent focusEvent);

      /// <summary>
      /// This overload ends an alarm by its info. The other overload ends a focus event.
      /// </summary>
      void EndEvent(IAlarmInfo info);

      void AttachPanel(ITabPanel focusAttentionTabPanel);

      void DettachPanel(ITabPanel focusAttentionTabPanel);

      IFocusAttentionFilter Filter
      {
         get;
         set;
      }

      /// <summary>
      /// Pairs with ActivateTab, so every tab switch should call one or the other.
      /// </summary>
      void InactiveTab();

      void ActivateTab();
   }
}
