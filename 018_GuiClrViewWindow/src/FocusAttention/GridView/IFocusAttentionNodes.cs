/*
 * Declares a disposable site-view observer that exposes grid node view models for focus-attention
 * events and alarms, with loading start and finish events.
 */
namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using System;
   using System.Collections.Generic;
   using GuiClr.App;
   using GuiClr.App.FocusAttention;
   using GuiClr.ViewWindow.FocusAttention.Events;

   public interface IFocusAttentionNodes : ISiteViewObserver, IDisposable
   {
      event VoidHandler StartedLoading;

      event VoidHandler FinishedLoading;


      IEnumerable<FocusAttentionNodeViewModel> GridItems
      {
         get;
      }

      /// <summary>
      /// An alarm returns a list of nodes, whereas AddEvent returns one.
      /// </summary>
      IList<FocusAttentionNodeViewModel> AddAlarm(AlarmEvent focusEvent);

      FocusAttentionNodeViewModel AddEvent(IFocusAttentionEvent focusEvent);

      void EndAlarm(IAlarmInfo alarm);

      void EndEvent(IFocusAttentionEvent focusEvent);
   }
}
